using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace EVSABEX
{
    /// <summary>
    /// The settings of the open project. The project file readers and writer, the settings page,
    /// the dialogs and the proximity tool all read and write these fields directly.
    /// </summary>
    public static class Project
    {
        public static string ScriptFilename;
        public static string Name;
        public static List<string> ListOfLogFilenames;
        /// <summary>
        /// The line count of each log file, at the same index as its name in ListOfLogFilenames.
        /// </summary>
        public static List<int> ListOfNumberOfLinesInLogFile;
        public static string ContourFilename1;
        public static string ContourFilename2;
        public static string ContourFilename3;
        public static string LabelsFilename;
        public static string SurveyFile1;
        public static string SurveyFile2;
        public static string DateTimeString1;
        public static string DateTimeString2;
        public static bool RunPCTDuringProcessing;
        public static bool StayOnThisPage;
        public static bool ReplaceUserNameInFilename;
        public static bool Seabed1FileNegativeDepth;
        public static bool Seabed2FileNegativeDepth;
        public static bool ExportTriangulationData;
        public static bool GenerateProximityDataFile;
        /// <summary>
        /// The chart to switch to after processing, 1-based; 0 is none.
        /// </summary>
        public static int DefaultChart;
        public static int SkipLines;
        /// <summary>
        /// Column numbers for the proximity tool; -1 is none.
        /// </summary>
        public static int EastingColumn;
        public static int NorthingColumn;
        public static int DepthColumn;
        public static char Separator;
        public static double FileVersion;
        public static int FileSubVersion;

        static Project()
        {
            Reset();
        }

        /// <summary>
        /// Puts every setting back to its starting value, as for a new project.
        /// </summary>
        public static void Reset()
        {
            ScriptFilename = "";
            Name = "";
            ListOfLogFilenames = new List<string>();
            ListOfNumberOfLinesInLogFile = new List<int>();
            ContourFilename1 = "";
            ContourFilename2 = "";
            ContourFilename3 = "";
            LabelsFilename = "";
            SurveyFile1 = "";
            SurveyFile2 = "";
            DateTimeString1 = "dd/MM/yyyy HH:mm:ss";
            DateTimeString2 = "yyyy-MM-dd HH:mm:ss";
            RunPCTDuringProcessing = false;
            StayOnThisPage = true;
            ReplaceUserNameInFilename = false;
            Seabed1FileNegativeDepth = false;
            Seabed2FileNegativeDepth = false;
            ExportTriangulationData = false;
            GenerateProximityDataFile = false;
            DefaultChart = 0;
            SkipLines = 0;
            EastingColumn = -1;
            NorthingColumn = -1;
            DepthColumn = -1;
            Separator = ',';
            FileVersion = 0;
            FileSubVersion = 0;
        }

        /// <summary>
        /// Returns false when the file cannot be opened, for example because another program or
        /// process holds it.
        /// </summary>
        public static bool CheckIfFileIsAccessible(string Filename)
        {
            try
            {
                using (FileStream stream = new FileStream(Filename, FileMode.Open, FileAccess.Read, FileShare.None))
                {
                    return true;
                }
            }
            catch (IOException)
            {
                return false;
            }
        }

        public static int GetNumberOfLines(string Filename)
        {
            return File.ReadLines(Filename).Count();
        }

        /// <summary>
        /// Puts the current user's name in place of the user-name folder of a path such as
        /// C:\Users\name\Documents\a.log. Other paths are returned as they are.
        /// </summary>
        public static string UpdateUserNameInPath(string Filename)
        {
            return Regex.Replace(Filename, @"^([A-Za-z]:\\Users\\)[^\\]+", m => m.Groups[1].Value + Environment.UserName, RegexOptions.IgnoreCase);
        }
    }
}
