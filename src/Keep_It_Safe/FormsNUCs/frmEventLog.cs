namespace Keep_It_Safe.FormsNUCs
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using DorteVio;

    /// <summary>
    /// Event log: LogDisplay lists DorteVio.csv, exports it and erases it.
    /// </summary>
    public partial class frmEventLog : Form
    {
        LogDisplay logDisplay;

        public frmEventLog( BZ bz )
        {
            InitializeComponent();
            logDisplay = new LogDisplay( bz, listView );
        }

        private void frmEventLog_Load( object sender, EventArgs e )
        {
            logDisplay.Load();
        }

        private void btnExportHtml_Click( object sender, EventArgs e )
        {
            Report( logDisplay.ExportToHtml, "The log could not be exported to HTML" );
        }

        private void btnExportExcel_Click( object sender, EventArgs e )
        {
            Report( logDisplay.ExportToExcel, "The log could not be opened" );
        }

        private void btnErase_Click( object sender, EventArgs e )
        {
            Report( logDisplay.EraseLog, "The log could not be erased" );
        }

        /// <summary>
        /// Says so when the action fails. Opening a document with its associated program throws
        /// Win32Exception where there is none (Mono), which counts as the same failure.
        /// </summary>
        private void Report( Func<bool> action, string failure )
        {
            bool done;
            try
            {
                done = action();
            }
            catch( Win32Exception )
            {
                done = false;
            }
            if( !done )
                MessageBox.Show( failure, "selriTec Internet Shield" );
        }
    }
}
