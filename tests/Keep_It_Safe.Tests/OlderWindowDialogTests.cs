/*
 * Works the older frmSummaryKIS window without showing it and opens its program and snapshot
 * windows through its click handlers. Those windows are modal, so each test queues an Action that
 * Dialogs runs on that window; the Action reads or works the window and then closes it, which lets
 * the handler return.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Keep_It_Safe.FormsNUCs;
using Xunit;

namespace Keep_It_Safe.Tests
{
    /// <summary>frmProgramKIS and frmSnapshot, opened as frmSummaryKIS opens them.</summary>
    public class OlderWindowDialogTests
    {
        readonly frmSummaryKIS window;

        /// <summary>
        /// Each test gets a new window while the engine is flagged as running; earlier windows are
        /// finalized first so that their shared session is stopped.
        /// </summary>
        public OlderWindowDialogTests()
        {
            Harness.EngineRunning = true;
            Harness.FinalizeEarlierWindows();
            window = new frmSummaryKIS(false);
        }

        [Fact]
        public void ProgramWindowListsTheProgramsAndTheFilesInsideTheSandbox()
        {
            Harness.Uninstallers("Viewer", "/bin/true", "");
            // readme.txt must not be listed, while Setup.msi inside a subfolder must be.
            Harness.UntrustedFiles("setup/Setup.msi", "app.exe", "CONFIG.INI", "readme.txt");
            string[] programs = null, files = null;

            using (new Dialogs((Action<Form>)(f =>
            {
                programs = Harness.Field<ListView>(f, "listView").Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
                // OrderBy uses the default culture-aware string comparison, which puts app.exe
                // before CONFIG.INI.
                files = Harness.Field<ListBox>(f, "lstVirtualizedFiles").Items.Cast<string>().OrderBy(n => n).ToArray();
                f.Close();
            })))
                Harness.Handler(window, "btnProgram_Click");

            Assert.Equal(new[] { "Viewer" }, programs);
            Assert.Equal(new[] { "app.exe", "CONFIG.INI", "Setup.msi" }, files);
        }

        [Fact]
        public void ProcessEventBeforeTheWindowIsShownRefreshesNothing()
        {
            // The window was never shown, so the callback must leave the list empty.
            window.BzEventsCallback(1, 1, 2, "/bin/sleep");

            Assert.Empty(Harness.Field<ListView>(window, "lvProcesses").Items);
        }

        [Fact]
        public void SnapshotDialogCreatesASnapshotFileOfTheUntrustedGroup()
        {
            Harness.UntrustedFiles("docs/app.exe");
            string snapshot = Path.Combine(Harness.Root, "dialog.bz");
            File.Delete(snapshot);

            // The Action clicks Create inside the snapshot window. The queued path then answers
            // the save dialog, and the success box closes on its own before the Action closes the
            // window.
            using (var dialogs = new Dialogs((Action<Form>)(f =>
            {
                Harness.Handler(f, "btnCreate_Click");
                f.Close();
            }), snapshot))
            {
                Harness.Handler(window, "btnSnapShot_Click");
                Assert.Equal(new[] { "Snapshot created successfully" }, dialogs.Messages);
            }

            var list = Process.Start(new ProcessStartInfo("tar", "-tf \"" + snapshot + "\"") { UseShellExecute = false, RedirectStandardOutput = true });
            // The listing must include the subfolder path, so the archive keeps the group's folder
            // structure.
            Assert.Contains("./docs/app.exe", list.StandardOutput.ReadToEnd());
        }
    }
}
