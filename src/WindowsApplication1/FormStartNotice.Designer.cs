namespace WindowsApplication1
{
    partial class FormStartNotice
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
            this.labelErrorCode = new System.Windows.Forms.Label();
            this.labelErrorDetails = new System.Windows.Forms.Label();
            this.butOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelErrorCode
            // 
            this.labelErrorCode.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.labelErrorCode.Location = new System.Drawing.Point(12, 12);
            this.labelErrorCode.Name = "labelErrorCode";
            this.labelErrorCode.Size = new System.Drawing.Size(360, 20);
            this.labelErrorCode.TabIndex = 0;
            // 
            // labelErrorDetails
            // 
            this.labelErrorDetails.Location = new System.Drawing.Point(12, 40);
            this.labelErrorDetails.Name = "labelErrorDetails";
            this.labelErrorDetails.Size = new System.Drawing.Size(360, 60);
            this.labelErrorDetails.TabIndex = 1;
            // 
            // butOK
            // 
            this.butOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.butOK.Location = new System.Drawing.Point(297, 108);
            this.butOK.Name = "butOK";
            this.butOK.Size = new System.Drawing.Size(75, 23);
            this.butOK.TabIndex = 2;
            this.butOK.Text = "OK";
            this.butOK.UseVisualStyleBackColor = true;
            // 
            // FormStartNotice
            // 
            this.AcceptButton = this.butOK;
            this.ClientSize = new System.Drawing.Size(384, 141);
            this.Controls.Add(this.labelErrorCode);
            this.Controls.Add(this.labelErrorDetails);
            this.Controls.Add(this.butOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormStartNotice";
            this.Text = "Device error";
            this.ResumeLayout(false);
        }

        #endregion

        public System.Windows.Forms.Label labelErrorCode;
        public System.Windows.Forms.Label labelErrorDetails;
        private System.Windows.Forms.Button butOK;
    }
}
