/*
 * Lets the user save the untrusted group to a file, or load one back after a warning. Each click
 * creates its own BZ and reports the outcome in a message box. Create is judged by a boolean
 * result, and restore by comparison with the success code.
 */
namespace Keep_It_Safe.FormsNUCs
{
    using System;
    using System.IO;
    using System.Windows.Forms;
    using DorteVio;

    /// <summary>
    /// Creates a snapshot of the untrusted group into a file and restores one, with the calls and
    /// messages of frmMainSummary's Snapshot page.
    /// </summary>
    public partial class frmSnapshot : Form
    {
        /// <summary>
        /// The dialogs are fields, so a later click on the same form reuses the same dialog objects
        /// and whatever state they kept.
        /// </summary>
        SaveFileDialog saveFileDialog = new SaveFileDialog();
        OpenFileDialog openFileDialog = new OpenFileDialog();

        public frmSnapshot()
        {
            InitializeComponent();
        }

        private void btnCreate_Click( object sender, EventArgs e )
        {
            saveFileDialog.AddExtension = true;
            saveFileDialog.DefaultExt = "bz";
            // Cancelling leaves everything untouched. With AddExtension set, a name typed without
            // an extension gets ".bz".
            if( saveFileDialog.ShowDialog() != DialogResult.OK )
                return;

            BZ bz = new BZ();
            if( bz.api.CreateSnapshot( bz.api.RL_TRUSTGROUP_ID_UNTRUSTED, saveFileDialog.FileName ) )
                MessageBox.Show( "Snapshot created successfully" );
            else
                MessageBox.Show( "Snapshot could not be created" );
        }

        private void btnRestore_Click( object sender, EventArgs e )
        {
            // Answering No ends the click before any file is chosen.
            if( MessageBox.Show( "Restoring This snapshot will only restore settings prior to the snapshot being taken and all changes made after saving the snapshot will be lost. Do you want to continue?", "selriTec Internet Shield", MessageBoxButtons.YesNo, MessageBoxIcon.Warning ) == DialogResult.No )
                return;

            openFileDialog.AddExtension = true;
            openFileDialog.DefaultExt = "bz";
            // A restore starts only if the user confirmed a file and that file still exists.
            if( openFileDialog.ShowDialog() != DialogResult.OK || !File.Exists( openFileDialog.FileName ) )
                return;

            BZ bz = new BZ();
            // Restore goes through the elevating call and counts as done only when it returns
            // BZC_ERR_SUCCESS. Any other code shows the failure message.
            if( bz.api.Elevate_RestoreSnapshot( bz.api.RL_TRUSTGROUP_ID_UNTRUSTED, openFileDialog.FileName ) == bz.api.BZC_ERR_SUCCESS )
                MessageBox.Show( "Snapshot restored successfully" );
            else
                MessageBox.Show( "Snapshot could not be restored" );
        }
    }
}
