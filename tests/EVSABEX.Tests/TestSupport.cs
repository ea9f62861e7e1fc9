using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace EVSABEX.Tests
{
    /// <summary>
    /// Runs Form1's private handlers as a click would, on a main window made as the program makes
    /// it. Form1, Project and the column and chart lists are static state, so every test that uses
    /// them is in the collection "Static state".
    /// </summary>
    static class TestSupport
    {
        public static Form1 NewForm()
        {
            return new Form1();
        }

        public static object Call(object target, string method, params object[] args)
        {
            try
            {
                return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        public static void Click(Form1 form, string handler)
        {
            Call(form, handler, form, EventArgs.Empty);
        }

        public static T Control<T>(Form1 form, string name)
        {
            return (T)typeof(Form1).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        public static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>
        /// Adds a user column with the Add button and gives it a name and a type in the column
        /// controls.
        /// </summary>
        public static DataColumn AddColumn(Form1 form, string name, int dataType)
        {
            Click(form, "addColumnButton_Click");
            Control<TextBox>(form, "textBox1").Text = name;
            Control<ComboBox>(form, "comboBox3").SelectedIndex = dataType;
            return ListOfColumns.ColumnList[ListOfColumns.ColumnList.Count - 5];
        }

        public static void SetLogfiles(params string[] files)
        {
            foreach (string file in files)
            {
                Project.ListOfLogFilenames.Add(file);
                Project.ListOfNumberOfLinesInLogFile.Add(Project.GetNumberOfLines(file));
            }
        }
    }
}
