/*
 * Shows a window with two lists. A small-icon program list is filled by UninstallersDisplay over
 * the given bz object, and a list box of files is filled by frmMainSummary.ShowVirtualizedFiles.
 * Both are filled once, in the constructor.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Drawing.Imaging;

namespace Keep_It_Safe
{
    public class frmProgramKIS : Form
    {
        private System.Windows.Forms.Label lblPro1;
        private System.Windows.Forms.Label lblFiles;
        private System.Windows.Forms.ListBox lstVirtualizedFiles;
        private System.Windows.Forms.ListView listView;
        private System.Windows.Forms.ImageList imageList;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Fills both lists the way frmMainSummary's Programs page fills its own.
        /// </summary>
        public frmProgramKIS(DorteVio.BZ bz)
        {
            // Must run first, because the list view, image list and list box handed to the
            // populate calls below are only created here.
            InitializeComponent();
            new DorteVio.UninstallersDisplay(bz, listView, imageList).Populate();
            FormsNUCs.frmMainSummary.ShowVirtualizedFiles(lstVirtualizedFiles, this);
        }

        protected override void Dispose(bool disposing)
        {
            // components only owns imageList here, so disposing it releases the icons shown in
            // listView.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.lblPro1 = new System.Windows.Forms.Label();
            this.lblFiles = new System.Windows.Forms.Label();
            this.lstVirtualizedFiles = new System.Windows.Forms.ListBox();
            this.listView = new System.Windows.Forms.ListView();
            this.SuspendLayout();
            // 
            // lblPro1
            // 
            this.lblPro1.AutoSize = true;
            this.lblPro1.BackColor = System.Drawing.Color.Transparent;
            this.lblPro1.Font = new System.Drawing.Font("Calibri", 11F, System.Drawing.FontStyle.Bold);
            this.lblPro1.ForeColor = System.Drawing.Color.DimGray;
            this.lblPro1.Location = new System.Drawing.Point(663, 17);
            this.lblPro1.Name = "lblPro1";
            this.lblPro1.Size = new System.Drawing.Size(294, 18);
            this.lblPro1.TabIndex = 110;
            this.lblPro1.Text = "Program installed inside   selriTec Internet Shield";
            // 
            // lblFiles
            // 
            this.lblFiles.AutoSize = true;
            this.lblFiles.BackColor = System.Drawing.Color.Transparent;
            this.lblFiles.Font = new System.Drawing.Font("Calibri", 11F, System.Drawing.FontStyle.Bold);
            this.lblFiles.ForeColor = System.Drawing.Color.DimGray;
            this.lblFiles.Location = new System.Drawing.Point(658, 169);
            this.lblFiles.Name = "lblFiles";
            this.lblFiles.Size = new System.Drawing.Size(222, 18);
            this.lblFiles.TabIndex = 109;
            this.lblFiles.Text = "Files insided   selriTec Internet Shield";
            // 
            // lstVirtualizedFiles
            // 
            this.lstVirtualizedFiles.Font = new System.Drawing.Font("Calibri", 8.25F);
            this.lstVirtualizedFiles.FormattingEnabled = true;
            this.lstVirtualizedFiles.Location = new System.Drawing.Point(663, 206);
            this.lstVirtualizedFiles.Name = "lstVirtualizedFiles";
            this.lstVirtualizedFiles.Size = new System.Drawing.Size(468, 121);
            this.lstVirtualizedFiles.TabIndex = 108;
            // 
            // listView
            // 
            this.listView.Font = new System.Drawing.Font("Calibri", 8.25F);
            this.listView.Location = new System.Drawing.Point(666, 39);
            this.listView.MultiSelect = false;
            this.listView.Name = "listView";
            this.listView.Size = new System.Drawing.Size(468, 122);
            this.listView.SmallImageList = this.imageList;
            this.listView.TabIndex = 107;
            this.listView.UseCompatibleStateImageBehavior = false;
            this.listView.View = System.Windows.Forms.View.SmallIcon;
            // 
            // imageList
            // 
            this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList.ImageSize = new System.Drawing.Size(16, 16);
            // 
            // frmProgramKIS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1227, 776);
            this.Controls.Add(this.lblPro1);
            this.Controls.Add(this.lblFiles);
            this.Controls.Add(this.lstVirtualizedFiles);
            this.Controls.Add(this.listView);
            this.Name = "frmProgramKIS";
            this.Text = "selriTec Internet Shield";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
