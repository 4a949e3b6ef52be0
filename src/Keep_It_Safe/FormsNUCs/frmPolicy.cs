/*
 * Runs the protection policy dialog. The constructor hands both sliders and their labels to
 * PolicyEditor, Load lets it fill them from the settings, and Save has it write them back.
 */
namespace Keep_It_Safe.FormsNUCs
{
    using System;
    using System.Windows.Forms;
    using DorteVio;

    /// <summary>
    /// Protection policy: PolicyEditor maps the two sliders to amclient.xml.
    /// </summary>
    public partial class frmPolicy : Form
    {
        PolicyEditor policyEditor;

        public frmPolicy( BZ bz )
        {
            InitializeComponent();
            policyEditor = new PolicyEditor( bz, tbInstallers, lblInstallers, tbDevices, lblDevices );
        }

        private void frmPolicy_Load( object sender, EventArgs e )
        {
            policyEditor.OnFormLoad();
        }

        private void btnSave_Click( object sender, EventArgs e )
        {
            policyEditor.OnSave();
            // The dialog closes only after OnSave has returned.
            this.Close();
        }
    }
}
