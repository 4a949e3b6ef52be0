/*
 * Opens the policy, trusted-files and event-log dialogs through the main window's click handlers
 * and drives them with scripted steps and answers. It then checks controls, message texts and the
 * files written under Harness.Settings. Before each test the constructor marks the engine running
 * and copies fresh amclient.xml and ClientDefs.xml over the previous ones, so one test's edits
 * never reach the next.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Keep_It_Safe.FormsNUCs;
using Xunit;

namespace Keep_It_Safe.Tests
{
    /// <summary>The policy, file category and event log dialogs, opened from the main window.</summary>
    public class EditorTests : IDisposable
    {
        readonly frmMainSummary form;
        /// <summary>
        /// The log file is not copied here; each log test writes or deletes it itself.
        /// </summary>
        readonly string amclient = Path.Combine(Harness.Settings, "amclient.xml");
        readonly string clientDefs = Path.Combine(Harness.Settings, "ClientDefs.xml");
        readonly string log = Path.Combine(Harness.Settings, "DorteVio.csv");

        public EditorTests()
        {
            Harness.EngineRunning = true;
            File.Copy(Path.Combine(Harness.OutDir, "amclient.xml"), amclient, true);
            File.Copy(Path.Combine(Harness.OutDir, "ClientDefs.xml"), clientDefs, true);
            form = Harness.MainWindow(true);
        }

        public void Dispose()
        {
            form.Dispose();
        }

        /// <summary>Opens the dialog through the main window's button and runs the steps in it.</summary>
        string[] InDialog(string button, Action<Form> steps, params object[] answers)
        {
            // The steps come first so they act on the dialog the button opens. The answers follow
            // in the order later input boxes and message boxes appear, which the tests below rely
            // on.
            using (var dialogs = new Dialogs(new object[] { steps }.Concat(answers).ToArray()))
            {
                Harness.Handler(form, button);
                // Messages is read before the using block disposes the Dialogs object.
                return dialogs.Messages;
            }
        }

        static T Control<T>(Form dialog, string name)
        {
            // Controls are looked up by name as a string, so renaming a designer field breaks
            // these tests at run time, not at compile time.
            return Harness.Field<T>(dialog, name);
        }

        int[] PolicyLevels()
        {
            // The lambda runs while the dialog is open, so the values are copied to this local
            // before the form closes.
            int[] levels = null;
            InDialog("btnPolicy_Click", f =>
            {
                levels = new[] { Control<TrackBar>(f, "tbInstallers").Value, Control<TrackBar>(f, "tbDevices").Value };
                f.Close();
            });
            return levels;
        }

        string Attribute(string xpath, string name)
        {
            var doc = new XmlDocument();
            doc.Load(amclient);
            // Throws if the path matches no node or the attribute is missing, so the test fails
            // with an exception instead of an assert.
            return doc.SelectSingleNode(xpath).Attributes[name].Value;
        }

        [Fact]
        public void PolicyDialogLoadsAndSavesBothLevels()
        {
            // The shipped defaults: prompt for all installers, devices at trust/trust (no level).
            Assert.Equal(new[] { 3, 0 }, PolicyLevels());

            InDialog("btnPolicy_Click", f =>
            {
                Control<TrackBar>(f, "tbInstallers").Value = 1;
                Control<TrackBar>(f, "tbDevices").Value = 2;
                // Moving a slider updates its label at once: at device level 2 the label reads
                // "Notify unsigned:" before anything is saved.
                Assert.StartsWith("Notify unsigned:", Control<Label>(f, "lblDevices").Text);
                Control<Button>(f, "btnSave").PerformClick();
            });

            // Installer level 1 writes trust for signed files and untrust for unsigned ones.
            Assert.Equal("trust", Attribute("/cfg/ConfigData/OnSignedWinTrust/Action", "value"));
            Assert.Equal("untrust", Attribute("/cfg/ConfigData/OnUnsignedWinTrust/Action", "value"));
            // Device level 2 must write the same dortevio/trust/prompt triple on each of the five
            // drive types listed.
            foreach (string type in new[] { "5", "2", "11", "10", "4" })
            {
                string rule = "/cfg/ConfigData/DrivePolicy/DriveRule[@type='" + type + "']";
                Assert.Equal(new[] { "dortevio", "trust", "prompt" },
                    new[] { "policy", "onsigned", "onunsigned" }.Select(a => Attribute(rule, a)));
            }
            // Reopening reads amclient.xml again, so getting 1 and 2 back shows that save and load
            // agree.
            Assert.Equal(new[] { 1, 2 }, PolicyLevels());
        }

        [Fact]
        public void PolicyDialogShowsNoDeviceProtectionWhenDriveTypesDisagree()
        {
            // The first Replace changes every rule's onunsigned value, and the second turns drive
            // type 4 to policy none. With the rules disagreeing, the dialog must fall back to
            // device level 0.
            File.WriteAllText(amclient, File.ReadAllText(amclient)
                .Replace("onunsigned=\"trust\"", "onunsigned=\"untrust\"")
                .Replace("<DriveRule type=\"4\" policy=\"dortevio\"", "<DriveRule type=\"4\" policy=\"none\""));

            Assert.Equal(0, PolicyLevels()[1]);
        }

        string[] Listed(Form dialog)
        {
            // The cast requires the list to hold plain strings.
            return Control<ListBox>(dialog, "listBox").Items.Cast<string>().ToArray();
        }

        static Action<Form> Type(string text)
        {
            return input =>
            {
                // Fills the input dialog's only text box and presses its accept button. Single
                // throws if there is no text box or more than one.
                input.Controls.OfType<TextBox>().Single().Text = text;
                input.AcceptButton.PerformClick();
            };
        }

        [Fact]
        public void ConfigurationDialogAddsEditsAndRemovesTrustedFiles()
        {
            string[] added = null, edited = null, removed = null;
            // Add, edit and remove happen in one dialog. The two Type answers feed the add and
            // edit input boxes, and "Yes" confirms the removal.
            string[] messages = InDialog("btnConfiguration_Click", f =>
            {
                ListBox list = Control<ListBox>(f, "listBox");
                Control<Button>(f, "btnAdd").PerformClick();
                added = Listed(f);
                // Edit and Remove act on the selected item, so index 0 is selected before each
                // click.
                list.SelectedIndex = 0;
                Control<Button>(f, "btnEdit").PerformClick();
                edited = Listed(f);
                list.SelectedIndex = 0;
                Control<Button>(f, "btnRemove").PerformClick();
                removed = Listed(f);
                f.Close();
            }, Type(@"C:\Tools\App.exe"), Type(@"C:\Tools\Other.exe"), "Yes");

            // The list shows paths in lower case: the typed C:\Tools\App.exe appears as
            // c:\tools\app.exe.
            Assert.Equal(new[] { @"c:\tools\app.exe" }, added);
            Assert.Equal(new[] { @"c:\tools\other.exe" }, edited);
            Assert.Empty(removed);
            Assert.Equal(new[] { "Do you want to remove this item?" }, messages);
            var doc = new XmlDocument();
            doc.Load(clientDefs);
            // After the removal, the TrustedFiles category in the file has no element children
            // left.
            Assert.Empty(doc.SelectSingleNode("/ClientDefs/Category[@name='TrustedFiles']").ChildNodes.OfType<XmlElement>());
        }

        [Fact]
        public void ConfigurationDialogStoresUpperCaseAndRemovesWhateverTheCase()
        {
            string stored = null;
            string[] removed = null;
            // One Item has no path and must not be listed. The mixed-case path checks that removal
            // matches regardless of case.
            File.WriteAllText(clientDefs, "<ClientDefs><Category name=\"TrustedFiles\"><Item /><Item path=\"D:\\Mixed\\Case.EXE\" /></Category></ClientDefs>");

            InDialog("btnConfiguration_Click", f =>
            {
                Control<Button>(f, "btnAdd").PerformClick();
                stored = File.ReadAllText(clientDefs);
                // The lower-case text is selected, yet the removal must still match the mixed-case
                // path stored in the file.
                Control<ListBox>(f, "listBox").SelectedItem = @"d:\mixed\case.exe";
                Control<Button>(f, "btnRemove").PerformClick();
                removed = Listed(f);
                f.Close();
            }, Type("notepad.exe"), "Yes");

            // The file stores the typed name in upper case, while the list shows it in lower case.
            Assert.Contains("path=\"NOTEPAD.EXE\"", stored);
            Assert.Equal(new[] { "notepad.exe" }, removed);
        }

        [Fact]
        public void ConfigurationDialogSaysWhenTheSettingsFileCannotBeReadOrSaved()
        {
            // With no ClientDefs.xml, the Add click must report "Cannot read". The finally block
            // closes the dialog even if the click throws.
            File.Delete(clientDefs);
            string[] unread = InDialog("btnConfiguration_Click", f =>
            {
                try { Control<Button>(f, "btnAdd").PerformClick(); }
                finally { f.Close(); }
            }, Type("game.exe"));

            File.Copy(Path.Combine(Harness.OutDir, "ClientDefs.xml"), clientDefs);
            string[] listed = null;
            string[] unsaved = InDialog("btnConfiguration_Click", f =>
            {
                // A folder in the file's place: even root cannot save over it.
                File.Delete(clientDefs);
                Directory.CreateDirectory(clientDefs);
                // Saving over the folder fails: exactly one message appears and the list stays
                // empty.
                Control<Button>(f, "btnAdd").PerformClick();
                listed = Listed(f);
                f.Close();
            }, Type("game.exe"));
            // The folder is removed before the asserts, so a failing assert cannot leave it where
            // the next constructor copies the file.
            Directory.Delete(clientDefs);

            Assert.StartsWith("Cannot read ", Assert.Single(unread));
            Assert.Single(unsaved);
            Assert.Empty(listed);
        }

        [Fact]
        public void ConfigurationDialogAsksForASelectionBeforeRemoveOrEdit()
        {
            string[] messages = InDialog("btnConfiguration_Click", f =>
            {
                // With nothing selected, both clicks show the same prompt and change nothing.
                Control<Button>(f, "btnRemove").PerformClick();
                Control<Button>(f, "btnEdit").PerformClick();
                f.Close();
            });

            Assert.Equal(new[] { "Please select from the list", "Please select from the list" }, messages);
        }

        [Fact]
        public void EventLogDialogListsExportsAndErasesTheLog()
        {
            // Semicolons split each record into the five columns. The blank line between the
            // records must not become a row, so only two rows are expected.
            File.WriteAllText(log, "Info;2026-12-01;10:00:00;setup.exe;Installed inside\n\nAlert;2026-12-02;11:30:00;tool.exe;Blocked\n");
            string html = Path.Combine(Harness.Settings, "tmpHtml.html");
            File.Delete(html);
            string[][] rows = null;
            int afterErase = -1;

            string[] messages = InDialog("btnEventLog_Click", f =>
            {
                ListView list = Control<ListView>(f, "listView");
                rows = list.Items.Cast<ListViewItem>().Select(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray()).ToArray();
                // The export writes tmpHtml.html in the settings folder and then fails to open it,
                // which produces the one message checked below.
                Control<Button>(f, "btnExportHtml").PerformClick();
                Control<Button>(f, "btnErase").PerformClick();
                afterErase = list.Items.Count;
                f.Close();
            });

            Assert.Equal(new[] { "Alert", "2026-12-02", "11:30:00", "tool.exe", "Blocked" }, rows[1]);
            Assert.Equal(2, rows.Length);
            Assert.Contains("<td class=\"c0\" nowrap>setup.exe</td>", File.ReadAllText(html));
            // The program column is written with class c0, and the type column's value does not
            // appear in the HTML.
            Assert.DoesNotContain("Info", File.ReadAllText(html));
            // Mono opens no document with an associated program: the export reports that.
            Assert.Equal(new[] { "The log could not be exported to HTML" }, messages);
            // Erasing deletes the file and also empties the list on screen.
            Assert.False(File.Exists(log));
            Assert.Equal(0, afterErase);
        }

        [Fact]
        public void EventLogDialogWithNoLogShowsNothingAndCannotOpenIt()
        {
            // Without DorteVio.csv the list stays empty and Open in Excel reports failure.
            File.Delete(log);
            int listed = -1;

            string[] messages = InDialog("btnEventLog_Click", f =>
            {
                listed = Control<ListView>(f, "listView").Items.Count;
                Control<Button>(f, "btnExportExcel").PerformClick();
                f.Close();
            });

            Assert.Equal(0, listed);
            Assert.Equal(new[] { "The log could not be opened" }, messages);
        }
    }
}
