namespace WindowsApplication1
{
    partial class adjustcontrol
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.labelColumn1 = new System.Windows.Forms.Label();
            this.labelColumn2 = new System.Windows.Forms.Label();
            this.labelColumn3 = new System.Windows.Forms.Label();
            this.labelColumn4 = new System.Windows.Forms.Label();
            this.labelRow1 = new System.Windows.Forms.Label();
            this.labelRow2 = new System.Windows.Forms.Label();
            this.labelRow3 = new System.Windows.Forms.Label();
            this.labelRow4 = new System.Windows.Forms.Label();
            this.labelRow5 = new System.Windows.Forms.Label();
            this.labelRow6 = new System.Windows.Forms.Label();
            this.labelOffset = new System.Windows.Forms.Label();
            this.textBoxCH1zero = new System.Windows.Forms.TextBox();
            this.textBoxCH2zero = new System.Windows.Forms.TextBox();
            this.textBoxCH1scale = new System.Windows.Forms.TextBox();
            this.textBoxCH2scale = new System.Windows.Forms.TextBox();
            this.ch0_zero_500mv = new System.Windows.Forms.TextBox();
            this.ch1_zero_500mv = new System.Windows.Forms.TextBox();
            this.ch0scale500mv = new System.Windows.Forms.TextBox();
            this.ch1Scale500mv = new System.Windows.Forms.TextBox();
            this.textX1CH0 = new System.Windows.Forms.TextBox();
            this.textX1CH1 = new System.Windows.Forms.TextBox();
            this.ch0_zero_100mv = new System.Windows.Forms.TextBox();
            this.ch1_zero_100mv = new System.Windows.Forms.TextBox();
            this.ch0_100mv = new System.Windows.Forms.TextBox();
            this.ch1_100mv = new System.Windows.Forms.TextBox();
            this.zero050mv = new System.Windows.Forms.TextBox();
            this.zero150mv = new System.Windows.Forms.TextBox();
            this.ch0_50mv = new System.Windows.Forms.TextBox();
            this.ch1_50mv = new System.Windows.Forms.TextBox();
            this.zero020mv = new System.Windows.Forms.TextBox();
            this.zero120mv = new System.Windows.Forms.TextBox();
            this.ch0_20mv = new System.Windows.Forms.TextBox();
            this.ch1_20mv = new System.Windows.Forms.TextBox();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // labelColumn1
            // 
            this.labelColumn1.Location = new System.Drawing.Point(60, 4);
            this.labelColumn1.Name = "labelColumn1";
            this.labelColumn1.Size = new System.Drawing.Size(56, 15);
            this.labelColumn1.TabIndex = 0;
            this.labelColumn1.Text = "Zero A";
            // 
            // labelColumn2
            // 
            this.labelColumn2.Location = new System.Drawing.Point(120, 4);
            this.labelColumn2.Name = "labelColumn2";
            this.labelColumn2.Size = new System.Drawing.Size(56, 15);
            this.labelColumn2.TabIndex = 1;
            this.labelColumn2.Text = "Zero B";
            // 
            // labelColumn3
            // 
            this.labelColumn3.Location = new System.Drawing.Point(180, 4);
            this.labelColumn3.Name = "labelColumn3";
            this.labelColumn3.Size = new System.Drawing.Size(56, 15);
            this.labelColumn3.TabIndex = 2;
            this.labelColumn3.Text = "Scale A";
            // 
            // labelColumn4
            // 
            this.labelColumn4.Location = new System.Drawing.Point(240, 4);
            this.labelColumn4.Name = "labelColumn4";
            this.labelColumn4.Size = new System.Drawing.Size(56, 15);
            this.labelColumn4.TabIndex = 3;
            this.labelColumn4.Text = "Scale B";
            // 
            // labelRow1
            // 
            this.labelRow1.Location = new System.Drawing.Point(4, 27);
            this.labelRow1.Name = "labelRow1";
            this.labelRow1.Size = new System.Drawing.Size(52, 15);
            this.labelRow1.TabIndex = 4;
            this.labelRow1.Text = "1V";
            // 
            // labelRow2
            // 
            this.labelRow2.Location = new System.Drawing.Point(4, 51);
            this.labelRow2.Name = "labelRow2";
            this.labelRow2.Size = new System.Drawing.Size(52, 15);
            this.labelRow2.TabIndex = 5;
            this.labelRow2.Text = "500mV";
            // 
            // labelRow3
            // 
            this.labelRow3.Location = new System.Drawing.Point(4, 75);
            this.labelRow3.Name = "labelRow3";
            this.labelRow3.Size = new System.Drawing.Size(52, 15);
            this.labelRow3.TabIndex = 6;
            this.labelRow3.Text = "200mV";
            // 
            // labelRow4
            // 
            this.labelRow4.Location = new System.Drawing.Point(4, 99);
            this.labelRow4.Name = "labelRow4";
            this.labelRow4.Size = new System.Drawing.Size(52, 15);
            this.labelRow4.TabIndex = 7;
            this.labelRow4.Text = "100mV";
            // 
            // labelRow5
            // 
            this.labelRow5.Location = new System.Drawing.Point(4, 123);
            this.labelRow5.Name = "labelRow5";
            this.labelRow5.Size = new System.Drawing.Size(52, 15);
            this.labelRow5.TabIndex = 8;
            this.labelRow5.Text = "50mV";
            // 
            // labelRow6
            // 
            this.labelRow6.Location = new System.Drawing.Point(4, 147);
            this.labelRow6.Name = "labelRow6";
            this.labelRow6.Size = new System.Drawing.Size(52, 15);
            this.labelRow6.TabIndex = 9;
            this.labelRow6.Text = "20mV";
            // 
            // labelOffset
            // 
            this.labelOffset.Location = new System.Drawing.Point(4, 171);
            this.labelOffset.Name = "labelOffset";
            this.labelOffset.Size = new System.Drawing.Size(52, 15);
            this.labelOffset.TabIndex = 10;
            this.labelOffset.Text = "Offset";
            // 
            // textBoxCH1zero
            // 
            this.textBoxCH1zero.Location = new System.Drawing.Point(60, 24);
            this.textBoxCH1zero.Name = "textBoxCH1zero";
            this.textBoxCH1zero.Size = new System.Drawing.Size(56, 21);
            this.textBoxCH1zero.TabIndex = 11;
            // 
            // textBoxCH2zero
            // 
            this.textBoxCH2zero.Location = new System.Drawing.Point(120, 24);
            this.textBoxCH2zero.Name = "textBoxCH2zero";
            this.textBoxCH2zero.Size = new System.Drawing.Size(56, 21);
            this.textBoxCH2zero.TabIndex = 12;
            // 
            // textBoxCH1scale
            // 
            this.textBoxCH1scale.Location = new System.Drawing.Point(180, 24);
            this.textBoxCH1scale.Name = "textBoxCH1scale";
            this.textBoxCH1scale.Size = new System.Drawing.Size(56, 21);
            this.textBoxCH1scale.TabIndex = 13;
            // 
            // textBoxCH2scale
            // 
            this.textBoxCH2scale.Location = new System.Drawing.Point(240, 24);
            this.textBoxCH2scale.Name = "textBoxCH2scale";
            this.textBoxCH2scale.Size = new System.Drawing.Size(56, 21);
            this.textBoxCH2scale.TabIndex = 14;
            // 
            // ch0_zero_500mv
            // 
            this.ch0_zero_500mv.Location = new System.Drawing.Point(60, 48);
            this.ch0_zero_500mv.Name = "ch0_zero_500mv";
            this.ch0_zero_500mv.Size = new System.Drawing.Size(56, 21);
            this.ch0_zero_500mv.TabIndex = 15;
            // 
            // ch1_zero_500mv
            // 
            this.ch1_zero_500mv.Location = new System.Drawing.Point(120, 48);
            this.ch1_zero_500mv.Name = "ch1_zero_500mv";
            this.ch1_zero_500mv.Size = new System.Drawing.Size(56, 21);
            this.ch1_zero_500mv.TabIndex = 16;
            // 
            // ch0scale500mv
            // 
            this.ch0scale500mv.Location = new System.Drawing.Point(180, 48);
            this.ch0scale500mv.Name = "ch0scale500mv";
            this.ch0scale500mv.Size = new System.Drawing.Size(56, 21);
            this.ch0scale500mv.TabIndex = 17;
            // 
            // ch1Scale500mv
            // 
            this.ch1Scale500mv.Location = new System.Drawing.Point(240, 48);
            this.ch1Scale500mv.Name = "ch1Scale500mv";
            this.ch1Scale500mv.Size = new System.Drawing.Size(56, 21);
            this.ch1Scale500mv.TabIndex = 18;
            // 
            // textX1CH0
            // 
            this.textX1CH0.Location = new System.Drawing.Point(180, 72);
            this.textX1CH0.Name = "textX1CH0";
            this.textX1CH0.Size = new System.Drawing.Size(56, 21);
            this.textX1CH0.TabIndex = 19;
            // 
            // textX1CH1
            // 
            this.textX1CH1.Location = new System.Drawing.Point(240, 72);
            this.textX1CH1.Name = "textX1CH1";
            this.textX1CH1.Size = new System.Drawing.Size(56, 21);
            this.textX1CH1.TabIndex = 20;
            // 
            // ch0_zero_100mv
            // 
            this.ch0_zero_100mv.Location = new System.Drawing.Point(60, 96);
            this.ch0_zero_100mv.Name = "ch0_zero_100mv";
            this.ch0_zero_100mv.Size = new System.Drawing.Size(56, 21);
            this.ch0_zero_100mv.TabIndex = 21;
            // 
            // ch1_zero_100mv
            // 
            this.ch1_zero_100mv.Location = new System.Drawing.Point(120, 96);
            this.ch1_zero_100mv.Name = "ch1_zero_100mv";
            this.ch1_zero_100mv.Size = new System.Drawing.Size(56, 21);
            this.ch1_zero_100mv.TabIndex = 22;
            // 
            // ch0_100mv
            // 
            this.ch0_100mv.Location = new System.Drawing.Point(180, 96);
            this.ch0_100mv.Name = "ch0_100mv";
            this.ch0_100mv.Size = new System.Drawing.Size(56, 21);
            this.ch0_100mv.TabIndex = 23;
            // 
            // ch1_100mv
            // 
            this.ch1_100mv.Location = new System.Drawing.Point(240, 96);
            this.ch1_100mv.Name = "ch1_100mv";
            this.ch1_100mv.Size = new System.Drawing.Size(56, 21);
            this.ch1_100mv.TabIndex = 24;
            // 
            // zero050mv
            // 
            this.zero050mv.Location = new System.Drawing.Point(60, 120);
            this.zero050mv.Name = "zero050mv";
            this.zero050mv.Size = new System.Drawing.Size(56, 21);
            this.zero050mv.TabIndex = 25;
            // 
            // zero150mv
            // 
            this.zero150mv.Location = new System.Drawing.Point(120, 120);
            this.zero150mv.Name = "zero150mv";
            this.zero150mv.Size = new System.Drawing.Size(56, 21);
            this.zero150mv.TabIndex = 26;
            // 
            // ch0_50mv
            // 
            this.ch0_50mv.Location = new System.Drawing.Point(180, 120);
            this.ch0_50mv.Name = "ch0_50mv";
            this.ch0_50mv.Size = new System.Drawing.Size(56, 21);
            this.ch0_50mv.TabIndex = 27;
            // 
            // ch1_50mv
            // 
            this.ch1_50mv.Location = new System.Drawing.Point(240, 120);
            this.ch1_50mv.Name = "ch1_50mv";
            this.ch1_50mv.Size = new System.Drawing.Size(56, 21);
            this.ch1_50mv.TabIndex = 28;
            // 
            // zero020mv
            // 
            this.zero020mv.Location = new System.Drawing.Point(60, 144);
            this.zero020mv.Name = "zero020mv";
            this.zero020mv.Size = new System.Drawing.Size(56, 21);
            this.zero020mv.TabIndex = 29;
            // 
            // zero120mv
            // 
            this.zero120mv.Location = new System.Drawing.Point(120, 144);
            this.zero120mv.Name = "zero120mv";
            this.zero120mv.Size = new System.Drawing.Size(56, 21);
            this.zero120mv.TabIndex = 30;
            // 
            // ch0_20mv
            // 
            this.ch0_20mv.Location = new System.Drawing.Point(180, 144);
            this.ch0_20mv.Name = "ch0_20mv";
            this.ch0_20mv.Size = new System.Drawing.Size(56, 21);
            this.ch0_20mv.TabIndex = 31;
            // 
            // ch1_20mv
            // 
            this.ch1_20mv.Location = new System.Drawing.Point(240, 144);
            this.ch1_20mv.Name = "ch1_20mv";
            this.ch1_20mv.Size = new System.Drawing.Size(56, 21);
            this.ch1_20mv.TabIndex = 32;
            // 
            // textBox4
            // 
            this.textBox4.Location = new System.Drawing.Point(60, 168);
            this.textBox4.Name = "textBox4";
            this.textBox4.Size = new System.Drawing.Size(56, 21);
            this.textBox4.TabIndex = 33;
            // 
            // adjustcontrol
            // 
            this.Controls.Add(this.labelColumn1);
            this.Controls.Add(this.labelColumn2);
            this.Controls.Add(this.labelColumn3);
            this.Controls.Add(this.labelColumn4);
            this.Controls.Add(this.labelRow1);
            this.Controls.Add(this.labelRow2);
            this.Controls.Add(this.labelRow3);
            this.Controls.Add(this.labelRow4);
            this.Controls.Add(this.labelRow5);
            this.Controls.Add(this.labelRow6);
            this.Controls.Add(this.labelOffset);
            this.Controls.Add(this.textBoxCH1zero);
            this.Controls.Add(this.textBoxCH2zero);
            this.Controls.Add(this.textBoxCH1scale);
            this.Controls.Add(this.textBoxCH2scale);
            this.Controls.Add(this.ch0_zero_500mv);
            this.Controls.Add(this.ch1_zero_500mv);
            this.Controls.Add(this.ch0scale500mv);
            this.Controls.Add(this.ch1Scale500mv);
            this.Controls.Add(this.textX1CH0);
            this.Controls.Add(this.textX1CH1);
            this.Controls.Add(this.ch0_zero_100mv);
            this.Controls.Add(this.ch1_zero_100mv);
            this.Controls.Add(this.ch0_100mv);
            this.Controls.Add(this.ch1_100mv);
            this.Controls.Add(this.zero050mv);
            this.Controls.Add(this.zero150mv);
            this.Controls.Add(this.ch0_50mv);
            this.Controls.Add(this.ch1_50mv);
            this.Controls.Add(this.zero020mv);
            this.Controls.Add(this.zero120mv);
            this.Controls.Add(this.ch0_20mv);
            this.Controls.Add(this.ch1_20mv);
            this.Controls.Add(this.textBox4);
            this.Name = "adjustcontrol";
            this.Size = new System.Drawing.Size(304, 196);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label labelColumn1;
        private System.Windows.Forms.Label labelColumn2;
        private System.Windows.Forms.Label labelColumn3;
        private System.Windows.Forms.Label labelColumn4;
        private System.Windows.Forms.Label labelRow1;
        private System.Windows.Forms.Label labelRow2;
        private System.Windows.Forms.Label labelRow3;
        private System.Windows.Forms.Label labelRow4;
        private System.Windows.Forms.Label labelRow5;
        private System.Windows.Forms.Label labelRow6;
        private System.Windows.Forms.Label labelOffset;
        public System.Windows.Forms.TextBox textBoxCH1zero;
        public System.Windows.Forms.TextBox textBoxCH2zero;
        public System.Windows.Forms.TextBox textBoxCH1scale;
        public System.Windows.Forms.TextBox textBoxCH2scale;
        public System.Windows.Forms.TextBox ch0_zero_500mv;
        public System.Windows.Forms.TextBox ch1_zero_500mv;
        public System.Windows.Forms.TextBox ch0scale500mv;
        public System.Windows.Forms.TextBox ch1Scale500mv;
        public System.Windows.Forms.TextBox textX1CH0;
        public System.Windows.Forms.TextBox textX1CH1;
        public System.Windows.Forms.TextBox ch0_zero_100mv;
        public System.Windows.Forms.TextBox ch1_zero_100mv;
        public System.Windows.Forms.TextBox ch0_100mv;
        public System.Windows.Forms.TextBox ch1_100mv;
        public System.Windows.Forms.TextBox zero050mv;
        public System.Windows.Forms.TextBox zero150mv;
        public System.Windows.Forms.TextBox ch0_50mv;
        public System.Windows.Forms.TextBox ch1_50mv;
        public System.Windows.Forms.TextBox zero020mv;
        public System.Windows.Forms.TextBox zero120mv;
        public System.Windows.Forms.TextBox ch0_20mv;
        public System.Windows.Forms.TextBox ch1_20mv;
        public System.Windows.Forms.TextBox textBox4;
    }
}
