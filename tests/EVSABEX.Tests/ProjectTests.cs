/*
 * Tests static helpers of Project and Logfile: replacing the user-name folder in a path, spotting
 * a file locked by another stream, and reading several log files into one table.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace EVSABEX.Tests
{
    [Collection("Static state")]
    public class ProjectTests
    {
        [Fact]
        public void UserNameFolderIsReplacedAndOtherPathsStay()
        {
            // The folder after C:\Users, here someone, becomes the current user's name, while
            // D:\Survey\Users\b.csv comes back unchanged.
            Assert.Equal(@"C:\Users\" + Environment.UserName + @"\Logs\a.log", Project.UpdateUserNameInPath(@"C:\Users\someone\Logs\a.log"));
            Assert.Equal(@"D:\Survey\Users\b.csv", Project.UpdateUserNameInPath(@"D:\Survey\Users\b.csv"));
        }

        [Fact]
        public void FileHeldByAnotherStreamIsNotAccessible()
        {
            string file = Path.Combine(TestSupport.NewFolder(), "held.log");
            File.WriteAllText(file, "1\n");
            // FileShare.None makes any other open fail while this stream lives; once it is
            // disposed, the check passes again.
            using (new FileStream(file, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
            {
                Assert.False(Project.CheckIfFileIsAccessible(file));
            }
            Assert.True(Project.CheckIfFileIsAccessible(file));
        }

        [Fact]
        public void LogfilesAreReadIntoOneTableSkippingHeaderLines()
        {
            string folder = TestSupport.NewFolder();
            File.WriteAllLines(Path.Combine(folder, "1.log"), new[] { "header", "1\t2\t3", "4\t5" });
            File.WriteAllLines(Path.Combine(folder, "2.log"), new[] { "header", "7\t8\t9\t10" });
            // Reset clears static lists that earlier tests in the collection may have filled.
            Project.Reset();
            Project.ListOfLogFilenames.Add(Path.Combine(folder, "1.log"));
            Project.ListOfLogFilenames.Add(Path.Combine(folder, "2.log"));
            Project.SkipLines = 1;
            Project.Separator = '\t';

            string[,] table = Logfile.Read(3);

            Assert.Equal(3, Logfile.num_rows);
            // Header lines are skipped, giving three rows of three columns read row by row: the
            // short row 4,5 is padded with an empty string, and the fourth value 10 is dropped.
            Assert.Equal(new[] { "1", "2", "3", "4", "5", "", "7", "8", "9" }, table.Cast<string>());
        }
    }
}
