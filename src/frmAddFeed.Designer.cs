namespace GaltaRio.Sidebar
{
    partial class frmAddFeed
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
            this.lblFeedName = new System.Windows.Forms.Label();
            this.txtFeedName = new System.Windows.Forms.TextBox();
            this.lblFeedURL = new System.Windows.Forms.Label();
            this.txtFeedURL = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblFeedName
            // 
            this.lblFeedName.AutoSize = true;
            this.lblFeedName.Location = new System.Drawing.Point(8, 12);
            this.lblFeedName.Name = "lblFeedName";
            this.lblFeedName.Size = new System.Drawing.Size(35, 13);
            this.lblFeedName.TabIndex = 0;
            this.lblFeedName.Text = "Name";
            // 
            // txtFeedName
            // 
            this.txtFeedName.Location = new System.Drawing.Point(50, 9);
            this.txtFeedName.Name = "txtFeedName";
            this.txtFeedName.Size = new System.Drawing.Size(330, 20);
            this.txtFeedName.TabIndex = 1;
            // 
            // lblFeedURL
            // 
            this.lblFeedURL.AutoSize = true;
            this.lblFeedURL.Location = new System.Drawing.Point(8, 41);
            this.lblFeedURL.Name = "lblFeedURL";
            this.lblFeedURL.Size = new System.Drawing.Size(29, 13);
            this.lblFeedURL.TabIndex = 2;
            this.lblFeedURL.Text = "URL";
            // 
            // txtFeedURL
            // 
            this.txtFeedURL.Location = new System.Drawing.Point(50, 38);
            this.txtFeedURL.Name = "txtFeedURL";
            this.txtFeedURL.Size = new System.Drawing.Size(330, 20);
            this.txtFeedURL.TabIndex = 3;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(224, 70);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(305, 70);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // frmAddFeed
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(392, 104);
            this.Controls.Add(this.lblFeedName);
            this.Controls.Add(this.txtFeedName);
            this.Controls.Add(this.lblFeedURL);
            this.Controls.Add(this.txtFeedURL);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAddFeed";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "RSS Feed";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblFeedName;
        private System.Windows.Forms.TextBox txtFeedName;
        private System.Windows.Forms.Label lblFeedURL;
        private System.Windows.Forms.TextBox txtFeedURL;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
