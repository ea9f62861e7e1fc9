/*
 * Opens a script file passed as the first command-line argument once the form first shows: it
 * resets the program, stores the path, titles the window (marking master mode), reads the file and
 * starts it unmodified. Dispose releases the designer components before the base form.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace EVSABEX
{
    public partial class Form1 : Form
    {
        private void Form1_Shown(object sender, EventArgs e)
        {
           

            // Index 0 holds the executable path, so a file path can only be at index 1.
            String[] commands = Environment.GetCommandLineArgs();

            if (commands.Length > 1)
            {
                if (commands.Length >= 2 && File.Exists(commands[1]))
                {
                    ResetProgram();
                    Project.ScriptFilename = commands[1];
                    if (MasterMode)
                    {
                        Text = ProgramNameandVersion(ProgramName, ProgramVersion, 2) +
                            " - Master Version  - " +
                            ShrinkPathName(Project.ScriptFilename, MaxPathScriptfile);
                    }
                    else
                    {
                        Text = ProgramNameandVersion(ProgramName, ProgramVersion, 2) +
                            " - " + ShrinkPathName(Project.ScriptFilename, MaxPathScriptfile);
                    }
                    ReadEVSABEXFile(sender, e);
                    // Cleared after reading so the freshly loaded project starts unmodified.
                    isModified = false;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Components is null when the form created none.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
