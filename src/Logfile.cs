using System.IO;
using System.Linq;

namespace EVSABEX
{
    /// <summary>
    /// Reads the log files of the project into one table of strings, one row a line.
    /// </summary>
    public static class Logfile
    {
        /// <summary>
        /// The rows of all log files together, as read last.
        /// </summary>
        public static int num_rows = 0;

        /// <summary>
        /// Reads every file of Project.ListOfLogFilenames, skipping its first Project.SkipLines
        /// lines, and splits each line on Project.Separator. A line with fewer fields than
        /// NoOfColumns gets empty strings for the missing ones.
        /// </summary>
        public static string[,] Read(int NoOfColumns)
        {
            string[] Lines = Project.ListOfLogFilenames.SelectMany(f => File.ReadLines(f).Skip(Project.SkipLines)).ToArray();
            num_rows = Lines.Length;
            string[,] Values = new string[num_rows, NoOfColumns];
            for (int r = 0; r <= num_rows - 1; r++)
            {
                string[] Fields = Lines[r].Split(Project.Separator);
                for (int c = 0; c <= NoOfColumns - 1; c++)
                {
                    Values[r, c] = c < Fields.Length ? Fields[c] : "";
                }
            }
            return Values;
        }
    }
}
