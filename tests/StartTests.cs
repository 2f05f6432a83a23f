/*
 * Runs the whole program in a Harness folder to check start-up and menu behaviour. It covers
 * reading or creating ~THConfig.ini, the unhandled-error path in Main, the Show Commands toggle,
 * the debug log, and the Help and About items. Most tests write the settings file before Start,
 * and the missing-file test relies on it being absent. Results are read from the form's controls,
 * from h.Dialogs and from files in the working folder, and Pump waits where a result can arrive
 * later.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace TunerHelper.Tests
{
    public class StartTests
    {
        [Fact]
        public void ReadsTheSettingsFileOfTheWorkingFolder()
        {
            using (Harness h = new Harness())
            {
                // With showCommands set to true, the sent list must be visible from the start, and
                // no notice about the settings file may appear.
                h.WriteConfig("RS232", 0, showCommands: true);
                h.Start();
                Assert.DoesNotContain(h.Dialogs, d => d.Contains("THConfig"));
                Assert.True(h.Control<ListBox>("lstboxSent").Visible);
                Assert.True(h.Control<RadioButton>("radbtnRS232").Checked);
            }
        }

        [Fact]
        public void WritesTheDefaultFileAfterANoticeWhenItIsMissing()
        {
            using (Harness h = new Harness())
            {
                // No settings file is written here. Start-up must show the notice, then write
                // defaults with RS232 as the communication and the command lists hidden.
                h.Start();
                Assert.Contains(h.Dialogs, d => d.Contains("Cannot find ~THConfig.ini"));
                string ini = File.ReadAllText(h.ConfigPath);
                Assert.Contains("Communication=RS232", ini);
                Assert.False(h.Control<ListBox>("lstboxSent").Visible);
                Assert.True(h.Control<RadioButton>("radbtnRS232").Checked);
            }
        }

        [Fact]
        public void MainShowsTheErrorDialogForAnUnhandledUiErrorAndEnds()
        {
            using (Harness h = new Harness())
            {
                h.WriteConfig("RS232", 0);
                // Main runs its message loop on this thread and returns only when the program
                // ends. Any dialogs it shows must therefore be closed by the closer started here,
                // or the assertions below are never reached.
                h.StartDialogCloser();
                // The timer needs a form to exist in Application.OpenForms, so it fires 1.5
                // seconds into Main's loop. It stops itself so the faulting Paint handler is added
                // only once.
                Timer fault = new Timer { Interval = 1500 };
                // a fault in the form's own painting, which the window's message handling raises
                fault.Tick += (s, e) =>
                {
                    fault.Stop();
                    Form form = Application.OpenForms[0];
                    form.Paint += (ps, pe) => { throw new System.InvalidOperationException("test fault"); };
                    form.Invalidate();
                };
                fault.Start();
                // Main is private and static, so it is reached by reflection. It must return after
                // the error dialog before the assertion can run.
                typeof(ZalbeTra.TunerHelper.THForm).GetMethod("Main", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static)
                    .Invoke(null, null);
                // The dialog text must carry both the fixed heading and the exception's own
                // message.
                Assert.Contains(h.Dialogs, d => d.StartsWith("Application Error: An error occurred.") && d.Contains("test fault"));
            }
        }

        [Fact]
        public void ViewShowCommandsTogglesTheListsAndSavesTheSetting()
        {
            using (Harness h = new Harness())
            {
                h.WriteConfig("RS232", 0, showCommands: false);
                h.Start();
                // Each click flips the lists and rewrites the setting at once, so the file is read
                // straight after each click with no Pump.
                h.Menu("miShowCmds").PerformClick();
                Assert.True(h.Control<ListBox>("lstboxRecvd").Visible);
                Assert.Contains("Show Commands=True", File.ReadAllText(h.ConfigPath));
                h.Menu("miShowCmds").PerformClick();
                Assert.False(h.Control<ListBox>("lstboxRecvd").Visible);
                Assert.Contains("Show Commands=False", File.ReadAllText(h.ConfigPath));
            }
        }

        [Fact]
        public void DebuggingWritesTheLogWithTheStartUpLines()
        {
            using (Harness h = new Harness())
            {
                h.StartStandIn("1=232-STS");
                h.WriteConfig("IP", h.StandIn.Port, debugging: true);
                h.Start();
                string log = Path.Combine(h.Dir, "ThDebug.log");
                // Log lines appear as traffic happens, so Pump waits until <1TU is in the file
                // before the start-up lines are checked.
                Assert.True(h.Pump(() => File.Exists(log) && File.ReadAllText(log).Contains("<1TU")));
                string text = File.ReadAllText(log);
                Assert.Contains("Debugging logger started.", text);
                Assert.Contains(">1ST", text);
            }
        }

        [Fact]
        public void HelpHandsTheHelpFileToTheViewer()
        {
            using (Harness h = new Harness())
            {
                h.WriteConfig("RS232", 0);
                // The help file is copied from the test binaries' folder into the working folder.
                string chm = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "TunerHelper3.chm");
                File.Copy(chm, Path.Combine(h.Dir, "TunerHelper3.chm"));
                string viewer = Path.Combine(h.Dir, "viewer.sh");
                string args = Path.Combine(h.Dir, "viewer.args");
                // The viewer is a shell script that only writes its arguments to viewer.args, so
                // the test can read the path Help handed over. chmod makes the script runnable.
                File.WriteAllText(viewer, "#!/bin/sh\necho \"$@\" > '" + args + "'\n");
                System.Diagnostics.Process.Start("chmod", "+x \"" + viewer + "\"").WaitForExit();
                // The previous MONO_HELP_VIEWER value is put back in finally, so later tests do
                // not run this script.
                string old = System.Environment.GetEnvironmentVariable("MONO_HELP_VIEWER");
                System.Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", viewer);
                try
                {
                    h.Start();
                    h.Menu("miHelp").PerformClick();
                    Assert.True(h.Pump(() => File.Exists(args) && File.ReadAllText(args).Trim() != string.Empty));
                    string shown = File.ReadAllText(args).Trim();
                    Assert.EndsWith("TunerHelper3.chm", shown);
                    // The path handed over must name a file that exists, not merely end in the
                    // right name.
                    Assert.True(File.Exists(shown));
                }
                finally
                {
                    System.Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", old);
                }
            }
        }

        [Fact]
        public void HelpAboutOpensTheAboutDialog()
        {
            using (Harness h = new Harness())
            {
                h.WriteConfig("RS232", 0);
                h.Start();
                h.Menu("miAbout").PerformClick();
                Assert.Contains(h.Dialogs, d => d.StartsWith("About Tuner Helper"));
            }
        }
    }
}
