namespace Keep_It_Safe.FormsNUCs
{
    partial class frmEventLog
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
            this.listView = new System.Windows.Forms.ListView();
            this.colType = new System.Windows.Forms.ColumnHeader();
            this.colDate = new System.Windows.Forms.ColumnHeader();
            this.colTime = new System.Windows.Forms.ColumnHeader();
            this.colProgram = new System.Windows.Forms.ColumnHeader();
            this.colDescription = new System.Windows.Forms.ColumnHeader();
            this.btnExportHtml = new System.Windows.Forms.Button();
            this.btnExportExcel = new System.Windows.Forms.Button();
            this.btnErase = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // listView
            // 
            this.listView.Columns.AddRange( new System.Windows.Forms.ColumnHeader[] {
            this.colType,
            this.colDate,
            this.colTime,
            this.colProgram,
            this.colDescription} );
            this.listView.FullRowSelect = true;
            this.listView.Location = new System.Drawing.Point( 12, 12 );
            this.listView.Name = "listView";
            this.listView.Size = new System.Drawing.Size( 600, 300 );
            this.listView.TabIndex = 0;
            this.listView.UseCompatibleStateImageBehavior = false;
            this.listView.View = System.Windows.Forms.View.Details;
            // 
            // colType
            // 
            this.colType.Text = "Type";
            // 
            // colDate
            // 
            this.colDate.Text = "Date";
            this.colDate.Width = 80;
            // 
            // colTime
            // 
            this.colTime.Text = "Time";
            // 
            // colProgram
            // 
            this.colProgram.Text = "Program";
            this.colProgram.Width = 150;
            // 
            // colDescription
            // 
            this.colDescription.Text = "Description";
            this.colDescription.Width = 240;
            // 
            // btnExportHtml
            // 
            this.btnExportHtml.Location = new System.Drawing.Point( 12, 318 );
            this.btnExportHtml.Name = "btnExportHtml";
            this.btnExportHtml.Size = new System.Drawing.Size( 110, 23 );
            this.btnExportHtml.TabIndex = 1;
            this.btnExportHtml.Text = "Export to HTML";
            this.btnExportHtml.Click += new System.EventHandler( this.btnExportHtml_Click );
            // 
            // btnExportExcel
            // 
            this.btnExportExcel.Location = new System.Drawing.Point( 128, 318 );
            this.btnExportExcel.Name = "btnExportExcel";
            this.btnExportExcel.Size = new System.Drawing.Size( 110, 23 );
            this.btnExportExcel.TabIndex = 2;
            this.btnExportExcel.Text = "Open in Excel";
            this.btnExportExcel.Click += new System.EventHandler( this.btnExportExcel_Click );
            // 
            // btnErase
            // 
            this.btnErase.Location = new System.Drawing.Point( 502, 318 );
            this.btnErase.Name = "btnErase";
            this.btnErase.Size = new System.Drawing.Size( 110, 23 );
            this.btnErase.TabIndex = 3;
            this.btnErase.Text = "Erase log";
            this.btnErase.Click += new System.EventHandler( this.btnErase_Click );
            // 
            // frmEventLog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size( 624, 353 );
            this.Controls.Add( this.listView );
            this.Controls.Add( this.btnExportHtml );
            this.Controls.Add( this.btnExportExcel );
            this.Controls.Add( this.btnErase );
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmEventLog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Event log";
            this.Load += new System.EventHandler( this.frmEventLog_Load );
            this.ResumeLayout( false );
        }

        private System.Windows.Forms.ListView listView;
        private System.Windows.Forms.ColumnHeader colType;
        private System.Windows.Forms.ColumnHeader colDate;
        private System.Windows.Forms.ColumnHeader colTime;
        private System.Windows.Forms.ColumnHeader colProgram;
        private System.Windows.Forms.ColumnHeader colDescription;
        private System.Windows.Forms.Button btnExportHtml;
        private System.Windows.Forms.Button btnExportExcel;
        private System.Windows.Forms.Button btnErase;
    }
}
