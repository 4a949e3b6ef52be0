namespace Keep_It_Safe.FormsNUCs
{
    partial class frmPolicy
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
            this.tbInstallers = new System.Windows.Forms.TrackBar();
            this.lblInstallers = new System.Windows.Forms.Label();
            this.tbDevices = new System.Windows.Forms.TrackBar();
            this.lblDevices = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.tbInstallers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDevices)).BeginInit();
            this.SuspendLayout();
            // 
            // tbInstallers
            // 
            this.tbInstallers.Location = new System.Drawing.Point( 12, 12 );
            this.tbInstallers.Name = "tbInstallers";
            this.tbInstallers.Size = new System.Drawing.Size( 460, 45 );
            this.tbInstallers.TabIndex = 0;
            // 
            // lblInstallers
            // 
            this.lblInstallers.Location = new System.Drawing.Point( 12, 60 );
            this.lblInstallers.Name = "lblInstallers";
            this.lblInstallers.Size = new System.Drawing.Size( 460, 70 );
            this.lblInstallers.TabIndex = 1;
            // 
            // tbDevices
            // 
            this.tbDevices.Location = new System.Drawing.Point( 12, 140 );
            this.tbDevices.Name = "tbDevices";
            this.tbDevices.Size = new System.Drawing.Size( 460, 45 );
            this.tbDevices.TabIndex = 2;
            // 
            // lblDevices
            // 
            this.lblDevices.Location = new System.Drawing.Point( 12, 188 );
            this.lblDevices.Name = "lblDevices";
            this.lblDevices.Size = new System.Drawing.Size( 460, 70 );
            this.lblDevices.TabIndex = 3;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point( 397, 268 );
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size( 75, 23 );
            this.btnSave.TabIndex = 4;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler( this.btnSave_Click );
            // 
            // frmPolicy
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size( 484, 303 );
            this.Controls.Add( this.tbInstallers );
            this.Controls.Add( this.lblInstallers );
            this.Controls.Add( this.tbDevices );
            this.Controls.Add( this.lblDevices );
            this.Controls.Add( this.btnSave );
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPolicy";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Protection policy";
            this.Load += new System.EventHandler( this.frmPolicy_Load );
            ((System.ComponentModel.ISupportInitialize)(this.tbInstallers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDevices)).EndInit();
            this.ResumeLayout( false );
        }

        private System.Windows.Forms.TrackBar tbInstallers;
        private System.Windows.Forms.Label lblInstallers;
        private System.Windows.Forms.TrackBar tbDevices;
        private System.Windows.Forms.Label lblDevices;
        private System.Windows.Forms.Button btnSave;
    }
}
