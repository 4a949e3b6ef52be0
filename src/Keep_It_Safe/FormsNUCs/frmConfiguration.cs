namespace Keep_It_Safe.FormsNUCs
{
    using System;
    using System.Windows.Forms;
    using DorteVio;

    /// <summary>
    /// File categories: CategoryEditor binds the list and its buttons to the "TrustedFiles"
    /// Category of ClientDefs.xml.
    /// </summary>
    public partial class frmConfiguration : Form
    {
        CategoryEditor categoryEditor;

        public frmConfiguration( BZ bz )
        {
            InitializeComponent();
            categoryEditor = new CategoryEditor( bz, "TrustedFiles", "Trusted files", listBox, btnAdd, btnRemove, btnEdit, toolTip );
        }

        private void frmConfiguration_Load( object sender, EventArgs e )
        {
            categoryEditor.OnLoad();
        }
    }
}
