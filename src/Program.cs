using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace InstallManager
{
    static class Program
    {
        [STAThread]
        static int Main(string[] args)
        {
            ProcessStartInfo startInfo = new ProcessStartInfo();
            if (args.Length > 0)
            {
                string s = args[0];
                // The first argument is passed as is; only later arguments are checked for the /F1
                // prefix, case-insensitively.
                for (int i = 1; i < args.Length; i++)
                {
                    if (args[i].ToUpper().StartsWith("/F1"))
                    {
                        string temp = args[i];
                        // Wraps the option value in quotes after its 3-character prefix, e.g.
                        // /F1C:\My Files\a.txt becomes /F1"C:\My Files\a.txt", so a path with
                        // spaces reaches the tool as one token. Assumes the value is not already
                        // quoted. Trailing backslashes are doubled so that they don't escape the
                        // closing quote.
                        temp = temp.Insert(3, "\"");
                        temp += new string('\\', temp.Length - temp.TrimEnd('\\').Length) + "\"";
                        s += " " + temp;
                    }
                    else
                    {
                        // An argument with a space is quoted the same way, so it stays one token.
                        s += " " + (args[i].Contains(" ") ? "\"" + args[i] + new string('\\', args[i].Length - args[i].TrimEnd('\\').Length) + "\"" : args[i]);
                    }
                }
                startInfo.Arguments = s;
            }
            try
            {
                if (args.Length > 0)
                {
                    startInfo.FileName = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonProgramFiles) + "\\torneTec\\InstallationManager\\bin\\IM.exe";

                    // With arguments the launcher blocks and passes the tool's exit code through
                    // to its own caller.
                    Process newIM = Process.Start(startInfo);
                    newIM.WaitForExit();
                    return (newIM.ExitCode);
                }
                else
                {
                    startInfo.FileName = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonProgramFiles) + "\\torneTec\\InstallationManager\\bin\\InstallationManager.exe";

                    // The graphical tool is not awaited; 0 only means it started.
                    Process.Start(startInfo);
                    return (0);
                }
            }
            catch (Exception ex)
            {
                if (ex is System.ComponentModel.Win32Exception win32Ex && win32Ex.NativeErrorCode == 2)
                {
                    MessageBox.Show("torneTec InstallationManager not found!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return 1;
                }
                else
                {
                    MessageBox.Show("Error while executing torneTec InstallationManager!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return 1;
                }
            }
        }
    }
}
