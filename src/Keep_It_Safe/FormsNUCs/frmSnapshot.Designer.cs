namespace Keep_It_Safe.FormsNUCs
{
    partial class frmSnapshot
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            this.btnCreate = new System.Windows.Forms.Button();
            this.btnRestore = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnCreate
            // 
            this.btnCreate.Location = new System.Drawing.Point( 12, 12 );
            this.btnCreate.Name = "btnCreate";
            this.btnCreate.Size = new System.Drawing.Size( 250, 30 );
            this.btnCreate.TabIndex = 0;
            this.btnCreate.Text = "Create snapshot";
            this.btnCreate.Click += new System.EventHandler( this.btnCreate_Click );
            // 
            // btnRestore
            // 
            this.btnRestore.Location = new System.Drawing.Point( 12, 48 );
            this.btnRestore.Name = "btnRestore";
            this.btnRestore.Size = new System.Drawing.Size( 250, 30 );
            this.btnRestore.TabIndex = 1;
            this.btnRestore.Text = "Restore snapshot";
            this.btnRestore.Click += new System.EventHandler( this.btnRestore_Click );
            // 
            // frmSnapshot
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size( 274, 90 );
            this.Controls.Add( this.btnCreate );
            this.Controls.Add( this.btnRestore );
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSnapshot";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Snapshot";
            this.ResumeLayout( false );
        }

        private System.Windows.Forms.Button btnCreate;
        private System.Windows.Forms.Button btnRestore;
    }
}
