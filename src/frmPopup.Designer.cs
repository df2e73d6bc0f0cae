namespace GaltaRio.Sidebar
{
    partial class frmPopup
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.webBrowserPage = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            // 
            // webBrowserPage
            // 
            this.webBrowserPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowserPage.Location = new System.Drawing.Point(0, 0);
            this.webBrowserPage.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowserPage.Name = "webBrowserPage";
            this.webBrowserPage.Size = new System.Drawing.Size(400, 450);
            this.webBrowserPage.TabIndex = 0;
            this.webBrowserPage.Visible = false;
            // 
            // frmPopup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(400, 450);
            this.Controls.Add(this.webBrowserPage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "frmPopup";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "di Sidebar";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.frmPopup_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmPopup_FormClosed);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.WebBrowser webBrowserPage;
    }
}
