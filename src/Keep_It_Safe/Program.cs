/*
 * Starts the Windows Forms application by first passing any command-line arguments to
 * BZ.DoCommandLine; if it reports them handled, the process exits with the code it set and no
 * window opens. Otherwise the main summary form runs, with its engine start turned off only when
 * the sole argument is /STARTUP. Two helpers kill running processes whose name contains a fixed
 * product name, skipping the .vshost one; the second also spares the process whose id Main stored
 * in Pid.
 */
using System;
using System.Windows.Forms;
using System.Linq;
using DorteVio;
using System.Diagnostics;
using Keep_It_Safe.FormsNUCs;
using System.Windows;

namespace Keep_It_Safe
{
    static class Program
    {
        /// <summary>
        /// Set at the start of Main and read by FindAndKillProcessByID, so that method relies on
        /// Main having run first.
        /// </summary>
        private static int Pid;

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        private static int Main(string[] args)
        {
            Pid = Process.GetCurrentProcess().Id;//gets the process id of the currently running process

            Application.EnableVisualStyles();
            // Must be called before any window is created.
            Application.SetCompatibleTextRenderingDefault(false);

            bool doEngineStart = true;

            if (args.Length > 0)
            {
                BZ bz = new BZ();
                // Filled by DoCommandLine through ref; values above int.MaxValue become negative
                // in the cast below.
                UInt32 exitCode = 0;

                if (bz.DoCommandLine(args, ref exitCode))
                {
                    return (int) exitCode;
                }
                // Reached only when DoCommandLine returns false; the comparison is case-sensitive,
                // so "/startup" leaves engine start on.
                if (args.Length == 1 && args[0] == "/STARTUP")
                {
                    doEngineStart = false;
                }
            }

            Application.Run(new frmMainSummary(doEngineStart));

            return 0;
        }

        private static void FindAndKillProcess()
        {
            Process[] list = Process.GetProcesses();
         
            for(int i = 0; i < list.Length; i++)//gets the processes currently running 
            {
                Process procMonitor = list[i];

                if (procMonitor.ProcessName.Contains("selriTec Internet Shield"))
                {
                    // Contains also matches the Visual Studio hosting process, so that exact name
                    // is excluded.
                    if (procMonitor.ProcessName != "selriTec Internet Shield.vshost")
                    {
                        procMonitor.Kill();
                    }
                }              
            }
        }
        private static void FindAndKillProcessByID()
        {
            MessageBox.Show(Pid.ToString());

            MessageBox.Show("here this is killing");
            Process[] list = Process.GetProcesses();//gets the processes currently running
            for (int i = 0; i < list.Length; i++)
            {
                Process procMonitor = list[i];

                if (procMonitor.ProcessName.Contains("selriTec Internet Shield"))
                {
                    if (procMonitor.ProcessName != "selriTec Internet Shield.vshost")
                    {
                        // Without this check the running process itself, whose name may match,
                        // could be killed partway through the loop.
                        if (procMonitor.Id != Pid)//checking if the selritec monitor application has the same process id.
                        {
                            procMonitor.Kill();
                        }
                    }
                }
            }
        }
    }
}
