/*
 * Holds one column of a parsed table as a list of either doubles or DateTimes, and reports on it
 * through Form1._Form1.AddToRTB. A caller first sizes ColumnData with AllocateNumber or
 * AllocateDateTime, then fills it from a string grid with a Transfer method, which also sets
 * ValidEntries. Cells that fail to parse stay in the list as a marker value (double.MinValue or
 * DateTime.MinValue), and the later passes skip them. Numeric columns can then be scaled and
 * shifted, checked against flag limits and summarised. DateTime columns are checked and summarised
 * only by the seconds between consecutive valid entries, with the step sum carried over from the
 * transfer.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace EVSABEX
{
    /// <summary>
    /// The configuration fields (name, type, scaling, flags, statistics switch) are only read by
    /// the methods here. The result fields are written by the transfer and statistics methods.
    /// </summary>
    public class DataColumn
    {
        public string Name = "";
        /// <summary>
        /// Only the value 0 lets ApplyDataManipulation change any data.
        /// </summary>
        public int DataType = 0;
        /// <summary>
        /// Multiplication and Offset are kept as text and parsed with double.TryParse each time
        /// ApplyDataManipulation runs.
        /// </summary>
        public string Multiplication ="1";
        public string Offset = "0";
        /// <summary>
        /// When false, unparsable cells are still counted and marked, but no per-row error line is
        /// written.
        /// </summary>
        public bool   DataTypeWarning = true;

        /// <summary>
        /// Flags a valid value equal to the previous valid value, with invalid rows in between
        /// skipped.
        /// </summary>
        public bool FlagIdenticalValues = false;
        /// <summary>
        /// Each of the four flag strings is parsed as a double when a check runs, and empty or
        /// unparsable text switches that flag off. For DateTime columns the step limits are in
        /// seconds.
        /// </summary>
        public string FlagMinimum = "";
        public string FlagMaximum = "";
        public string FlagStepMinimum = "";
        public string FlagStepMaximum = "";

        /// <summary>
        /// When this is false, both statistics methods return at once and print nothing.
        /// </summary>
        public bool GenerateStatistics = false;

        public bool IsUsed = false;
        /// <summary>
        /// Count of cells that parsed in the last transfer. The statistics divide by it, so it must
        /// match the number of non-marker entries in ColumnData.
        /// </summary>
        public int  ValidEntries = 0;

        public double Somevalue
        {
            get { return _somevalue;  }
            private set { }
        }

        /// <summary>
        /// For DateTime columns only TotalStepSum and the step fields are used, all in seconds.
        /// </summary>
        public double TotalSum = 0.0;
        public double TotalStepSum = 0.0;
        public double Average = 0.0;
        public double AverageStep = 0.0;
        public double StandardDeviation = 0.0;
        public double StandardDeviationStep = 0.0;
        /// <summary>
        /// These start at the opposite extremes, so the first valid value replaces them.
        /// </summary>
        public double MinValue = double.MaxValue;
        public double MaxValue = double.MinValue;
        public double MinStepValue = double.MaxValue;
        public double MaxStepValue = double.MinValue;
        private double _somevalue = 0f;

        /// <summary>
        /// Elements are double or DateTime, and dynamic lets the shared loops compare and do
        /// arithmetic on them without casts. Index r matches row r of the source grid.
        /// </summary>
        public List<dynamic>   ColumnData = new List<dynamic>();

        public DataColumn()
        {

        }
        /// <summary>
        /// Turns a zero-based index into the one-based number shown in messages, e.g. column 0 is
        /// reported as column 1.
        /// </summary>
        public int GUI(int i)
        {
            return i+1;

        }

  

        /// <summary>
        /// Parses column ColumnId of the first rows rows of Values into ColumnData[r]. The list is
        /// written by index, so AllocateNumber must have made at least rows entries, or the indexer
        /// throws. double.TryParse uses the current culture. Failures are stored as
        /// double.MinValue, which the later passes treat as no value.
        /// </summary>
        public void TransferStringsToNumberList(int ColumnId, string[,] Values, int rows)
        {
            // TransferWarning writes a newline before the first error so error lines do not
            // continue the progress line. PerformOutput stops the listing after the limit.
            bool TransferWarning = true;
            int NoErrors = 0;
            bool PerformOutput = true;

            Form1._Form1.AddToRTB("* Transferring data to column " + GUI(ColumnId) + "...");
            // The count starts again on each transfer.
            ValidEntries = 0;
            for (int r = 0; r <= rows-1; r++)
            { double NumericEntry;
                if(double.TryParse(Values[r, ColumnId], out NumericEntry))
                {
                    ColumnData[r] = NumericEntry;
                    ValidEntries++;
                }
                else
                {
                    ColumnData[r] = double.MinValue;
                    NoErrors++;
                    if (DataTypeWarning)
                    {

                        if (TransferWarning)
                        {
                            Form1._Form1.AddToRTB("\n");
                            TransferWarning = false;
                        }
                        if (PerformOutput)
                        {
                            Form1._Form1.AddToRTB("  Error Row " + GUI(r) + ", Column " + GUI(ColumnId) + ": String (" + Values[r,ColumnId] +") can not be converted to Double.\n");
                            // NoErrors is raised before this test, so errors 1 to 101 are listed
                            // and the notice follows the 101st line. Later errors are only
                            // counted.
                            if(NoErrors > 100)
                            {
                                Form1._Form1.AddToRTB("  Maximum number of errors reached (" + 100.ToString() + "). Additional errors will be suppressed.\n");
                                PerformOutput = false;
                            }
                        }

                    }
                }
            }
            // With no errors this lands on the same line as the progress text.
            Form1._Form1.AddToRTB("  Done (" + NoErrors + " error(s) and " + ValidEntries + " valid entries).\n");
        }

        /// <summary>
        /// Follows the same flow as the numeric transfer, but uses TryParseExact with the
        /// DateTimeString format, the current culture and no styles, so a format such as yyyy-MM-dd
        /// HH:mm:ss must match the whole cell. It also builds TotalStepSum, which
        /// DetermineDateTimeColumnStatistics needs, so it must run before that method.
        /// </summary>
        public void TransferStringsToDateTimeList(int ColumnId, string[,] Values, int rows, string DateTimeString)
        {
             Form1._Form1.AddToRTB("* Transferring data to column " + GUI(ColumnId)  + "...");
             ValidEntries = 0;
             TotalSum = 0f;
             TotalStepSum = 0f;
            bool TransferWarning = true;
            int NoErrors = 0;
            bool PerformOutput = true;
            DateTime LastValue = DateTime.MinValue;
            bool FirstRun = true;
            for (int r = 0; r <= rows-1; r++)
            {
                DateTime NumericEntry;
                if(DateTime.TryParseExact(Values[r, ColumnId], DateTimeString, null, DateTimeStyles.None, out NumericEntry))
                {
                    ColumnData[r] = NumericEntry;
                    ValidEntries++;
                    // For the first valid cell the step is measured from DateTime.MinValue, but
                    // FirstRun keeps it out of the sum. Invalid rows are skipped, so a step
                    // bridges gaps: 10:00:00, a bad cell, 10:00:30, 10:01:30 gives steps of 30 and
                    // 60 and a TotalStepSum of 90.
                    TimeSpan Step = NumericEntry - LastValue;
                    double StepperDouble = Step.TotalSeconds;
                    if (FirstRun == false)
                    {
                        // TotalStepSum is filled only here, in seconds.
                        // DetermineDateTimeColumnStatistics relies on this sum and does not
                        // rebuild it.
                        TotalStepSum += StepperDouble;

                    }

                    LastValue = NumericEntry;
                    FirstRun = false;
                }
                else
                {
                    // On failure TryParseExact sets NumericEntry to DateTime.MinValue, so this
                    // stores the marker that later passes skip.
                    ColumnData[r] = NumericEntry;
                    NoErrors++;
                    if (DataTypeWarning)
                    {
                        if (TransferWarning)
                        {
                            Form1._Form1.AddToRTB("\n");
                            TransferWarning = false;
                        }
                        if (PerformOutput)
                        {
                            Form1._Form1.AddToRTB("  Error Row " + GUI(r) +", Column " + GUI(ColumnId) + ": String (" + Values[r, ColumnId] + ") can not be converted to DateTime.\n");
                            // Same limit as the numeric transfer: 101 listed errors, then the
                            // notice.
                            if(NoErrors > 100)
                            {
                                Form1._Form1.AddToRTB("  Maximum number of errors reached (" + 100.ToString() + "). Additional errors will be suppressed.\n");
                                PerformOutput = false;
                            }
                        }

                    }
                }
            }

             Form1._Form1.AddToRTB("  Done (" + NoErrors + " error(s) and " + ValidEntries + " valid entries).\n");
        }

       /// <summary>
       /// Writes nothing into ColumnData and leaves ValidEntries as it was. It only logs the two
       /// progress lines, and none of its parameters but ColumnId is used.
       /// </summary>
       public void TransferStringsToDummyList(int ColumnId, string[,] Values, int rows, string DateTimeString)
        {
            Form1._Form1.AddToRTB("* Transferring data to column " + GUI(ColumnId)  + "...");
            Form1._Form1.AddToRTB("  Done (Dummy value).\n");
        }



        /// <summary>
        /// Replaces the list with rows copies of 0.0, and ColumnId is not used. 0.0 is not the
        /// invalid marker, so a row the transfer never writes counts as a real zero.
        /// </summary>
        public void AllocateNumber(int ColumnId, int rows)
        {
            ColumnData.Clear();
            double BlankDouble = 0.0;
            for (int r = 0; r <= rows-1; r++)
            {
                ColumnData.Add(BlankDouble);
            }
        }
        /// <summary>
        /// new DateTime() equals DateTime.MinValue, so every slot starts as the invalid marker
        /// until the transfer writes it.
        /// </summary>
        public void AllocateDateTime(int ColumnId, int rows)
        {
            ColumnData.Clear();
            DateTime BlankTime = new DateTime();
            for (int r = 0; r <= rows - 1; r++)
            {
                ColumnData.Add(BlankTime);
            }
        }

        /// <summary>
        /// Replaces each valid numeric entry v with multiplier * v + offset, e.g. a multiplier of 2
        /// and an offset of 5 turn 3 into 11.
        /// </summary>
        public void ApplyDataManipulation(int ColumnId)
        {
            if(DataType!=0)
            {
                //Data manipulation is only for numbers
                return;
            }
            // Both strings must be empty to leave early. If only one is empty, its TryParse fails
            // and it takes its identity value: offset 0, multiplier 1.
            if (Offset.Equals("")&&Multiplication.Equals(""))
            {
                //Nothing to apply
                return;
            }
            // A failed parse leaves the offset at 0 and sets the multiplier to 1.
            double OffsetValue; if (!double.TryParse(Offset, out OffsetValue)) { }
            double MultiplierValue; if (!double.TryParse(Multiplication, out MultiplierValue)) { MultiplierValue = 1; }
            // Identity values would change nothing, so the method returns without a log line, as
            // it does for the defaults 1 and 0.
            if (OffsetValue==0 && MultiplierValue==1)
            {
                return;
            }
            
            // ValidEntries comes from the last transfer, so this step only works after a transfer.
            if (ValidEntries>0)
            {
                Form1._Form1.AddToRTB("* Applying offset (" + OffsetValue +") and multiplication (" + MultiplierValue + ") to column " + GUI(ColumnId)  + "...");
                for (int i=0;i<=ColumnData.Count-1;i++ )
                {
                    if (DataType == 0)
                    {
                        // Leaving the marker untouched keeps failed rows recognisable to the flag
                        // and statistics passes.
                        if (ColumnData[i] != double.MinValue)
                        {
                            ColumnData[i] = MultiplierValue * ColumnData[i] + OffsetValue;
                        }
                    }
                    if (DataType == 1)
                    {
                        if (ColumnData[i] != DateTime.MinValue)
                        {
                            ColumnData[i] = MultiplierValue * ColumnData[i] + OffsetValue;
                        }
                    }
                    if (DataType == 2)
                    {
                        if (ColumnData[i] != DateTime.MinValue)
                        {
                            ColumnData[i] = MultiplierValue * ColumnData[i] + OffsetValue;
                        }
                    }
                }
                Form1._Form1.AddToRTB("  Done.\n");
            }
            else
            {
                Form1._Form1.AddToRTB("  Error: Column " + GUI(ColumnId) +" contains no valid entries to apply offset and multiplications to.\n");
            }


        }

        /// <summary>
        /// Scans the valid numeric entries in order and logs each one that meets an enabled flag
        /// condition. One row can meet several conditions and is counted once for each.
        /// PreviousValue is the last valid value, so invalid rows in between are skipped rather
        /// than breaking a step. The comparison with double.MinValue expects the column to hold
        /// doubles.
        /// </summary>
        public void CheckNumberColumnFlags(int ColumnId)
        {
            int NoFlaggings = 0;
            bool OutWarningsAllowed = true;
            bool WarningSurpressed = false;

            bool LimitFlagMinimum=false;
            bool LimitFlagMaximum=false;
            bool LimitFlagStepMinimum = false;
            bool LimitFlagStepMaximum = false;

            double LimitFlagMinimumValue = 0;
            double LimitFlagMaximumValue = 0;
            double LimitFlagStepMinimumValue = 0;
            double LimitFlagStepMaximumValue = 0;

            // Empty or unparsable text leaves the flag off, and TryParse uses the current culture.
            if (FlagMinimum.Equals(""))
            {
            }
            else
            {
                if (double.TryParse(FlagMinimum, out LimitFlagMinimumValue))
                {
                    LimitFlagMinimum = true;
                }
            }
            if (FlagMaximum.Equals(""))
            {
            }
            else
            {
                if (double.TryParse(FlagMaximum, out LimitFlagMaximumValue))
                {
                    LimitFlagMaximum = true;
                }
            }
            if (FlagStepMinimum.Equals(""))
            {
            }
            else
            {
                if (double.TryParse(FlagStepMinimum, out LimitFlagStepMinimumValue))
                {
                    LimitFlagStepMinimum = true;
                }
            }
            if (FlagStepMaximum.Equals(""))
            {
            }
            else
            {
                if (double.TryParse(FlagStepMaximum, out LimitFlagStepMaximumValue))
                {
                    LimitFlagStepMaximum = true;
                }
            }


            // With every flag off, the method returns before the ValidEntries check, so nothing is
            // logged.
            if (!FlagIdenticalValues && !LimitFlagMinimum && !LimitFlagMaximum && !LimitFlagStepMinimum && !LimitFlagStepMaximum)
            {
                //Nothing to do here, lets get back!
                return;
            }
            if(ValidEntries<=0)
            {
                Form1._Form1.AddToRTB("  Error: Column " + GUI(ColumnId) + " contains no valid entries to check specified flags.\n");
                return;
            }
            //Lets go!
            bool FirstRun = true;
            Form1._Form1.AddToRTB("* Checking flags for column " + GUI(ColumnId) + "...");
            double PreviousValue = double.MinValue;

            for (int r=0;r<= ColumnData.Count-1;r++)
            {
                //We have a valid eintry
                if(ColumnData[r] != double.MinValue)
                {
                    {
                        double ValueOfIntrest = (double)ColumnData[r];
                        // The identical and step checks need a predecessor, so FirstRun excludes
                        // the first valid value.
                        if (!FirstRun && FlagIdenticalValues && ValueOfIntrest == PreviousValue)
                        {
                            if (OutWarningsAllowed) { Form1._Form1.AddToRTB("\n"); }
                            OutWarningsAllowed = false;
                            if(!WarningSurpressed) { Form1._Form1.AddToRTB("  Value in Line " + GUI(r) + " is identical to previous value.\n"); }
                            NoFlaggings++;
                        }
                        // The test is value >= the parsed FlagMinimum, e.g. a FlagMinimum of 10
                        // flags 10 and 12 but not 9.
                        if (LimitFlagMinimum && ValueOfIntrest >= LimitFlagMinimumValue)
                        {
                            if (OutWarningsAllowed) { Form1._Form1.AddToRTB("\n"); }
                            OutWarningsAllowed = false;
                            if (!WarningSurpressed) { Form1._Form1.AddToRTB("  Value in Line " + GUI(r) + " is >= minimum flag.\n"); }
                            NoFlaggings++;
                        }
                        // The test is value <= the parsed FlagMaximum, e.g. a FlagMaximum of 0
                        // flags 0 and -3 but not 1.
                        if (LimitFlagMaximum && ValueOfIntrest <= LimitFlagMaximumValue)
                        {
                            if (OutWarningsAllowed) { Form1._Form1.AddToRTB("\n"); }
                            OutWarningsAllowed = false;
                            if (!WarningSurpressed) { Form1._Form1.AddToRTB("  Value in Line " + GUI(r) + " is <= maximum flag.\n"); }
                            NoFlaggings++;
                        }
                        // The step is the current value minus the previous valid value, e.g. 4.0
                        // then 4.5 with a FlagStepMinimum of 0.5 gives 0.5, and the row is
                        // flagged. A falling series gives negative steps.
                        if (!FirstRun && LimitFlagStepMinimum && ((double)ColumnData[r]-PreviousValue) >= LimitFlagStepMinimumValue)
                        {
                            if (OutWarningsAllowed) { Form1._Form1.AddToRTB("\n"); }
                            OutWarningsAllowed = false;
                            if (!WarningSurpressed) { Form1._Form1.AddToRTB("  Value in Line " + GUI(r) + " is >= minimum step flag.\n"); }
                            NoFlaggings++;
                        }
                        if (!FirstRun && LimitFlagStepMaximum && ((double)ColumnData[r] - PreviousValue) <= LimitFlagStepMaximumValue)
                        {
                            if (OutWarningsAllowed) { Form1._Form1.AddToRTB("\n"); }
                            OutWarningsAllowed = false;
                            if (!WarningSurpressed) { Form1._Form1.AddToRTB("  Value in Line " + GUI(r) + " is <= maximum step flag.\n"); }
                            NoFlaggings++;
                        }

                    }


                    PreviousValue = (double)ColumnData[r];
                    FirstRun = false;
                }
                // The count is checked after each row, so the row that pushes it past 100 still
                // prints all its lines. After that, flags are counted but not listed.
                if(NoFlaggings>100 && WarningSurpressed==false)
                {
                    Form1._Form1.AddToRTB("  Maximum number of flags reached (" + 100.ToString() + "). Additional flags wil be suppressed.\n");
                    OutWarningsAllowed = false;
                    WarningSurpressed = true;
                }
            }
            Form1._Form1.AddToRTB("  Done.\n");
        }
        /// <summary>
        /// Scans a DateTime column the same way as the numeric one, but skips entries equal to
        /// DateTime.MinValue and measures steps in seconds. All four flag strings are parsed and
        /// any of them lets the scan start. Inside the loop only the identical-value and step tests
        /// are applied.
        /// </summary>
        public void CheckDateTimeColumnFlags(int ColumnId)
        {
            int NoFlaggings = 0;
            bool OutWarningsAllowed = true;
            bool WarningSurpressed = false;

            bool LimitFlagMinimum = false;
            bool LimitFlagMaximum = false;
            bool LimitFlagStepMinimum = false;
            bool LimitFlagStepMaximum = false;

            double LimitFlagMinimumValue = 0;
            double LimitFlagMaximumValue = 0;
            double LimitFlagStepMinimumValue = 0;
            double LimitFlagStepMaximumValue = 0;

            if (FlagMinimum.Equals(""))
            {
            }
            else
            {
                if (double.TryParse(FlagMinimum, out LimitFlagMinimumValue))
                {
                    LimitFlagMinimum = true;
                }
            }
            if (FlagMaximum.Equals(""))
            {
            }
            else
            {
                if (double.TryParse(FlagMaximum, out LimitFlagMaximumValue))
                {
                    LimitFlagMaximum = true;
                }
            }
            if (FlagStepMinimum.Equals(""))
            {
            }
            else
            {
                if (double.TryParse(FlagStepMinimum, out LimitFlagStepMinimumValue))
                {
                    LimitFlagStepMinimum = true;
                }
            }
            if (FlagStepMaximum.Equals(""))
            {
            }
            else
            {
                if (double.TryParse(FlagStepMaximum, out LimitFlagStepMaximumValue))
                {
                    LimitFlagStepMaximum = true;
                }
            }


            if (!FlagIdenticalValues && !LimitFlagMinimum && !LimitFlagMaximum && !LimitFlagStepMinimum && !LimitFlagStepMaximum)
            {
                //Nothing to do here, lets get back!
                return;
            }
            if (ValidEntries < 1)
            {
                Form1._Form1.AddToRTB("  Error: Column " + GUI(ColumnId) + " contains no valid entries to check specified flags.\n");
                return;
            }
            //Lets go!
            bool FirstRun = true;
            Form1._Form1.AddToRTB("* Checking flags for column " + GUI(ColumnId) + "...");
            DateTime PreviousValue = DateTime.MinValue;

            for (int r = 0; r <= ColumnData.Count - 1; r++)
            {
                //We have a valid eintry
                if (ColumnData[r] != DateTime.MinValue)
                {
                    // Every test here needs a previous value, so the first valid entry only seeds
                    // PreviousValue.
                    if (!FirstRun)
                    {
                        DateTime ValueOfIntrest = (DateTime)ColumnData[r];
                        // E.g. 12:00:00 then 12:00:05 gives 5, and with a FlagStepMaximum of 10
                        // that row is flagged because 5 <= 10.
                        double Total = (double)(ColumnData[r] - PreviousValue).TotalSeconds;
                        if (FlagIdenticalValues && ValueOfIntrest == PreviousValue)
                        {
                            if (OutWarningsAllowed) { Form1._Form1.AddToRTB("\n"); }
                            OutWarningsAllowed = false;
                            if (!WarningSurpressed) { Form1._Form1.AddToRTB("  Value in Line " + GUI(r) + " is identical to previous value.\n"); }
                            NoFlaggings++;
                        }
                        if (LimitFlagStepMinimum && Total >= LimitFlagStepMinimumValue)
                        {
                            if (OutWarningsAllowed) { Form1._Form1.AddToRTB("\n"); }
                            OutWarningsAllowed = false;
                            if (!WarningSurpressed) { Form1._Form1.AddToRTB("  Value in Line " + GUI(r) + " is >= minimum step flag.\n"); }
                            NoFlaggings++;
                        }
                        if (LimitFlagStepMaximum && Total <= LimitFlagStepMaximumValue)
                        {
                            if (OutWarningsAllowed) { Form1._Form1.AddToRTB("\n"); }
                            OutWarningsAllowed = false;
                            if (!WarningSurpressed) { Form1._Form1.AddToRTB("  Value in Line " + GUI(r) + " is <= maximum step flag.\n"); }
                            NoFlaggings++;
                        }

                    }


                    PreviousValue = (DateTime)ColumnData[r];
                    FirstRun = false;
                }
                // Same limit as the numeric check: the notice comes once, and later flags are only
                // counted.
                if (NoFlaggings > 100 && WarningSurpressed == false)
                {
                    Form1._Form1.AddToRTB("  Maximum number of flags reached (" + 100.ToString() + "). Additional flags wil be suppressed.\n");
                    OutWarningsAllowed = false;
                    WarningSurpressed = true;
                }
            }
            Form1._Form1.AddToRTB("  Done.\n");
        }

        /// <summary>
        /// Computes the min, max, mean and population standard deviation of the valid values, and
        /// the same for the steps between consecutive valid values, then writes one table row. The
        /// first pass gathers min, max and the sums. The second pass runs only with at least two
        /// valid entries and needs the averages; it gathers the squared deviations and the step
        /// extremes. Example: 1, 3, 6 give an average of 3.333 and steps of 2 and 3 with an
        /// AverageStep of 2.5. StandardDeviation is sqrt(12.667/3) = 2.055 and
        /// StandardDeviationStep is sqrt(0.5/2) = 0.5.
        /// </summary>
        public void DetermineNumberColumnStatistics(int ColumnId)
        {
            if (GenerateStatistics == false)
            {
                return;
            }
            
            
            double PreviousValue = double.MinValue;
            


            bool FirstRun = true;
            // The sums are reset so that repeated calls do not add to earlier results.
            MinValue = double.MaxValue;
            MaxValue = double.MinValue;
            TotalSum = 0.0;
            TotalStepSum = 0.0;
            for (int r = 0; r <= ColumnData.Count - 1; r++)
            {
                if (ColumnData[r] != double.MinValue)
                {

                    if ((double)ColumnData[r] < MinValue)
                    {
                        MinValue = (double)ColumnData[r];
                    }
                    if ((double)ColumnData[r] > MaxValue)
                    {
                        MaxValue = (double)ColumnData[r];
                    }
                    TotalSum += (double)ColumnData[r];
                    if (FirstRun == false)
                    {
                        // The step sum comes to the last valid value minus the first.
                        TotalStepSum += (double)ColumnData[r] - PreviousValue;

                    }

                    PreviousValue = (double)ColumnData[r];
                    FirstRun = false;
                }
            }

            Average = 0.0;
            AverageStep = 0.0;
            // Divides by ValidEntries from the transfer, not by a count taken here.
            if (ValidEntries != 0) { Average = TotalSum / ValidEntries; }
            // With one entry there are no steps, so this guard avoids dividing by zero.
            if (ValidEntries - 1 != 0) { AverageStep = TotalStepSum / (ValidEntries - 1); }

            double StdData = 0.0;
            double StdStep = 0.0;
            StandardDeviation = 0.0; StandardDeviationStep = 0.0;
            MinStepValue = double.MaxValue;
            MaxStepValue = double.MinValue;
            PreviousValue = double.MinValue;
            FirstRun = true;
            // With fewer than two entries the averages above are kept, but the deviations and step
            // extremes stay at their reset values and no row is printed.
            if (ValidEntries >= 2)
            {
                
                for (int r = 0; r <= ColumnData.Count - 1; r++)
                {
                    if (ColumnData[r] != double.MinValue)
                    {
                        StdData = StdData + Math.Pow((double)ColumnData[r] - Average, 2);
                        if (FirstRun == false)
                        {
                            double StepValue = (double)ColumnData[r] - PreviousValue;
                            if (StepValue < MinStepValue)
                            {
                                MinStepValue = StepValue;
                            }
                            if (StepValue > MaxStepValue)
                            {
                                MaxStepValue = StepValue;
                            }
                            StdStep = StdStep + Math.Pow(StepValue - AverageStep, 2);

                        }
                        PreviousValue = (double)ColumnData[r];
                        FirstRun = false;
                    }
                   
                }

                // Population form: the squared deviations are divided by the N values, and by the
                // N - 1 steps, which is the number of steps.
                StandardDeviation = Math.Sqrt(StdData / (ValidEntries));
                StandardDeviationStep = Math.Sqrt(StdStep / (ValidEntries - 1));


                string TempName = Name;
                // Name is padded or cut to 20 characters and each number is right-aligned in 11
                // characters with three decimals, three spaces apart, so rows line up as a table.
                // The decimal mark follows the current culture.
                if (TempName.Length < 20)
                {
                    TempName = TempName.PadRight(20);
                }
                else
                {
                    TempName = Name.Substring(0, 20);
                }
                Form1._Form1.AddToRTB(String.Format("{0,2}", GUI(ColumnId)) + "  " + TempName + "   " + String.Format("{0,11:0.000}", MinValue) + "   " + String.Format("{0,11:0.000}", MaxValue) + "   " + String.Format("{0,11:0.000}", Average) + "   " + String.Format("{0,11:0.000}", StandardDeviation) + "   " + String.Format("{0,11:0.000}", MinStepValue) + "   " + String.Format("{0,11:0.000}", MaxStepValue) + "   " + String.Format("{0,11:0.000}", AverageStep) + "   " + String.Format("{0,11:0.000}", StandardDeviationStep) + "\n");

            }
            else
            {
                Form1._Form1.AddToRTB("Error: Column " + GUI(ColumnId) + " contains insufficient valid entries to determine statistics.\n");
            }
        }


        /// <summary>
        /// Computes step statistics for DateTime columns only, in seconds. AverageStep comes from
        /// the TotalStepSum left by TransferStringsToDateTimeList, so that transfer must have run,
        /// and DetermineNumberColumnStatistics must not have overwritten the sum since. Example:
        /// entries 30 and 60 seconds apart give an AverageStep of 45, a MinStepValue of 30, a
        /// MaxStepValue of 60 and a StandardDeviationStep of sqrt((225 + 225) / 2) = 15.
        /// </summary>
        public void DetermineDateTimeColumnStatistics(int ColumnId)
        {
            if (GenerateStatistics == false)
            {
                return;
            }            
            

            AverageStep = 0.0;
            if (ValidEntries - 1 != 0) { AverageStep = TotalStepSum / (ValidEntries - 1); }



            double StdStep;
            StdStep = 0.0;
            StandardDeviationStep = 0.0;
            MinStepValue = double.MaxValue;
            MaxStepValue = double.MinValue;
            DateTime PreviousValue = DateTime.MinValue;
            bool FirstRun = true;

            if (ValidEntries >= 2)
            {
                for (int r = 0; r <= ColumnData.Count - 1; r++)
                {
                    if (ColumnData[r] != DateTime.MinValue)
                    {

                        if (FirstRun == false)
                        {
                            // Entries are spaced by valid predecessors only, the same way as the
                            // step sum built during the transfer.
                            TimeSpan Step = (DateTime)ColumnData[r] - PreviousValue;
                            double StepperDouble = Step.TotalSeconds;
                            if (StepperDouble < MinStepValue)
                            {
                                MinStepValue = StepperDouble;
                            }
                            if (StepperDouble > MaxStepValue)
                            {
                                MaxStepValue = StepperDouble;
                            }
                            StdStep = StdStep + Math.Pow(StepperDouble - AverageStep, 2);
                        }

                        PreviousValue = (DateTime)ColumnData[r];
                        FirstRun = false;
                    }                
                }

                if (ValidEntries - 1 != 0) { StandardDeviationStep = Math.Sqrt(StdStep / (ValidEntries - 1)); }

                string TempName = Name;
                if (TempName.Length < 20)
                {
                    TempName = TempName.PadRight(20);
                }
                else
                {
                    TempName = Name.Substring(0, 20);
                }
                // Each N.A field is 14 characters, the same width as the three-space gap plus the
                // 11-character number in numeric rows, so both kinds of row line up.
                Form1._Form1.AddToRTB(String.Format("{0,2}", GUI(ColumnId)) + "  " + TempName + "           N.A           N.A           N.A           N.A   " + String.Format("{0,11:0.000}", MinStepValue) + "   " + String.Format("{0,11:0.000}", MaxStepValue) + "   " + String.Format("{0,11:0.000}", AverageStep) + "   " + String.Format("{0,11:0.000}", StandardDeviationStep) + "\n");
            }
            else
            {
                Form1._Form1.AddToRTB("Error: Column " + GUI(ColumnId) + " contains insufficient valid entries to determine statistics.\n");
            }

        }

    }

}
