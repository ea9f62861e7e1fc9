/*
 * Looks up the seabed depth under each row's easting and northing in up to two triangulated survey
 * files, and works out how far the row's sweep depth lies from that seabed. Results go into the
 * last four columns of the shared ListOfColumns.ColumnList, which are treated as depth1,
 * proximity1, depth2 and proximity2 in that order. Process reads and triangulates each survey,
 * clears the counters, fills the result columns row by row, can write a CSV, and reports warnings.
 * It then hands the gathered error text to Finish, which turns it into the return value.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace EVSABEX
{
    class ProximityTool
    {
        #region Members

        /// <summary>
        /// Static counters that Process sets to zero before the row loop and tests after it to
        /// print warnings; nothing in this file increments them.
        /// </summary>
        public static int AngleCheckWarnings;
        public static int LookUpWarnings;

        /// <summary>
        /// One triangulation per seabed, kept on the instance so that Process can build it once and
        /// then query it for every row.
        /// </summary>
        Delaunay Seabed1SurveyData = new Delaunay();
        Delaunay Seabed2SurveyData = new Delaunay();

        #endregion

        #region Methods

        /// <summary>
        /// Returns true only when no error text was gathered. A failed read or triangulation
        /// returns early through Finish, leaving every column untouched. A blank SurveyFile1 only
        /// appends an error, so the rows are still processed before false is returned. A blank
        /// SurveyFile2 is not an error, and the seabed 2 columns keep whatever they held.
        /// </summary>
        public bool Process()
        {
            StringBuilder ErrString = new StringBuilder();

            if (!String.IsNullOrEmpty(Project.SurveyFile1))
            {
                if (!Seabed1SurveyData.ReadFile(Project.SurveyFile1))
                {
                    ErrString.Append("Error: Problem with reading Seabed #1 surveyfile (" + Project.SurveyFile1 + ")\n");
                    // Returning here skips the row loop, so no result column is reset or written.
                    return Finish(ErrString);
                }
                if (!Seabed1SurveyData.Triangulate(Project.SurveyFile1))
                {
                    ErrString.Append("Error: Triangulation of surveyfile for Seabed #1 could not be performed.\n");
                    return Finish(ErrString);
                }

                if (Project.ExportTriangulationData)
                    Seabed1SurveyData.ExportTriangulationDataToAsciiFile(Project.SurveyFile1);

            }
            else
            {

                // Error: Blank section in project file
                ErrString.Append(" * Error: No name for Survey File #1 specified." + "\n");
            }

            if (!String.IsNullOrEmpty(Project.SurveyFile2))
            {
                if (!Seabed2SurveyData.ReadFile(Project.SurveyFile2))
                {
                    ErrString.Append("Error: Problem with reading Seabed #2 surveyfile (" + Project.SurveyFile2 + ")\n");
                    return Finish(ErrString);
                }
                if (!Seabed2SurveyData.Triangulate(Project.SurveyFile2))
                {
                    ErrString.Append("Error: Triangulation of surveyfile for seabed #2 could not be performed.\n");
                    return Finish(ErrString);
                }

                if (Project.ExportTriangulationData)
                    Seabed2SurveyData.ExportTriangulationDataToAsciiFile(Project.SurveyFile2);


            }


            // clear number of angle warnings and lookup warnings 
            AngleCheckWarnings = 0;
            LookUpWarnings = 0;

            // These counts start from zero and rise by one for each row with valid coordinates,
            // per configured survey, so they end up counting the rows actually looked up.
            ListOfColumns.ColumnList[ListOfColumns.ColumnList.Count - 4].ValidEntries = 0;
            ListOfColumns.ColumnList[ListOfColumns.ColumnList.Count - 3].ValidEntries = 0;
            ListOfColumns.ColumnList[ListOfColumns.ColumnList.Count - 2].ValidEntries = 0;
            ListOfColumns.ColumnList[ListOfColumns.ColumnList.Count - 1].ValidEntries = 0;



            // The row count comes from the easting column alone, so the northing column and any
            // depth column must have at least as many entries.
            for (int i = 0; i <= ListOfColumns.ColumnList[Project.EastingColumn].ColumnData.Count() - 1; i++)
            {

                // make things easier to read and clarify what we're doing for the lab types
                double Easting = (double)ListOfColumns.ColumnList[Project.EastingColumn].ColumnData[i];
                // A DepthColumn of -1 means there is no sweep depth. SweepDepth then stays 0, and
                // proximity becomes simply the negated, possibly sign-flipped, seabed depth.
                double Northing = (double)ListOfColumns.ColumnList[Project.NorthingColumn].ColumnData[i];
                double SweepDepth = 0; // if depths are not specified then just set it to 0
                if (Project.DepthColumn > -1)
                    SweepDepth = (double)ListOfColumns.ColumnList[Project.DepthColumn].ColumnData[i];

                // check that the coordinates hold valid values
                if (Easting == Double.MinValue || Northing == Double.MinValue)
                {
                    // A coordinate equal to Double.MinValue marks it as missing. Such a row gets 0
                    // in all four result columns and is not counted in ValidEntries.
                    ListOfColumns.ColumnList[ListOfColumns.ColumnList.Count - 4].ColumnData[i] = 0; // depth1
                    ListOfColumns.ColumnList[ListOfColumns.ColumnList.Count - 3].ColumnData[i] = 0; // prox1
                    ListOfColumns.ColumnList[ListOfColumns.ColumnList.Count - 2].ColumnData[i] = 0; // depth2
                    ListOfColumns.ColumnList[ListOfColumns.ColumnList.Count - 1].ColumnData[i] = 0; // prox2
                }
                else
                {
                    // Both seabed blocks reuse these two variables, and each block overwrites them
                    // before reading them.
                    Double tDepth = 0;
                    Double tProx = 0;

                    //
                    // Seabed 1
                    //

                    if (!String.IsNullOrEmpty(Project.SurveyFile1))
                    {

                        // The depth is stored before any sign flip, so the depth column holds the
                        // survey's own value while the proximity uses the flipped one.
                        tDepth = Seabed1SurveyData.LookUpDepth(Easting, Northing);


                        ListOfColumns.ColumnList[ListOfColumns.ColumnList.Count - 4].ColumnData[i] = tDepth; // depth1
                        ListOfColumns.ColumnList[ListOfColumns.ColumnList.Count - 4].ValidEntries++; // increment valid data for column

                        // With a sweep depth of 12.5 and a file depth of -15.0 with this flag set,
                        // tDepth becomes 15.0. Proximity is then 12.5 - 15.0 = -2.5, the same as
                        // for a file depth of 15.0 without the flag.
                        if (Project.Seabed1FileNegativeDepth)
                            tDepth = -tDepth;

                        // A sweep depth of Double.MinValue means the depth is missing, so
                        // proximity is recorded as 0 rather than subtracting from that extreme
                        // value.
                        if (SweepDepth != Double.MinValue)
                            tProx = SweepDepth - tDepth;
                        else
                            tProx = 0;

                        ListOfColumns.ColumnList[ListOfColumns.ColumnList.Count - 3].ColumnData[i] = tProx; // prox1
                        ListOfColumns.ColumnList[ListOfColumns.ColumnList.Count - 3].ValidEntries++; // increment valid data for column
                    }

                    //
                    // Seabed 2
                    //

                    if (!String.IsNullOrEmpty(Project.SurveyFile2))
                    {
                        // Same steps as for seabed 1, using the second survey, its sign flag and
                        // the last two result columns.
                        tDepth = Seabed2SurveyData.LookUpDepth(Easting, Northing);


                        ListOfColumns.ColumnList[ListOfColumns.ColumnList.Count - 2].ColumnData[i] = tDepth; // depth2
                        ListOfColumns.ColumnList[ListOfColumns.ColumnList.Count - 2].ValidEntries++; // increment valid data for column

                        if (Project.Seabed2FileNegativeDepth)
                            tDepth = -tDepth;

                        if (SweepDepth != Double.MinValue)
                            tProx = SweepDepth - tDepth;
                        else
                            tProx = 0;

                        ListOfColumns.ColumnList[ListOfColumns.ColumnList.Count - 1].ColumnData[i] = tProx; // prox2
                        ListOfColumns.ColumnList[ListOfColumns.ColumnList.Count - 1].ValidEntries++; // increment valid data for column
                    }


                }
            }

            // Writes a header and then one line per row, with every number formatted to four
            // decimals. "Not specified" replaces the depth value when there is no depth column.
            if (Project.GenerateProximityDataFile)
            {
                StringBuilder output = new StringBuilder();

                // titles for columns
                output.Append("Easting, Northing, Depth, Depth#1, Proximity#1, Depth#2, Proximity#2\n");

                for (int i = 0; i <= ListOfColumns.ColumnList[Project.EastingColumn].ColumnData.Count - 1; i++)
                {
                    if (Project.DepthColumn == -1)
                        output.Append(
                                        String.Format("{0:0.0000}", ListOfColumns.ColumnList[Project.EastingColumn].ColumnData[i]) + ", " +
                                        String.Format("{0:0.0000}", ListOfColumns.ColumnList[Project.NorthingColumn].ColumnData[i]) + ", " + "Not specified, " +
                                        String.Format("{0:0.0000}", ListOfColumns.ColumnList[ListOfColumns.ColumnList.Count - 4].ColumnData[i]) + ", " +
                                        String.Format("{0:0.0000}", ListOfColumns.ColumnList[ListOfColumns.ColumnList.Count - 3].ColumnData[i]) + ", " +
                                        String.Format("{0:0.0000}", ListOfColumns.ColumnList[ListOfColumns.ColumnList.Count - 2].ColumnData[i]) + ", " +
                                        String.Format("{0:0.0000}", ListOfColumns.ColumnList[ListOfColumns.ColumnList.Count - 1].ColumnData[i]) + "\n"
                        );

                    else
                        output.Append(
                                        String.Format("{0:0.0000}", ListOfColumns.ColumnList[Project.EastingColumn].ColumnData[i]) + ", " +
                                        String.Format("{0:0.0000}", ListOfColumns.ColumnList[Project.NorthingColumn].ColumnData[i]) + ", " +
                                        String.Format("{0:0.0000}", ListOfColumns.ColumnList[Project.DepthColumn].ColumnData[i]) + ", " + // added depth column to output
                                        String.Format("{0:0.0000}", ListOfColumns.ColumnList[ListOfColumns.ColumnList.Count - 4].ColumnData[i]) + ", " +
                                        String.Format("{0:0.0000}", ListOfColumns.ColumnList[ListOfColumns.ColumnList.Count - 3].ColumnData[i]) + ", " +
                                        String.Format("{0:0.0000}", ListOfColumns.ColumnList[ListOfColumns.ColumnList.Count - 2].ColumnData[i]) + ", " +
                                        String.Format("{0:0.0000}", ListOfColumns.ColumnList[ListOfColumns.ColumnList.Count - 1].ColumnData[i]) + "\n"
                        );


                }

                // set logfile to first file in project logfile list
                string logfile = Path.GetDirectoryName(Project.ListOfLogFilenames[0]) + "\\Proximity Data.csv";

                // The file is written as "Proximity Data.csv" in the folder of the first log file,
                // which requires ListOfLogFilenames to hold at least one entry. A failure is only
                // shown in the text box and is not added to ErrString, so Process can still return
                // true.
                try
                {
                    Form1._Form1.AddToRTB("* Saving Proximity Datafile...  ");
                    File.WriteAllText(logfile, output.ToString());
                    Form1._Form1.AddToRTB(" Done.\n");
                }
                catch
                {
                    Form1._Form1.AddToRTB("\nError: Unable to generate new logfile (" + Path.GetFileName(logfile) + ")\n");
                }
            }

            // Warnings are only printed and do not change the return value.
            if (AngleCheckWarnings != 0) Form1._Form1.AddToRTB("\n*** Warning: One or more triangles were created with internal angle(s) of less than 1 deg. Check results carefully.***\n");
            if (LookUpWarnings != 0) Form1._Form1.AddToRTB("\n*** Warning: Lookup of one or more coordinates failed. Check results carefully.***\n");

            return Finish(ErrString);
        }

        /// <summary>
        /// An empty buffer returns true silently. Otherwise the errors are logged to the text box
        /// and shown in a modal box that blocks until dismissed, and false is returned.
        /// </summary>
        private bool Finish(StringBuilder ErrString)
        {
            // Done
            bool returnVal = false;
            if (String.IsNullOrEmpty(ErrString.ToString()))
            {

                return true;

            }


            Form1._Form1.AddToRTB("\nError: Proximity Calculation Tool encountered Error(s) during processing and was aborted.\n");
            // The heading is inserted at the front of the caller's own builder, which changes it.
            ErrString.Insert(0, "Proximity Calculation Tool encountered Error(s) during processing:\n\n");
            MessageBox.Show(ErrString.ToString(), "Proximity Calculation Tool Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return returnVal;
        }

        #endregion
        }

    }
