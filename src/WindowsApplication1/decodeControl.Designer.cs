namespace WindowsApplication1
{
    partial class decodeControl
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
            this.panelUART = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.radioButtondatabitsinvertNoUart = new System.Windows.Forms.RadioButton();
            this.radioButtondatabitsinvertYesUart = new System.Windows.Forms.RadioButton();
            this.label3 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.radioButtonenablevoltageLowUart = new System.Windows.Forms.RadioButton();
            this.radioButtonenablevoltageHighUart = new System.Windows.Forms.RadioButton();
            this.label8 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.radioButtonbitinvertNoUart = new System.Windows.Forms.RadioButton();
            this.radioButtonbitinvertYesUart = new System.Windows.Forms.RadioButton();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.comboBoxstopbitsUart = new System.Windows.Forms.ComboBox();
            this.comboBoxparityUart = new System.Windows.Forms.ComboBox();
            this.comboBoxdatabitsUart = new System.Windows.Forms.ComboBox();
            this.comboBoxbaudrateUart = new System.Windows.Forms.ComboBox();
            this.panelI2C0 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.radioButtondatabitsinvertNoI2C0 = new System.Windows.Forms.RadioButton();
            this.radioButtondatabitsinvertYesI2C0 = new System.Windows.Forms.RadioButton();
            this.panel6 = new System.Windows.Forms.Panel();
            this.radioButtonbitinvertNoI2C0 = new System.Windows.Forms.RadioButton();
            this.radioButtonbitinvertYesI2C0 = new System.Windows.Forms.RadioButton();
            this.label10 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.radioButtonenablevoltageLowI2C0 = new System.Windows.Forms.RadioButton();
            this.radioButtonenablevoltageHighI2C0 = new System.Windows.Forms.RadioButton();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.panel8 = new System.Windows.Forms.Panel();
            this.radioButDecodeOff = new System.Windows.Forms.RadioButton();
            this.radioButDecodeOn = new System.Windows.Forms.RadioButton();
            this.comboBoxDecodeType = new System.Windows.Forms.ComboBox();
            this.panel = new System.Windows.Forms.Panel();
            this.panelCAN = new System.Windows.Forms.Panel();
            this.checkBoxCANPenaltyzone = new System.Windows.Forms.CheckBox();
            this.panelDifferentialCAN = new System.Windows.Forms.Panel();
            this.radioButtonpanelDifferentialCANAuto = new System.Windows.Forms.RadioButton();
            this.radioButtonpanelDifferentialCAN_HL = new System.Windows.Forms.RadioButton();
            this.radioButtonpanelDifferentialCAN_LH = new System.Windows.Forms.RadioButton();
            this.panelSingleLineCAN = new System.Windows.Forms.Panel();
            this.radioButtonSingleLineCAN_L = new System.Windows.Forms.RadioButton();
            this.radioButtonSingleLineCAN_H = new System.Windows.Forms.RadioButton();
            this.radioButtonSingleLineCANAuto = new System.Windows.Forms.RadioButton();
            this.checkBoxDataTypeCAN5 = new System.Windows.Forms.CheckBox();
            this.radioButtonDifferentialCAN = new System.Windows.Forms.RadioButton();
            this.radioButtonSingleLineCAN = new System.Windows.Forms.RadioButton();
            this.checkBoxDataTypeCAN4 = new System.Windows.Forms.CheckBox();
            this.checkBoxDataTypeCAN1 = new System.Windows.Forms.CheckBox();
            this.checkBoxDataTypeCAN2 = new System.Windows.Forms.CheckBox();
            this.checkBoxDataTypeCAN3 = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.panelUART.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panelI2C0.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panelCAN.SuspendLayout();
            this.panelDifferentialCAN.SuspendLayout();
            this.panelSingleLineCAN.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelUART
            // 
            this.panelUART.Controls.Add(this.label1);
            this.panelUART.Controls.Add(this.label2);
            this.panelUART.Controls.Add(this.panel3);
            this.panelUART.Controls.Add(this.label3);
            this.panelUART.Controls.Add(this.label9);
            this.panelUART.Controls.Add(this.label4);
            this.panelUART.Controls.Add(this.panel2);
            this.panelUART.Controls.Add(this.label8);
            this.panelUART.Controls.Add(this.panel1);
            this.panelUART.Controls.Add(this.label7);
            this.panelUART.Controls.Add(this.label6);
            this.panelUART.Controls.Add(this.comboBoxstopbitsUart);
            this.panelUART.Controls.Add(this.comboBoxparityUart);
            this.panelUART.Controls.Add(this.comboBoxdatabitsUart);
            this.panelUART.Controls.Add(this.comboBoxbaudrateUart);
            this.panelUART.ForeColor = System.Drawing.Color.White;
            this.panelUART.Location = new System.Drawing.Point(32, 113);
            this.panelUART.Name = "panelUART";
            this.panelUART.Size = new System.Drawing.Size(243, 279);
            this.panelUART.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(3, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(90, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "baudrate:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(3, 46);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(90, 15);
            this.label2.TabIndex = 1;
            this.label2.Text = "databits:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.radioButtondatabitsinvertNoUart);
            this.panel3.Controls.Add(this.radioButtondatabitsinvertYesUart);
            this.panel3.Font = new System.Drawing.Font("Arial", 9F);
            this.panel3.Location = new System.Drawing.Point(100, 196);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(124, 26);
            this.panel3.TabIndex = 14;
            // 
            // radioButtondatabitsinvertNoUart
            // 
            this.radioButtondatabitsinvertNoUart.AutoSize = true;
            this.radioButtondatabitsinvertNoUart.Font = new System.Drawing.Font("Arial", 9F);
            this.radioButtondatabitsinvertNoUart.Location = new System.Drawing.Point(70, 4);
            this.radioButtondatabitsinvertNoUart.Name = "radioButtondatabitsinvertNoUart";
            this.radioButtondatabitsinvertNoUart.Size = new System.Drawing.Size(39, 19);
            this.radioButtondatabitsinvertNoUart.TabIndex = 1;
            this.radioButtondatabitsinvertNoUart.TabStop = true;
            this.radioButtondatabitsinvertNoUart.Text = "no";
            this.radioButtondatabitsinvertNoUart.UseVisualStyleBackColor = true;
            this.radioButtondatabitsinvertNoUart.CheckedChanged += new System.EventHandler(this.radioButtondatabitsinvertNoUart_CheckedChanged);
            // 
            // radioButtondatabitsinvertYesUart
            // 
            this.radioButtondatabitsinvertYesUart.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.radioButtondatabitsinvertYesUart.AutoSize = true;
            this.radioButtondatabitsinvertYesUart.Font = new System.Drawing.Font("Arial", 9F);
            this.radioButtondatabitsinvertYesUart.Location = new System.Drawing.Point(3, 3);
            this.radioButtondatabitsinvertYesUart.Name = "radioButtondatabitsinvertYesUart";
            this.radioButtondatabitsinvertYesUart.Size = new System.Drawing.Size(44, 19);
            this.radioButtondatabitsinvertYesUart.TabIndex = 0;
            this.radioButtondatabitsinvertYesUart.TabStop = true;
            this.radioButtondatabitsinvertYesUart.Text = "yes";
            this.radioButtondatabitsinvertYesUart.UseVisualStyleBackColor = true;
            this.radioButtondatabitsinvertYesUart.CheckedChanged += new System.EventHandler(this.radioButtondatabitsinvertYesUart_CheckedChanged);
            // 
            // label3
            // 
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(3, 75);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(90, 15);
            this.label3.TabIndex = 2;
            this.label3.Text = "parity:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Arial", 9F);
            this.label9.ForeColor = System.Drawing.Color.White;
            this.label9.Location = new System.Drawing.Point(3, 201);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(86, 15);
            this.label9.TabIndex = 13;
            this.label9.Text = "databits invert:";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label4
            // 
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Location = new System.Drawing.Point(3, 104);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(90, 15);
            this.label4.TabIndex = 3;
            this.label4.Text = "stopbits:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.radioButtonenablevoltageLowUart);
            this.panel2.Controls.Add(this.radioButtonenablevoltageHighUart);
            this.panel2.Font = new System.Drawing.Font("Arial", 9F);
            this.panel2.Location = new System.Drawing.Point(100, 226);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(124, 26);
            this.panel2.TabIndex = 14;
            // 
            // radioButtonenablevoltageLowUart
            // 
            this.radioButtonenablevoltageLowUart.AutoSize = true;
            this.radioButtonenablevoltageLowUart.Font = new System.Drawing.Font("Arial", 9F);
            this.radioButtonenablevoltageLowUart.Location = new System.Drawing.Point(70, 4);
            this.radioButtonenablevoltageLowUart.Name = "radioButtonenablevoltageLowUart";
            this.radioButtonenablevoltageLowUart.Size = new System.Drawing.Size(44, 19);
            this.radioButtonenablevoltageLowUart.TabIndex = 1;
            this.radioButtonenablevoltageLowUart.TabStop = true;
            this.radioButtonenablevoltageLowUart.Text = "low";
            this.radioButtonenablevoltageLowUart.UseVisualStyleBackColor = true;
            this.radioButtonenablevoltageLowUart.CheckedChanged += new System.EventHandler(this.radioButtonenablevoltageLowUart_CheckedChanged);
            // 
            // radioButtonenablevoltageHighUart
            // 
            this.radioButtonenablevoltageHighUart.AutoSize = true;
            this.radioButtonenablevoltageHighUart.Font = new System.Drawing.Font("Arial", 9F);
            this.radioButtonenablevoltageHighUart.Location = new System.Drawing.Point(3, 3);
            this.radioButtonenablevoltageHighUart.Name = "radioButtonenablevoltageHighUart";
            this.radioButtonenablevoltageHighUart.Size = new System.Drawing.Size(49, 19);
            this.radioButtonenablevoltageHighUart.TabIndex = 0;
            this.radioButtonenablevoltageHighUart.TabStop = true;
            this.radioButtonenablevoltageHighUart.Text = "high";
            this.radioButtonenablevoltageHighUart.UseVisualStyleBackColor = true;
            this.radioButtonenablevoltageHighUart.CheckedChanged += new System.EventHandler(this.radioButtonenablevoltageHighUart_CheckedChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Arial", 9F);
            this.label8.ForeColor = System.Drawing.Color.White;
            this.label8.Location = new System.Drawing.Point(3, 231);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(90, 15);
            this.label8.TabIndex = 13;
            this.label8.Text = "enable voltage:";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.radioButtonbitinvertNoUart);
            this.panel1.Controls.Add(this.radioButtonbitinvertYesUart);
            this.panel1.Font = new System.Drawing.Font("Arial", 9F);
            this.panel1.Location = new System.Drawing.Point(100, 166);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(124, 26);
            this.panel1.TabIndex = 12;
            // 
            // radioButtonbitinvertNoUart
            // 
            this.radioButtonbitinvertNoUart.AutoSize = true;
            this.radioButtonbitinvertNoUart.Font = new System.Drawing.Font("Arial", 9F);
            this.radioButtonbitinvertNoUart.Location = new System.Drawing.Point(70, 4);
            this.radioButtonbitinvertNoUart.Name = "radioButtonbitinvertNoUart";
            this.radioButtonbitinvertNoUart.Size = new System.Drawing.Size(39, 19);
            this.radioButtonbitinvertNoUart.TabIndex = 1;
            this.radioButtonbitinvertNoUart.TabStop = true;
            this.radioButtonbitinvertNoUart.Text = "no";
            this.radioButtonbitinvertNoUart.UseVisualStyleBackColor = true;
            this.radioButtonbitinvertNoUart.CheckedChanged += new System.EventHandler(this.radioButtonbitinvertNoUart_CheckedChanged);
            // 
            // radioButtonbitinvertYesUart
            // 
            this.radioButtonbitinvertYesUart.AutoSize = true;
            this.radioButtonbitinvertYesUart.Font = new System.Drawing.Font("Arial", 9F);
            this.radioButtonbitinvertYesUart.Location = new System.Drawing.Point(3, 3);
            this.radioButtonbitinvertYesUart.Name = "radioButtonbitinvertYesUart";
            this.radioButtonbitinvertYesUart.Size = new System.Drawing.Size(44, 19);
            this.radioButtonbitinvertYesUart.TabIndex = 0;
            this.radioButtonbitinvertYesUart.TabStop = true;
            this.radioButtonbitinvertYesUart.Text = "yes";
            this.radioButtonbitinvertYesUart.UseVisualStyleBackColor = true;
            this.radioButtonbitinvertYesUart.CheckedChanged += new System.EventHandler(this.radioButtonbitinvertYesUart_CheckedChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(11, 140);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(100, 15);
            this.label7.TabIndex = 11;
            this.label7.Text = "advance options";
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Arial", 9F);
            this.label6.ForeColor = System.Drawing.Color.White;
            this.label6.Location = new System.Drawing.Point(3, 171);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(90, 15);
            this.label6.TabIndex = 9;
            this.label6.Text = "bit invert:";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBoxstopbitsUart
            // 
            this.comboBoxstopbitsUart.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxstopbitsUart.FormattingEnabled = true;
            this.comboBoxstopbitsUart.Items.AddRange(new object[] {
            "One",
            "Two",
            "OnePointFive"});
            this.comboBoxstopbitsUart.Location = new System.Drawing.Point(100, 99);
            this.comboBoxstopbitsUart.Name = "comboBoxstopbitsUart";
            this.comboBoxstopbitsUart.Size = new System.Drawing.Size(102, 23);
            this.comboBoxstopbitsUart.TabIndex = 7;
            this.comboBoxstopbitsUart.SelectedIndexChanged += new System.EventHandler(this.comboBoxstopbitsUart_SelectedIndexChanged);
            // 
            // comboBoxparityUart
            // 
            this.comboBoxparityUart.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxparityUart.FormattingEnabled = true;
            this.comboBoxparityUart.Items.AddRange(new object[] {
            "None",
            "Odd",
            "Even",
            "Mark",
            "Space"});
            this.comboBoxparityUart.Location = new System.Drawing.Point(100, 69);
            this.comboBoxparityUart.Name = "comboBoxparityUart";
            this.comboBoxparityUart.Size = new System.Drawing.Size(78, 23);
            this.comboBoxparityUart.TabIndex = 6;
            this.comboBoxparityUart.SelectedIndexChanged += new System.EventHandler(this.comboBoxparityUart_SelectedIndexChanged);
            // 
            // comboBoxdatabitsUart
            // 
            this.comboBoxdatabitsUart.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxdatabitsUart.FormattingEnabled = true;
            this.comboBoxdatabitsUart.Items.AddRange(new object[] {
            "5",
            "6",
            "7",
            "8",
            "9"});
            this.comboBoxdatabitsUart.Location = new System.Drawing.Point(100, 40);
            this.comboBoxdatabitsUart.Name = "comboBoxdatabitsUart";
            this.comboBoxdatabitsUart.Size = new System.Drawing.Size(78, 23);
            this.comboBoxdatabitsUart.TabIndex = 5;
            this.comboBoxdatabitsUart.SelectedIndexChanged += new System.EventHandler(this.comboBoxdatabitsUart_SelectedIndexChanged);
            // 
            // comboBoxbaudrateUart
            // 
            this.comboBoxbaudrateUart.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxbaudrateUart.FormattingEnabled = true;
            this.comboBoxbaudrateUart.Items.AddRange(new object[] {
            "110",
            "300",
            "600",
            "1200",
            "2400",
            "4800",
            "9600",
            "14400",
            "19200",
            "38400",
            "56000",
            "57600",
            "115200"});
            this.comboBoxbaudrateUart.Location = new System.Drawing.Point(100, 11);
            this.comboBoxbaudrateUart.Name = "comboBoxbaudrateUart";
            this.comboBoxbaudrateUart.Size = new System.Drawing.Size(78, 23);
            this.comboBoxbaudrateUart.TabIndex = 4;
            this.comboBoxbaudrateUart.SelectedIndexChanged += new System.EventHandler(this.comboBoxbaudrateUart_SelectedIndexChanged);
            // 
            // panelI2C0
            // 
            this.panelI2C0.Controls.Add(this.panel4);
            this.panelI2C0.Controls.Add(this.panel6);
            this.panelI2C0.Controls.Add(this.label10);
            this.panelI2C0.Controls.Add(this.label13);
            this.panelI2C0.Controls.Add(this.panel5);
            this.panelI2C0.Controls.Add(this.label12);
            this.panelI2C0.Controls.Add(this.label11);
            this.panelI2C0.Location = new System.Drawing.Point(583, 30);
            this.panelI2C0.Name = "panelI2C0";
            this.panelI2C0.Size = new System.Drawing.Size(243, 150);
            this.panelI2C0.TabIndex = 2;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.radioButtondatabitsinvertNoI2C0);
            this.panel4.Controls.Add(this.radioButtondatabitsinvertYesI2C0);
            this.panel4.Location = new System.Drawing.Point(100, 68);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(124, 26);
            this.panel4.TabIndex = 20;
            // 
            // radioButtondatabitsinvertNoI2C0
            // 
            this.radioButtondatabitsinvertNoI2C0.AutoSize = true;
            this.radioButtondatabitsinvertNoI2C0.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButtondatabitsinvertNoI2C0.Location = new System.Drawing.Point(70, 4);
            this.radioButtondatabitsinvertNoI2C0.Name = "radioButtondatabitsinvertNoI2C0";
            this.radioButtondatabitsinvertNoI2C0.Size = new System.Drawing.Size(39, 19);
            this.radioButtondatabitsinvertNoI2C0.TabIndex = 1;
            this.radioButtondatabitsinvertNoI2C0.TabStop = true;
            this.radioButtondatabitsinvertNoI2C0.Text = "no";
            this.radioButtondatabitsinvertNoI2C0.UseVisualStyleBackColor = true;
            this.radioButtondatabitsinvertNoI2C0.CheckedChanged += new System.EventHandler(this.radioButtondatabitsinvertNoI2C0_CheckedChanged);
            // 
            // radioButtondatabitsinvertYesI2C0
            // 
            this.radioButtondatabitsinvertYesI2C0.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.radioButtondatabitsinvertYesI2C0.AutoSize = true;
            this.radioButtondatabitsinvertYesI2C0.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButtondatabitsinvertYesI2C0.Location = new System.Drawing.Point(3, 3);
            this.radioButtondatabitsinvertYesI2C0.Name = "radioButtondatabitsinvertYesI2C0";
            this.radioButtondatabitsinvertYesI2C0.Size = new System.Drawing.Size(44, 19);
            this.radioButtondatabitsinvertYesI2C0.TabIndex = 0;
            this.radioButtondatabitsinvertYesI2C0.TabStop = true;
            this.radioButtondatabitsinvertYesI2C0.Text = "yes";
            this.radioButtondatabitsinvertYesI2C0.UseVisualStyleBackColor = true;
            this.radioButtondatabitsinvertYesI2C0.CheckedChanged += new System.EventHandler(this.radioButtondatabitsinvertYesI2C0_CheckedChanged);
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.radioButtonbitinvertNoI2C0);
            this.panel6.Controls.Add(this.radioButtonbitinvertYesI2C0);
            this.panel6.Location = new System.Drawing.Point(100, 37);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(124, 26);
            this.panel6.TabIndex = 17;
            // 
            // radioButtonbitinvertNoI2C0
            // 
            this.radioButtonbitinvertNoI2C0.AutoSize = true;
            this.radioButtonbitinvertNoI2C0.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButtonbitinvertNoI2C0.Location = new System.Drawing.Point(70, 4);
            this.radioButtonbitinvertNoI2C0.Name = "radioButtonbitinvertNoI2C0";
            this.radioButtonbitinvertNoI2C0.Size = new System.Drawing.Size(39, 19);
            this.radioButtonbitinvertNoI2C0.TabIndex = 1;
            this.radioButtonbitinvertNoI2C0.TabStop = true;
            this.radioButtonbitinvertNoI2C0.Text = "no";
            this.radioButtonbitinvertNoI2C0.UseVisualStyleBackColor = true;
            this.radioButtonbitinvertNoI2C0.CheckedChanged += new System.EventHandler(this.radioButtonbitinvertNoI2C0_CheckedChanged);
            // 
            // radioButtonbitinvertYesI2C0
            // 
            this.radioButtonbitinvertYesI2C0.AutoSize = true;
            this.radioButtonbitinvertYesI2C0.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButtonbitinvertYesI2C0.Location = new System.Drawing.Point(3, 3);
            this.radioButtonbitinvertYesI2C0.Name = "radioButtonbitinvertYesI2C0";
            this.radioButtonbitinvertYesI2C0.Size = new System.Drawing.Size(44, 19);
            this.radioButtonbitinvertYesI2C0.TabIndex = 0;
            this.radioButtonbitinvertYesI2C0.TabStop = true;
            this.radioButtonbitinvertYesI2C0.Text = "yes";
            this.radioButtonbitinvertYesI2C0.UseVisualStyleBackColor = true;
            this.radioButtonbitinvertYesI2C0.CheckedChanged += new System.EventHandler(this.radioButtonbitinvertYesI2C0_CheckedChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.ForeColor = System.Drawing.Color.White;
            this.label10.Location = new System.Drawing.Point(7, 73);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(86, 15);
            this.label10.TabIndex = 19;
            this.label10.Text = "databits invert:";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.ForeColor = System.Drawing.Color.White;
            this.label13.Location = new System.Drawing.Point(38, 42);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(55, 15);
            this.label13.TabIndex = 15;
            this.label13.Text = "bit invert:";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.radioButtonenablevoltageLowI2C0);
            this.panel5.Controls.Add(this.radioButtonenablevoltageHighI2C0);
            this.panel5.ForeColor = System.Drawing.SystemColors.ButtonShadow;
            this.panel5.Location = new System.Drawing.Point(100, 100);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(124, 26);
            this.panel5.TabIndex = 21;
            this.panel5.Visible = false;
            // 
            // radioButtonenablevoltageLowI2C0
            // 
            this.radioButtonenablevoltageLowI2C0.AutoSize = true;
            this.radioButtonenablevoltageLowI2C0.Font = new System.Drawing.Font("Arial", 9F);
            this.radioButtonenablevoltageLowI2C0.ForeColor = System.Drawing.Color.White;
            this.radioButtonenablevoltageLowI2C0.Location = new System.Drawing.Point(70, 4);
            this.radioButtonenablevoltageLowI2C0.Name = "radioButtonenablevoltageLowI2C0";
            this.radioButtonenablevoltageLowI2C0.Size = new System.Drawing.Size(44, 19);
            this.radioButtonenablevoltageLowI2C0.TabIndex = 1;
            this.radioButtonenablevoltageLowI2C0.TabStop = true;
            this.radioButtonenablevoltageLowI2C0.Text = "low";
            this.radioButtonenablevoltageLowI2C0.UseVisualStyleBackColor = true;
            this.radioButtonenablevoltageLowI2C0.CheckedChanged += new System.EventHandler(this.radioButtonenablevoltageLowI2C0_CheckedChanged);
            // 
            // radioButtonenablevoltageHighI2C0
            // 
            this.radioButtonenablevoltageHighI2C0.AutoSize = true;
            this.radioButtonenablevoltageHighI2C0.Font = new System.Drawing.Font("Arial", 9F);
            this.radioButtonenablevoltageHighI2C0.ForeColor = System.Drawing.Color.White;
            this.radioButtonenablevoltageHighI2C0.Location = new System.Drawing.Point(3, 3);
            this.radioButtonenablevoltageHighI2C0.Name = "radioButtonenablevoltageHighI2C0";
            this.radioButtonenablevoltageHighI2C0.Size = new System.Drawing.Size(49, 19);
            this.radioButtonenablevoltageHighI2C0.TabIndex = 0;
            this.radioButtonenablevoltageHighI2C0.TabStop = true;
            this.radioButtonenablevoltageHighI2C0.Text = "high";
            this.radioButtonenablevoltageHighI2C0.UseVisualStyleBackColor = true;
            this.radioButtonenablevoltageHighI2C0.CheckedChanged += new System.EventHandler(this.radioButtonenablevoltageHighI2C0_CheckedChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(11, 11);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(100, 15);
            this.label12.TabIndex = 16;
            this.label12.Text = "advance options";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Arial", 9F);
            this.label11.ForeColor = System.Drawing.Color.White;
            this.label11.Location = new System.Drawing.Point(1, 105);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(90, 15);
            this.label11.TabIndex = 18;
            this.label11.Text = "enable voltage:";
            this.label11.Visible = false;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.ForeColor = System.Drawing.Color.Red;
            this.label14.Location = new System.Drawing.Point(589, 5);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(29, 19);
            this.label14.TabIndex = 4;
            this.label14.Text = "IIC";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.ForeColor = System.Drawing.Color.Red;
            this.label15.Location = new System.Drawing.Point(449, 119);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(54, 19);
            this.label15.TabIndex = 5;
            this.label15.Text = "UART";
            // 
            // panel8
            // 
            this.panel8.BackColor = System.Drawing.Color.Transparent;
            this.panel8.Controls.Add(this.radioButDecodeOff);
            this.panel8.Controls.Add(this.radioButDecodeOn);
            this.panel8.Location = new System.Drawing.Point(32, 13);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(280, 34);
            this.panel8.TabIndex = 6;
            // 
            // radioButDecodeOff
            // 
            this.radioButDecodeOff.AutoSize = true;
            this.radioButDecodeOff.Location = new System.Drawing.Point(84, 7);
            this.radioButDecodeOff.Name = "radioButDecodeOff";
            this.radioButDecodeOff.Size = new System.Drawing.Size(48, 19);
            this.radioButDecodeOff.TabIndex = 1;
            this.radioButDecodeOff.TabStop = true;
            this.radioButDecodeOff.Text = "OFF";
            this.radioButDecodeOff.UseVisualStyleBackColor = true;
            this.radioButDecodeOff.CheckedChanged += new System.EventHandler(this.radioButDecodeOff_CheckedChanged);
            // 
            // radioButDecodeOn
            // 
            this.radioButDecodeOn.AutoSize = true;
            this.radioButDecodeOn.Location = new System.Drawing.Point(21, 7);
            this.radioButDecodeOn.Name = "radioButDecodeOn";
            this.radioButDecodeOn.Size = new System.Drawing.Size(43, 19);
            this.radioButDecodeOn.TabIndex = 0;
            this.radioButDecodeOn.TabStop = true;
            this.radioButDecodeOn.Text = "ON";
            this.radioButDecodeOn.UseVisualStyleBackColor = true;
            this.radioButDecodeOn.CheckedChanged += new System.EventHandler(this.radioButDecodeOn_CheckedChanged);
            // 
            // comboBoxDecodeType
            // 
            this.comboBoxDecodeType.BackColor = System.Drawing.Color.White;
            this.comboBoxDecodeType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDecodeType.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxDecodeType.FormattingEnabled = true;
            this.comboBoxDecodeType.Items.AddRange(new object[] {
            "UART",
            "I²C",
            "CAN"});
            this.comboBoxDecodeType.Location = new System.Drawing.Point(53, 53);
            this.comboBoxDecodeType.Name = "comboBoxDecodeType";
            this.comboBoxDecodeType.Size = new System.Drawing.Size(122, 23);
            this.comboBoxDecodeType.TabIndex = 111;
            this.comboBoxDecodeType.TabStop = false;
            this.comboBoxDecodeType.SelectedIndexChanged += new System.EventHandler(this.comboBoxDecodeType_SelectedIndexChanged);
            // 
            // panel
            // 
            this.panel.BackColor = System.Drawing.SystemColors.Control;
            this.panel.Location = new System.Drawing.Point(0, 94);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(417, 10);
            this.panel.TabIndex = 114;
            // 
            // panelCAN
            // 
            this.panelCAN.Controls.Add(this.checkBoxCANPenaltyzone);
            this.panelCAN.Controls.Add(this.panelDifferentialCAN);
            this.panelCAN.Controls.Add(this.panelSingleLineCAN);
            this.panelCAN.Controls.Add(this.checkBoxDataTypeCAN5);
            this.panelCAN.Controls.Add(this.radioButtonDifferentialCAN);
            this.panelCAN.Controls.Add(this.radioButtonSingleLineCAN);
            this.panelCAN.Controls.Add(this.checkBoxDataTypeCAN4);
            this.panelCAN.Controls.Add(this.checkBoxDataTypeCAN1);
            this.panelCAN.Controls.Add(this.checkBoxDataTypeCAN2);
            this.panelCAN.Controls.Add(this.checkBoxDataTypeCAN3);
            this.panelCAN.Location = new System.Drawing.Point(479, 213);
            this.panelCAN.Name = "panelCAN";
            this.panelCAN.Size = new System.Drawing.Size(345, 449);
            this.panelCAN.TabIndex = 118;
            // 
            // checkBoxCANPenaltyzone
            // 
            this.checkBoxCANPenaltyzone.AutoSize = true;
            this.checkBoxCANPenaltyzone.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxCANPenaltyzone.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(51)))), ((int)(((byte)(125)))));
            this.checkBoxCANPenaltyzone.Location = new System.Drawing.Point(20, 403);
            this.checkBoxCANPenaltyzone.Name = "checkBoxCANPenaltyzone";
            this.checkBoxCANPenaltyzone.Size = new System.Drawing.Size(141, 19);
            this.checkBoxCANPenaltyzone.TabIndex = 22;
            this.checkBoxCANPenaltyzone.Text = "禁止ID高7位都为隐性";
            this.checkBoxCANPenaltyzone.UseVisualStyleBackColor = true;
            this.checkBoxCANPenaltyzone.CheckedChanged += new System.EventHandler(this.checkBoxCANPenaltyzone_CheckedChanged);
            // 
            // panelDifferentialCAN
            // 
            this.panelDifferentialCAN.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelDifferentialCAN.Controls.Add(this.radioButtonpanelDifferentialCANAuto);
            this.panelDifferentialCAN.Controls.Add(this.radioButtonpanelDifferentialCAN_HL);
            this.panelDifferentialCAN.Controls.Add(this.radioButtonpanelDifferentialCAN_LH);
            this.panelDifferentialCAN.Location = new System.Drawing.Point(41, 148);
            this.panelDifferentialCAN.Name = "panelDifferentialCAN";
            this.panelDifferentialCAN.Size = new System.Drawing.Size(272, 117);
            this.panelDifferentialCAN.TabIndex = 21;
            // 
            // radioButtonpanelDifferentialCANAuto
            // 
            this.radioButtonpanelDifferentialCANAuto.AutoSize = true;
            this.radioButtonpanelDifferentialCANAuto.Location = new System.Drawing.Point(18, 18);
            this.radioButtonpanelDifferentialCANAuto.Name = "radioButtonpanelDifferentialCANAuto";
            this.radioButtonpanelDifferentialCANAuto.Size = new System.Drawing.Size(49, 19);
            this.radioButtonpanelDifferentialCANAuto.TabIndex = 22;
            this.radioButtonpanelDifferentialCANAuto.TabStop = true;
            this.radioButtonpanelDifferentialCANAuto.Text = "Auto";
            this.radioButtonpanelDifferentialCANAuto.UseVisualStyleBackColor = true;
            this.radioButtonpanelDifferentialCANAuto.CheckedChanged += new System.EventHandler(this.radioButtonpanelDifferentialCANAuto_CheckedChanged);
            // 
            // radioButtonpanelDifferentialCAN_HL
            // 
            this.radioButtonpanelDifferentialCAN_HL.AutoSize = true;
            this.radioButtonpanelDifferentialCAN_HL.Location = new System.Drawing.Point(18, 49);
            this.radioButtonpanelDifferentialCAN_HL.Name = "radioButtonpanelDifferentialCAN_HL";
            this.radioButtonpanelDifferentialCAN_HL.Size = new System.Drawing.Size(181, 19);
            this.radioButtonpanelDifferentialCAN_HL.TabIndex = 17;
            this.radioButtonpanelDifferentialCAN_HL.TabStop = true;
            this.radioButtonpanelDifferentialCAN_HL.Text = "chA - CAN_H     chB - CAN_L";
            this.radioButtonpanelDifferentialCAN_HL.UseVisualStyleBackColor = true;
            this.radioButtonpanelDifferentialCAN_HL.CheckedChanged += new System.EventHandler(this.radioButtonpanelDifferentialCAN_HL_CheckedChanged);
            // 
            // radioButtonpanelDifferentialCAN_LH
            // 
            this.radioButtonpanelDifferentialCAN_LH.AutoSize = true;
            this.radioButtonpanelDifferentialCAN_LH.Location = new System.Drawing.Point(18, 80);
            this.radioButtonpanelDifferentialCAN_LH.Name = "radioButtonpanelDifferentialCAN_LH";
            this.radioButtonpanelDifferentialCAN_LH.Size = new System.Drawing.Size(181, 19);
            this.radioButtonpanelDifferentialCAN_LH.TabIndex = 18;
            this.radioButtonpanelDifferentialCAN_LH.TabStop = true;
            this.radioButtonpanelDifferentialCAN_LH.Text = "chA - CAN_L     chB - CAN_H";
            this.radioButtonpanelDifferentialCAN_LH.UseVisualStyleBackColor = true;
            this.radioButtonpanelDifferentialCAN_LH.CheckedChanged += new System.EventHandler(this.radioButtonpanelDifferentialCAN_LH_CheckedChanged);
            // 
            // panelSingleLineCAN
            // 
            this.panelSingleLineCAN.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelSingleLineCAN.Controls.Add(this.radioButtonSingleLineCAN_L);
            this.panelSingleLineCAN.Controls.Add(this.radioButtonSingleLineCAN_H);
            this.panelSingleLineCAN.Controls.Add(this.radioButtonSingleLineCANAuto);
            this.panelSingleLineCAN.Location = new System.Drawing.Point(41, 41);
            this.panelSingleLineCAN.Name = "panelSingleLineCAN";
            this.panelSingleLineCAN.Size = new System.Drawing.Size(272, 53);
            this.panelSingleLineCAN.TabIndex = 20;
            // 
            // radioButtonSingleLineCAN_L
            // 
            this.radioButtonSingleLineCAN_L.AutoSize = true;
            this.radioButtonSingleLineCAN_L.Location = new System.Drawing.Point(184, 14);
            this.radioButtonSingleLineCAN_L.Name = "radioButtonSingleLineCAN_L";
            this.radioButtonSingleLineCAN_L.Size = new System.Drawing.Size(64, 19);
            this.radioButtonSingleLineCAN_L.TabIndex = 21;
            this.radioButtonSingleLineCAN_L.TabStop = true;
            this.radioButtonSingleLineCAN_L.Text = "CAN_L";
            this.radioButtonSingleLineCAN_L.UseVisualStyleBackColor = true;
            this.radioButtonSingleLineCAN_L.CheckedChanged += new System.EventHandler(this.radioButtonSingleLineCAN_L_CheckedChanged);
            // 
            // radioButtonSingleLineCAN_H
            // 
            this.radioButtonSingleLineCAN_H.AutoSize = true;
            this.radioButtonSingleLineCAN_H.Location = new System.Drawing.Point(92, 14);
            this.radioButtonSingleLineCAN_H.Name = "radioButtonSingleLineCAN_H";
            this.radioButtonSingleLineCAN_H.Size = new System.Drawing.Size(66, 19);
            this.radioButtonSingleLineCAN_H.TabIndex = 20;
            this.radioButtonSingleLineCAN_H.TabStop = true;
            this.radioButtonSingleLineCAN_H.Text = "CAN_H";
            this.radioButtonSingleLineCAN_H.UseVisualStyleBackColor = true;
            this.radioButtonSingleLineCAN_H.CheckedChanged += new System.EventHandler(this.radioButtonSingleLineCAN_H_CheckedChanged);
            // 
            // radioButtonSingleLineCANAuto
            // 
            this.radioButtonSingleLineCANAuto.AutoSize = true;
            this.radioButtonSingleLineCANAuto.Location = new System.Drawing.Point(17, 14);
            this.radioButtonSingleLineCANAuto.Name = "radioButtonSingleLineCANAuto";
            this.radioButtonSingleLineCANAuto.Size = new System.Drawing.Size(49, 19);
            this.radioButtonSingleLineCANAuto.TabIndex = 19;
            this.radioButtonSingleLineCANAuto.TabStop = true;
            this.radioButtonSingleLineCANAuto.Text = "Auto";
            this.radioButtonSingleLineCANAuto.UseVisualStyleBackColor = true;
            this.radioButtonSingleLineCANAuto.CheckedChanged += new System.EventHandler(this.radioButtonSingleLineCANAuto_CheckedChanged);
            // 
            // checkBoxDataTypeCAN5
            // 
            this.checkBoxDataTypeCAN5.AutoSize = true;
            this.checkBoxDataTypeCAN5.Enabled = false;
            this.checkBoxDataTypeCAN5.Location = new System.Drawing.Point(20, 362);
            this.checkBoxDataTypeCAN5.Name = "checkBoxDataTypeCAN5";
            this.checkBoxDataTypeCAN5.Size = new System.Drawing.Size(72, 19);
            this.checkBoxDataTypeCAN5.TabIndex = 6;
            this.checkBoxDataTypeCAN5.Text = "5.帧间隔";
            this.checkBoxDataTypeCAN5.UseVisualStyleBackColor = true;
            this.checkBoxDataTypeCAN5.CheckedChanged += new System.EventHandler(this.checkBoxDataTypeCAN5_CheckedChanged);
            // 
            // radioButtonDifferentialCAN
            // 
            this.radioButtonDifferentialCAN.AutoSize = true;
            this.radioButtonDifferentialCAN.Checked = true;
            this.radioButtonDifferentialCAN.Location = new System.Drawing.Point(20, 121);
            this.radioButtonDifferentialCAN.Name = "radioButtonDifferentialCAN";
            this.radioButtonDifferentialCAN.Size = new System.Drawing.Size(86, 19);
            this.radioButtonDifferentialCAN.TabIndex = 1;
            this.radioButtonDifferentialCAN.TabStop = true;
            this.radioButtonDifferentialCAN.Text = "差分线CAN";
            this.radioButtonDifferentialCAN.UseVisualStyleBackColor = true;
            this.radioButtonDifferentialCAN.CheckedChanged += new System.EventHandler(this.radioButtonDifferentialCAN_CheckedChanged);
            // 
            // radioButtonSingleLineCAN
            // 
            this.radioButtonSingleLineCAN.AutoSize = true;
            this.radioButtonSingleLineCAN.Location = new System.Drawing.Point(20, 15);
            this.radioButtonSingleLineCAN.Name = "radioButtonSingleLineCAN";
            this.radioButtonSingleLineCAN.Size = new System.Drawing.Size(74, 19);
            this.radioButtonSingleLineCAN.TabIndex = 0;
            this.radioButtonSingleLineCAN.Text = "单线CAN";
            this.radioButtonSingleLineCAN.UseVisualStyleBackColor = true;
            this.radioButtonSingleLineCAN.CheckedChanged += new System.EventHandler(this.radioButtonSingleLineCAN_CheckedChanged);
            // 
            // checkBoxDataTypeCAN4
            // 
            this.checkBoxDataTypeCAN4.AutoSize = true;
            this.checkBoxDataTypeCAN4.Enabled = false;
            this.checkBoxDataTypeCAN4.Location = new System.Drawing.Point(147, 330);
            this.checkBoxDataTypeCAN4.Name = "checkBoxDataTypeCAN4";
            this.checkBoxDataTypeCAN4.Size = new System.Drawing.Size(72, 19);
            this.checkBoxDataTypeCAN4.TabIndex = 5;
            this.checkBoxDataTypeCAN4.Text = "4.过载帧";
            this.checkBoxDataTypeCAN4.UseVisualStyleBackColor = true;
            this.checkBoxDataTypeCAN4.CheckedChanged += new System.EventHandler(this.checkBoxDataTypeCAN4_CheckedChanged);
            // 
            // checkBoxDataTypeCAN1
            // 
            this.checkBoxDataTypeCAN1.AutoSize = true;
            this.checkBoxDataTypeCAN1.Checked = true;
            this.checkBoxDataTypeCAN1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxDataTypeCAN1.Location = new System.Drawing.Point(20, 298);
            this.checkBoxDataTypeCAN1.Name = "checkBoxDataTypeCAN1";
            this.checkBoxDataTypeCAN1.Size = new System.Drawing.Size(72, 19);
            this.checkBoxDataTypeCAN1.TabIndex = 2;
            this.checkBoxDataTypeCAN1.Text = "1.数据帧";
            this.checkBoxDataTypeCAN1.UseVisualStyleBackColor = true;
            this.checkBoxDataTypeCAN1.CheckedChanged += new System.EventHandler(this.checkBoxDataTypeCAN1_CheckedChanged);
            // 
            // checkBoxDataTypeCAN2
            // 
            this.checkBoxDataTypeCAN2.AutoSize = true;
            this.checkBoxDataTypeCAN2.Location = new System.Drawing.Point(147, 298);
            this.checkBoxDataTypeCAN2.Name = "checkBoxDataTypeCAN2";
            this.checkBoxDataTypeCAN2.Size = new System.Drawing.Size(72, 19);
            this.checkBoxDataTypeCAN2.TabIndex = 3;
            this.checkBoxDataTypeCAN2.Text = "2.遥控帧";
            this.checkBoxDataTypeCAN2.UseVisualStyleBackColor = true;
            this.checkBoxDataTypeCAN2.CheckedChanged += new System.EventHandler(this.checkBoxDataTypeCAN2_CheckedChanged);
            // 
            // checkBoxDataTypeCAN3
            // 
            this.checkBoxDataTypeCAN3.AutoSize = true;
            this.checkBoxDataTypeCAN3.Enabled = false;
            this.checkBoxDataTypeCAN3.Location = new System.Drawing.Point(20, 330);
            this.checkBoxDataTypeCAN3.Name = "checkBoxDataTypeCAN3";
            this.checkBoxDataTypeCAN3.Size = new System.Drawing.Size(72, 19);
            this.checkBoxDataTypeCAN3.TabIndex = 4;
            this.checkBoxDataTypeCAN3.Text = "3.错误帧";
            this.checkBoxDataTypeCAN3.UseVisualStyleBackColor = true;
            this.checkBoxDataTypeCAN3.CheckedChanged += new System.EventHandler(this.checkBoxDataTypeCAN3_CheckedChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.Color.Red;
            this.label5.Location = new System.Drawing.Point(475, 182);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(44, 19);
            this.label5.TabIndex = 117;
            this.label5.Text = "CAN";
            // 
            // decodeControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.Controls.Add(this.panelCAN);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.comboBoxDecodeType);
            this.Controls.Add(this.panelUART);
            this.Controls.Add(this.panel8);
            this.Controls.Add(this.panel);
            this.Controls.Add(this.panelI2C0);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.label14);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.White;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "decodeControl";
            this.Size = new System.Drawing.Size(1076, 697);
            this.panelUART.ResumeLayout(false);
            this.panelUART.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panelI2C0.ResumeLayout(false);
            this.panelI2C0.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.panelCAN.ResumeLayout(false);
            this.panelCAN.PerformLayout();
            this.panelDifferentialCAN.ResumeLayout(false);
            this.panelDifferentialCAN.PerformLayout();
            this.panelSingleLineCAN.ResumeLayout(false);
            this.panelSingleLineCAN.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panelUART;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.RadioButton radioButtondatabitsinvertNoUart;
        private System.Windows.Forms.RadioButton radioButtondatabitsinvertYesUart;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.RadioButton radioButtonenablevoltageLowUart;
        private System.Windows.Forms.RadioButton radioButtonenablevoltageHighUart;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton radioButtonbitinvertNoUart;
        private System.Windows.Forms.RadioButton radioButtonbitinvertYesUart;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox comboBoxstopbitsUart;
        private System.Windows.Forms.ComboBox comboBoxparityUart;
        private System.Windows.Forms.ComboBox comboBoxdatabitsUart;
        private System.Windows.Forms.ComboBox comboBoxbaudrateUart;
        private System.Windows.Forms.Panel panelI2C0;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.RadioButton radioButtondatabitsinvertNoI2C0;
        private System.Windows.Forms.RadioButton radioButtondatabitsinvertYesI2C0;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.RadioButton radioButtonbitinvertNoI2C0;
        private System.Windows.Forms.RadioButton radioButtonbitinvertYesI2C0;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.RadioButton radioButtonenablevoltageLowI2C0;
        private System.Windows.Forms.RadioButton radioButtonenablevoltageHighI2C0;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.RadioButton radioButDecodeOn;
        private System.Windows.Forms.RadioButton radioButDecodeOff;
        private System.Windows.Forms.ComboBox comboBoxDecodeType;
        private System.Windows.Forms.Panel panel;
        private System.Windows.Forms.Panel panelCAN;
        private System.Windows.Forms.CheckBox checkBoxCANPenaltyzone;
        private System.Windows.Forms.Panel panelDifferentialCAN;
        private System.Windows.Forms.RadioButton radioButtonpanelDifferentialCANAuto;
        private System.Windows.Forms.RadioButton radioButtonpanelDifferentialCAN_HL;
        private System.Windows.Forms.RadioButton radioButtonpanelDifferentialCAN_LH;
        private System.Windows.Forms.Panel panelSingleLineCAN;
        private System.Windows.Forms.RadioButton radioButtonSingleLineCAN_L;
        private System.Windows.Forms.RadioButton radioButtonSingleLineCAN_H;
        private System.Windows.Forms.RadioButton radioButtonSingleLineCANAuto;
        private System.Windows.Forms.CheckBox checkBoxDataTypeCAN5;
        private System.Windows.Forms.RadioButton radioButtonDifferentialCAN;
        private System.Windows.Forms.RadioButton radioButtonSingleLineCAN;
        private System.Windows.Forms.CheckBox checkBoxDataTypeCAN4;
        private System.Windows.Forms.CheckBox checkBoxDataTypeCAN1;
        private System.Windows.Forms.CheckBox checkBoxDataTypeCAN2;
        private System.Windows.Forms.CheckBox checkBoxDataTypeCAN3;
        private System.Windows.Forms.Label label5;
    }
}
