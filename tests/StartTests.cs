/*
 * Runs the program's private Main in this process with a sketch path, watching from a WinForms
 * timer for the splash screen and the main window. Another test calls AlreadyRunning many times
 * while other processes start and end, and it must never report another copy. The last test starts
 * the built program twice and expects the second to exit at once with code 0 while the first keeps
 * running.
 */
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace QuadeTra.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartShowsTheSplashThenTheMainWindowWithTheSketch()
        {
            // Both are set by the timer's handler, which runs on this thread inside the message
            // loops Main runs.
            bool splashSeen = false;
            SynchronizationContext mainLoopContext = null;
            try
            {
                // Every 100 ms the handler records whether a splash screen is visible. Once the
                // main window is visible, it saves the synchronization context and closes the
                // window so Main's loop can end.
                using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 })
                {
                    timer.Tick += (sender, e) =>
                    {
                        splashSeen |= Application.OpenForms.OfType<SplashScreen>().Any(f => f.Visible);
                        if (Program.mainForm.Visible)
                        {
                            mainLoopContext = SynchronizationContext.Current;
                            Program.mainForm.Close();
                        }
                    };
                    timer.Start();
                    // Main is private, so reflection is used. The string array is wrapped in an
                    // object array so it arrives as Main's single parameter instead of being
                    // spread into separate arguments.
                    typeof(Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { new[] { "Lesson.HUB" } });
                }
                // Each window that closed asked the application to quit; the process would end
                // here, the test host goes on, so the quit messages left over are taken away.
                Application.DoEvents();
                Assert.True(splashSeen);
                // The first command-line argument becomes sketchPath. The path is reset in finally
                // so later tests start with an empty path.
                Assert.Equal("Lesson.HUB", Program.sketchPath);
                // Awaits in the main window's handlers come back to the UI thread.
                Assert.IsType<WindowsFormsSynchronizationContext>(mainLoopContext);
            }
            finally
            {
                Program.sketchPath = "";
            }
        }

        [Fact]
        public void NoOtherCopyIsFoundWhileOtherProcessesStartAndEnd()
        {
            // AlreadyRunning is private, so it is called through reflection.
            MethodInfo alreadyRunning = typeof(Program).GetMethod("AlreadyRunning", BindingFlags.NonPublic | BindingFlags.Static);
            bool done = false;
            // The churn thread keeps starting and killing shell processes, so the process list
            // changes while AlreadyRunning is checked 300 times. The done flag goes through
            // Volatile so the loop sees the stop request.
            Thread churn = new Thread(() =>
            {
                while (!Volatile.Read(ref done))
                {
                    // Each process is waited for after Kill, so it has ended before the next one
                    // starts.
                    using (Process shell = Process.Start(new ProcessStartInfo("sh", "-c 'while :; do true; done'") { UseShellExecute = false }))
                    {
                        shell.Kill();
                        shell.WaitForExit();
                    }
                }
            });
            churn.Start();
            try
            {
                for (int i = 0; i < 300; i++)
                {
                    Assert.False((bool)alreadyRunning.Invoke(null, null));
                }
            }
            finally
            {
                // Set and joined in finally, so the churn stops even when an assertion fails.
                Volatile.Write(ref done, true);
                churn.Join();
            }
        }

        [Fact]
        public void SecondCopyExitsAtOnce()
        {
            // Started as stubs/start.sh starts the program.
            ProcessStartInfo start = new ProcessStartInfo(Path.Combine(Application.StartupPath, "QuadeTra"),
                "\"" + Path.Combine(Application.StartupPath, "QuadeTra.exe") + "\"") { UseShellExecute = false };
            // The first copy gets two seconds to start before the second is launched with the same
            // arguments.
            using (Process first = Process.Start(start))
            {
                try
                {
                    Thread.Sleep(2000);
                    using (Process second = Process.Start(start))
                    {
                        // The second copy must end within ten seconds with exit code 0 while the
                        // first is still running. The first is killed in finally.
                        Assert.True(second.WaitForExit(10000));
                        Assert.Equal(0, second.ExitCode);
                    }
                    Assert.False(first.HasExited);
                }
                finally
                {
                    first.Kill();
                }
            }
        }
    }
}
