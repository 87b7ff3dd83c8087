/*
 * Runs DOSBOX.BAT from the working directory with no console window and waits for it to end; a
 * Win32Exception from the launch is appended to error.log, and a missing file gets a message box.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;
using System.ComponentModel;

namespace DOSBOXBATLauncher
{
    class Program
    {
        static void Main(string[] args)
        {
            // The path comes from the working directory, not the executable's folder, so a
            // shortcut with another start folder misses the file.
            String BatPath = System.Environment.CurrentDirectory + "\\DOSBOX.BAT";

            if (File.Exists(BatPath))
            {
                var proc = new Process();
                try
                {
                    // set up our start info
                    proc.StartInfo.FileName = BatPath;
                    proc.StartInfo.UseShellExecute = false;
                    // CreateNoWindow only takes effect because UseShellExecute is false.
                    proc.StartInfo.CreateNoWindow = true;
                    proc.Start();
                    proc.WaitForExit();
                }
                catch (Win32Exception ex)
                {
                    //in case something goes wrong
                    using (StreamWriter outputFile = new StreamWriter(System.Environment.CurrentDirectory + "\\error.log", true))
                    {
                        // The log opens in append mode, so earlier failures stay.
                        outputFile.WriteLine(ex.Message);
                        outputFile.WriteLine("Error: " + DateTime.Now.ToString("MM/dd/yyyy, h:mm:ss tt") + " " + ex.Message);
                    }
                }
            }
            else
            {
                MessageBox.Show("DOSBOX.BAT not found. Please reinstall.");
            }
        }
    }
}
