/*
 * Runs the external flashing tool on a worker thread to write a sketch file to the board. The task
 * yields the tool's exit code, or -1 if the tool cannot be started. The tool's output and error
 * text go to the log.
 */
using log4net;
using System;
using System.Diagnostics;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace QuadeTra.Utilities
{
    class Executors
    {

        private static readonly ILog log = LogManager.GetLogger(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType);

        public Executors()
        {
        }

        public async Task<int> runDSLITEScript(string sketchPath)
        {

            // Task.Run keeps the blocking process calls off the caller's thread; the awaited value
            // is the exit code.
            return await Task.Run(() =>
            {
                log.Info("Calling batch script");
                Process pProcess = new Process();
                // The tool and its relative config and settings paths in the arguments are all
                // resolved from this folder under the application's start folder.
                string workingDirectory = Application.StartupPath + "\\uniflash\\ccs_base\\DebugServer";
                // The path is wrapped in quotes in the argument string, so any quote inside it
                // would end the argument early. A null path becomes an empty argument.
                string safeSketchPath = (sketchPath ?? string.Empty).Replace("\"", string.Empty);
                ProcessStartInfo cmdsi = new ProcessStartInfo
                {
                    WindowStyle = ProcessWindowStyle.Hidden,
                    WorkingDirectory = workingDirectory,
                    FileName = workingDirectory + "\\bin\\DSLite.exe",

                    Arguments = "flash"
                    + " -c ..\\..\\user_files/configs/msp432p401r.ccxml"
                    + " -l ..\\..\\user_files/settings/generated.ufsettings"
                    + " -e -f -v \"" + safeSketchPath + "\""

                };
                log.Info("Launch from:" + cmdsi.WorkingDirectory);
                log.Info("Arguments:" + cmdsi.Arguments);
                pProcess.StartInfo = cmdsi;
                // Redirecting the output and error streams requires UseShellExecute to be false.
                pProcess.StartInfo.UseShellExecute = false;
                pProcess.StartInfo.CreateNoWindow = true;
                pProcess.StartInfo.RedirectStandardOutput = true;
                pProcess.StartInfo.RedirectStandardError = true;

                try
                {
                    pProcess.Start();
                }
                catch (Exception)
                {
                    pProcess.Dispose();
                    // -1 stands for a failed start, as distinct from the tool's own exit codes.
                    return -1;
                }
                // ReadToEnd returns only once the tool closes the stream, so this waits for the
                // whole flash. The error stream is read meanwhile, so that a full error pipe
                // cannot block the tool.
                Task<String> errorRead = pProcess.StandardError.ReadToEndAsync();
                String logOuput = pProcess.StandardOutput.ReadToEnd();
                log.Info(logOuput);

                // Result blocks until the tool closes its error stream.
                String logError = errorRead.Result;
                log.Error(logError);

                // Waiting for exit after both streams are drained ensures ExitCode can be read.
                pProcess.WaitForExit();
                int value = pProcess.ExitCode;
                pProcess.Dispose();
                log.Info("Result from script:" + value);

                return value;
            });
        }


        
    }
}
