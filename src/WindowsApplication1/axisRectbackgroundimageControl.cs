/*
 * Lets the user switch, load, move, zoom, fade and gray a background image that the main form's
 * graph view draws, and save a capture of that view as an image file. Every handler forwards to
 * c.GraphView, so setParentForm must be given a Form1 before any control event runs. The on/off
 * radio pair gates panelXY: on shows the image, enables the panel and resets sliders and view
 * settings through InitUIData, while off hides the image and disables the panel. Slider handlers
 * turn track positions into the numbers the view takes: an inverted vertical offset, an alpha byte
 * and zoom factors from 0 to 2.
 */
using System;  
using System.ComponentModel;  
using System.Drawing;  
using System.Windows.Forms;  

namespace WindowsApplication1
{
    public class axisRectbackgroundimageControl : System.Windows.Forms.UserControl  
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.RadioButton rButOFF;
        private System.Windows.Forms.RadioButton rButON;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button butBrowse;
        private System.Windows.Forms.TextBox txtBoxBrowse;
        private System.Windows.Forms.Button butUp;
        private System.Windows.Forms.Button butDown;
        private System.Windows.Forms.Button butLeft;
        private System.Windows.Forms.Button butRight;
        private System.Windows.Forms.TrackBar trackBarUDpixel;
        private System.Windows.Forms.TrackBar trackBarLRpixel;
        private System.Windows.Forms.Button butReset;
        private System.Windows.Forms.Button butXreset;
        private System.Windows.Forms.Button butYreset;
        private System.Windows.Forms.Button butXadd;
        private System.Windows.Forms.Button butXsub;
        private System.Windows.Forms.Button butYsub;
        private System.Windows.Forms.Button butYadd;
        private System.Windows.Forms.GroupBox groupBoxImagezoomlevel;
        private System.Windows.Forms.TrackBar trackBarYZoom;
        private System.Windows.Forms.TrackBar trackBarXZoom;
        private System.Windows.Forms.Label labYZoom;
        private System.Windows.Forms.Label labXZoom;
        private System.Windows.Forms.Label labLRpixel;
        private System.Windows.Forms.Label labUDpixel;
        private System.Windows.Forms.Button butScreenshot;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label labelAlpha;
        private System.Windows.Forms.TrackBar trackBarTransparency;
        private System.Windows.Forms.CheckBox ckBoxGray;
        private System.Windows.Forms.Label labTransparency;
        private System.Windows.Forms.Panel panelXY;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Designer-owned components are released only on an explicit Dispose (disposing true);
            // base disposal runs in both cases.
            if( disposing )
            {
                if( components != null )
                    components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region 组件设计器生成的代码
        /// <summary> 
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            rButOFF = new System.Windows.Forms.RadioButton();
            rButON = new System.Windows.Forms.RadioButton();
            panel1 = new System.Windows.Forms.Panel();
            panel2 = new System.Windows.Forms.Panel();
            butBrowse = new System.Windows.Forms.Button();
            txtBoxBrowse = new System.Windows.Forms.TextBox();
            butUp = new System.Windows.Forms.Button();
            butDown = new System.Windows.Forms.Button();
            butLeft = new System.Windows.Forms.Button();
            butRight = new System.Windows.Forms.Button();
            trackBarUDpixel = new System.Windows.Forms.TrackBar();
            trackBarLRpixel = new System.Windows.Forms.TrackBar();
            butReset = new System.Windows.Forms.Button();
            butXreset = new System.Windows.Forms.Button();
            butYreset = new System.Windows.Forms.Button();
            butXadd = new System.Windows.Forms.Button();
            butXsub = new System.Windows.Forms.Button();
            butYsub = new System.Windows.Forms.Button();
            butYadd = new System.Windows.Forms.Button();
            groupBoxImagezoomlevel = new System.Windows.Forms.GroupBox();
            labYZoom = new System.Windows.Forms.Label();
            labXZoom = new System.Windows.Forms.Label();
            trackBarYZoom = new System.Windows.Forms.TrackBar();
            trackBarXZoom = new System.Windows.Forms.TrackBar();
            labLRpixel = new System.Windows.Forms.Label();
            labUDpixel = new System.Windows.Forms.Label();
            butScreenshot = new System.Windows.Forms.Button();
            label3 = new System.Windows.Forms.Label();
            labelAlpha = new System.Windows.Forms.Label();
            trackBarTransparency = new System.Windows.Forms.TrackBar();
            ckBoxGray = new System.Windows.Forms.CheckBox();
            labTransparency = new System.Windows.Forms.Label();
            panelXY = new System.Windows.Forms.Panel();
            panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(trackBarUDpixel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(trackBarLRpixel)).BeginInit();
            groupBoxImagezoomlevel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(trackBarYZoom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(trackBarXZoom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(trackBarTransparency)).BeginInit();
            panelXY.SuspendLayout();
            SuspendLayout();
            // 
            // rButOFF
            // 
            rButOFF.AutoSize = true;
            rButOFF.Checked = true;
            rButOFF.Location = new System.Drawing.Point(84, 7);
            rButOFF.Name = "rButOFF";
            rButOFF.Size = new System.Drawing.Size(37, 19);
            rButOFF.TabIndex = 1;
            rButOFF.TabStop = true;
            rButOFF.Text = "关";
            rButOFF.UseVisualStyleBackColor = true;
            rButOFF.CheckedChanged += new System.EventHandler(rButOFF_CheckedChanged);
            // 
            // rButON
            // 
            rButON.AutoSize = true;
            rButON.Location = new System.Drawing.Point(21, 7);
            rButON.Name = "rButON";
            rButON.Size = new System.Drawing.Size(37, 19);
            rButON.TabIndex = 0;
            rButON.Text = "开";
            rButON.UseVisualStyleBackColor = true;
            rButON.CheckedChanged += new System.EventHandler(rButON_CheckedChanged);
            // 
            // panel1
            // 
            panel1.BackColor = System.Drawing.Color.Transparent;
            panel1.Controls.Add(rButOFF);
            panel1.Controls.Add(rButON);
            panel1.Location = new System.Drawing.Point(32, 13);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(201, 34);
            panel1.TabIndex = 7;
            // 
            // panel2
            // 
            panel2.BackColor = System.Drawing.SystemColors.Control;
            panel2.Location = new System.Drawing.Point(0, 94);
            panel2.Name = "panel2";
            panel2.Size = new System.Drawing.Size(417, 10);
            panel2.TabIndex = 115;
            // 
            // butBrowse
            // 
            butBrowse.BackColor = System.Drawing.SystemColors.Control;
            butBrowse.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            butBrowse.ForeColor = System.Drawing.SystemColors.ControlText;
            butBrowse.Location = new System.Drawing.Point(237, 53);
            butBrowse.Name = "butBrowse";
            butBrowse.Size = new System.Drawing.Size(75, 23);
            butBrowse.TabIndex = 116;
            butBrowse.Text = "浏览...";
            butBrowse.UseVisualStyleBackColor = false;
            butBrowse.Click += new System.EventHandler(butBrowse_Click);
            // 
            // txtBoxBrowse
            // 
            txtBoxBrowse.Location = new System.Drawing.Point(32, 54);
            txtBoxBrowse.Name = "txtBoxBrowse";
            txtBoxBrowse.Size = new System.Drawing.Size(199, 21);
            txtBoxBrowse.TabIndex = 117;
            // 
            // butUp
            // 
            butUp.BackColor = System.Drawing.SystemColors.Control;
            butUp.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            butUp.ForeColor = System.Drawing.Color.Black;
            butUp.Location = new System.Drawing.Point(52, 3);
            butUp.Name = "butUp";
            butUp.Size = new System.Drawing.Size(45, 32);
            butUp.TabIndex = 118;
            butUp.Text = "上";
            butUp.UseVisualStyleBackColor = false;
            butUp.Click += new System.EventHandler(butUp_Click);
            // 
            // butDown
            // 
            butDown.BackColor = System.Drawing.SystemColors.Control;
            butDown.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            butDown.ForeColor = System.Drawing.Color.Black;
            butDown.Location = new System.Drawing.Point(54, 80);
            butDown.Name = "butDown";
            butDown.Size = new System.Drawing.Size(45, 32);
            butDown.TabIndex = 119;
            butDown.Text = "下";
            butDown.UseVisualStyleBackColor = false;
            butDown.Click += new System.EventHandler(butDown_Click);
            // 
            // butLeft
            // 
            butLeft.BackColor = System.Drawing.SystemColors.Control;
            butLeft.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            butLeft.ForeColor = System.Drawing.Color.Black;
            butLeft.Location = new System.Drawing.Point(2, 41);
            butLeft.Name = "butLeft";
            butLeft.Size = new System.Drawing.Size(45, 32);
            butLeft.TabIndex = 120;
            butLeft.Text = "<左";
            butLeft.UseVisualStyleBackColor = false;
            butLeft.Click += new System.EventHandler(butLeft_Click);
            // 
            // butRight
            // 
            butRight.BackColor = System.Drawing.SystemColors.Control;
            butRight.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            butRight.ForeColor = System.Drawing.Color.Black;
            butRight.Location = new System.Drawing.Point(104, 41);
            butRight.Name = "butRight";
            butRight.Size = new System.Drawing.Size(45, 32);
            butRight.TabIndex = 121;
            butRight.Text = "右>";
            butRight.UseVisualStyleBackColor = false;
            butRight.Click += new System.EventHandler(butRight_Click);
            // 
            // trackBarUDpixel
            // 
            trackBarUDpixel.Location = new System.Drawing.Point(52, 117);
            trackBarUDpixel.Maximum = 100;
            trackBarUDpixel.Name = "trackBarUDpixel";
            trackBarUDpixel.Orientation = System.Windows.Forms.Orientation.Vertical;
            trackBarUDpixel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            trackBarUDpixel.Size = new System.Drawing.Size(45, 243);
            trackBarUDpixel.TabIndex = 122;
            trackBarUDpixel.Value = 100;
            trackBarUDpixel.Scroll += new System.EventHandler(trackBarUDpixel_Scroll);
            // 
            // trackBarLRpixel
            // 
            trackBarLRpixel.LargeChange = 1;
            trackBarLRpixel.Location = new System.Drawing.Point(154, 44);
            trackBarLRpixel.Maximum = 100;
            trackBarLRpixel.Name = "trackBarLRpixel";
            trackBarLRpixel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            trackBarLRpixel.Size = new System.Drawing.Size(237, 45);
            trackBarLRpixel.TabIndex = 123;
            trackBarLRpixel.Scroll += new System.EventHandler(trackBarLRpixel_Scroll);
            // 
            // butReset
            // 
            butReset.BackColor = System.Drawing.SystemColors.Control;
            butReset.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            butReset.ForeColor = System.Drawing.Color.Black;
            butReset.Location = new System.Drawing.Point(53, 41);
            butReset.Name = "butReset";
            butReset.Size = new System.Drawing.Size(45, 32);
            butReset.TabIndex = 124;
            butReset.Text = "还原";
            butReset.UseVisualStyleBackColor = false;
            butReset.Click += new System.EventHandler(butReset_Click);
            // 
            // butXreset
            // 
            butXreset.BackColor = System.Drawing.SystemColors.Control;
            butXreset.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            butXreset.ForeColor = System.Drawing.Color.Black;
            butXreset.Location = new System.Drawing.Point(23, 232);
            butXreset.Name = "butXreset";
            butXreset.Size = new System.Drawing.Size(86, 32);
            butXreset.TabIndex = 125;
            butXreset.Text = "X像素还原";
            butXreset.UseVisualStyleBackColor = false;
            butXreset.Click += new System.EventHandler(butXreset_Click);
            // 
            // butYreset
            // 
            butYreset.BackColor = System.Drawing.SystemColors.Control;
            butYreset.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            butYreset.ForeColor = System.Drawing.Color.Black;
            butYreset.Location = new System.Drawing.Point(145, 232);
            butYreset.Name = "butYreset";
            butYreset.Size = new System.Drawing.Size(86, 32);
            butYreset.TabIndex = 126;
            butYreset.Text = "Y像素还原";
            butYreset.UseVisualStyleBackColor = false;
            butYreset.Click += new System.EventHandler(butYreset_Click);
            // 
            // butXadd
            // 
            butXadd.BackColor = System.Drawing.SystemColors.Control;
            butXadd.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            butXadd.ForeColor = System.Drawing.Color.Black;
            butXadd.Location = new System.Drawing.Point(23, 20);
            butXadd.Name = "butXadd";
            butXadd.Size = new System.Drawing.Size(32, 32);
            butXadd.TabIndex = 127;
            butXadd.Text = "+";
            butXadd.UseVisualStyleBackColor = false;
            butXadd.Click += new System.EventHandler(butXadd_Click);
            // 
            // butXsub
            // 
            butXsub.BackColor = System.Drawing.SystemColors.Control;
            butXsub.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            butXsub.ForeColor = System.Drawing.Color.Black;
            butXsub.Location = new System.Drawing.Point(63, 20);
            butXsub.Name = "butXsub";
            butXsub.Size = new System.Drawing.Size(32, 32);
            butXsub.TabIndex = 128;
            butXsub.Text = "-";
            butXsub.UseVisualStyleBackColor = false;
            butXsub.Click += new System.EventHandler(butXsub_Click);
            // 
            // butYsub
            // 
            butYsub.BackColor = System.Drawing.SystemColors.Control;
            butYsub.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            butYsub.ForeColor = System.Drawing.Color.Black;
            butYsub.Location = new System.Drawing.Point(191, 20);
            butYsub.Name = "butYsub";
            butYsub.Size = new System.Drawing.Size(32, 32);
            butYsub.TabIndex = 130;
            butYsub.Text = "-";
            butYsub.UseVisualStyleBackColor = false;
            butYsub.Click += new System.EventHandler(butYsub_Click);
            // 
            // butYadd
            // 
            butYadd.BackColor = System.Drawing.SystemColors.Control;
            butYadd.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            butYadd.ForeColor = System.Drawing.Color.Black;
            butYadd.Location = new System.Drawing.Point(151, 20);
            butYadd.Name = "butYadd";
            butYadd.Size = new System.Drawing.Size(32, 32);
            butYadd.TabIndex = 129;
            butYadd.Text = "+";
            butYadd.UseVisualStyleBackColor = false;
            butYadd.Click += new System.EventHandler(butYadd_Click);
            // 
            // groupBoxImagezoomlevel
            // 
            groupBoxImagezoomlevel.Controls.Add(labYZoom);
            groupBoxImagezoomlevel.Controls.Add(labXZoom);
            groupBoxImagezoomlevel.Controls.Add(trackBarYZoom);
            groupBoxImagezoomlevel.Controls.Add(trackBarXZoom);
            groupBoxImagezoomlevel.Controls.Add(butXreset);
            groupBoxImagezoomlevel.Controls.Add(butYsub);
            groupBoxImagezoomlevel.Controls.Add(butYreset);
            groupBoxImagezoomlevel.Controls.Add(butYadd);
            groupBoxImagezoomlevel.Controls.Add(butXadd);
            groupBoxImagezoomlevel.Controls.Add(butXsub);
            groupBoxImagezoomlevel.Location = new System.Drawing.Point(124, 95);
            groupBoxImagezoomlevel.Name = "groupBoxImagezoomlevel";
            groupBoxImagezoomlevel.Size = new System.Drawing.Size(267, 278);
            groupBoxImagezoomlevel.TabIndex = 131;
            groupBoxImagezoomlevel.TabStop = false;
            groupBoxImagezoomlevel.Text = "图像放大缩小";
            // 
            // labYZoom
            // 
            labYZoom.AutoSize = true;
            labYZoom.Location = new System.Drawing.Point(139, 172);
            labYZoom.Name = "labYZoom";
            labYZoom.Size = new System.Drawing.Size(39, 15);
            labYZoom.TabIndex = 134;
            labYZoom.Text = "100%";
            labYZoom.Visible = false;
            // 
            // labXZoom
            // 
            labXZoom.AutoSize = true;
            labXZoom.Location = new System.Drawing.Point(13, 102);
            labXZoom.Name = "labXZoom";
            labXZoom.Size = new System.Drawing.Size(39, 15);
            labXZoom.TabIndex = 133;
            labXZoom.Text = "100%";
            labXZoom.Visible = false;
            // 
            // trackBarYZoom
            // 
            trackBarYZoom.LargeChange = 1;
            trackBarYZoom.Location = new System.Drawing.Point(184, 58);
            trackBarYZoom.Maximum = 101;
            trackBarYZoom.Minimum = 1;
            trackBarYZoom.Name = "trackBarYZoom";
            trackBarYZoom.Orientation = System.Windows.Forms.Orientation.Vertical;
            trackBarYZoom.RightToLeft = System.Windows.Forms.RightToLeft.No;
            trackBarYZoom.Size = new System.Drawing.Size(45, 170);
            trackBarYZoom.TabIndex = 132;
            trackBarYZoom.Value = 50;
            trackBarYZoom.Scroll += new System.EventHandler(trackBarYZoom_Scroll);
            // 
            // trackBarXZoom
            // 
            trackBarXZoom.LargeChange = 1;
            trackBarXZoom.Location = new System.Drawing.Point(58, 58);
            trackBarXZoom.Maximum = 101;
            trackBarXZoom.Minimum = 1;
            trackBarXZoom.Name = "trackBarXZoom";
            trackBarXZoom.Orientation = System.Windows.Forms.Orientation.Vertical;
            trackBarXZoom.RightToLeft = System.Windows.Forms.RightToLeft.No;
            trackBarXZoom.Size = new System.Drawing.Size(45, 170);
            trackBarXZoom.TabIndex = 131;
            trackBarXZoom.Value = 50;
            trackBarXZoom.Scroll += new System.EventHandler(trackBarXZoom_Scroll);
            // 
            // labLRpixel
            // 
            labLRpixel.AutoSize = true;
            labLRpixel.Location = new System.Drawing.Point(198, 20);
            labLRpixel.Name = "labLRpixel";
            labLRpixel.Size = new System.Drawing.Size(26, 15);
            labLRpixel.TabIndex = 132;
            labLRpixel.Text = "0px";
            labLRpixel.Visible = false;
            // 
            // labUDpixel
            // 
            labUDpixel.AutoSize = true;
            labUDpixel.Location = new System.Drawing.Point(5, 132);
            labUDpixel.Name = "labUDpixel";
            labUDpixel.Size = new System.Drawing.Size(26, 15);
            labUDpixel.TabIndex = 133;
            labUDpixel.Text = "0px";
            labUDpixel.Visible = false;
            // 
            // butScreenshot
            // 
            butScreenshot.ForeColor = System.Drawing.SystemColors.ControlText;
            butScreenshot.Location = new System.Drawing.Point(299, 13);
            butScreenshot.Name = "butScreenshot";
            butScreenshot.Size = new System.Drawing.Size(92, 26);
            butScreenshot.TabIndex = 134;
            butScreenshot.Text = "截图";
            butScreenshot.UseVisualStyleBackColor = true;
            butScreenshot.Click += new System.EventHandler(butScreenshot_Click);
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(730, 89);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(55, 15);
            label3.TabIndex = 137;
            label3.Text = "129, 212";
            // 
            // labelAlpha
            // 
            labelAlpha.ForeColor = System.Drawing.Color.White;
            labelAlpha.Location = new System.Drawing.Point(24, 397);
            labelAlpha.Name = "labelAlpha";
            labelAlpha.Size = new System.Drawing.Size(120, 15);
            labelAlpha.TabIndex = 139;
            labelAlpha.Text = "透明度:";
            // 
            // trackBarTransparency
            // 
            trackBarTransparency.LargeChange = 1;
            trackBarTransparency.Location = new System.Drawing.Point(24, 422);
            trackBarTransparency.Maximum = 255;
            trackBarTransparency.Minimum = 1;
            trackBarTransparency.Name = "trackBarTransparency";
            trackBarTransparency.Size = new System.Drawing.Size(237, 45);
            trackBarTransparency.TabIndex = 138;
            trackBarTransparency.TickStyle = System.Windows.Forms.TickStyle.None;
            trackBarTransparency.Value = 1;
            trackBarTransparency.Scroll += new System.EventHandler(trackBarTransparency_Scroll);
            // 
            // ckBoxGray
            // 
            ckBoxGray.AutoSize = true;
            ckBoxGray.Location = new System.Drawing.Point(27, 366);
            ckBoxGray.Name = "ckBoxGray";
            ckBoxGray.Size = new System.Drawing.Size(86, 19);
            ckBoxGray.TabIndex = 140;
            ckBoxGray.Text = "图像灰度化";
            ckBoxGray.UseVisualStyleBackColor = true;
            ckBoxGray.CheckedChanged += new System.EventHandler(ckBoxGray_CheckedChanged);
            // 
            // labTransparency
            // 
            labTransparency.Location = new System.Drawing.Point(181, 404);
            labTransparency.Name = "labTransparency";
            labTransparency.Size = new System.Drawing.Size(80, 15);
            labTransparency.TabIndex = 141;
            labTransparency.Text = "0%";
            labTransparency.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panelXY
            // 
            panelXY.Controls.Add(butUp);
            panelXY.Controls.Add(labTransparency);
            panelXY.Controls.Add(butDown);
            panelXY.Controls.Add(ckBoxGray);
            panelXY.Controls.Add(butLeft);
            panelXY.Controls.Add(labelAlpha);
            panelXY.Controls.Add(butRight);
            panelXY.Controls.Add(trackBarTransparency);
            panelXY.Controls.Add(trackBarUDpixel);
            panelXY.Controls.Add(trackBarLRpixel);
            panelXY.Controls.Add(butReset);
            panelXY.Controls.Add(labUDpixel);
            panelXY.Controls.Add(groupBoxImagezoomlevel);
            panelXY.Controls.Add(labLRpixel);
            panelXY.Enabled = false;
            panelXY.Location = new System.Drawing.Point(5, 112);
            panelXY.Name = "panelXY";
            panelXY.Size = new System.Drawing.Size(400, 481);
            panelXY.TabIndex = 142;
            // 
            // axisRectbackgroundimageControl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.SystemColors.AppWorkspace;
            Controls.Add(panelXY);
            Controls.Add(label3);
            Controls.Add(butScreenshot);
            Controls.Add(txtBoxBrowse);
            Controls.Add(butBrowse);
            Controls.Add(panel2);
            Controls.Add(panel1);
            Font = new System.Drawing.Font("Arial", 9F);
            ForeColor = System.Drawing.Color.White;
            Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            Name = "axisRectbackgroundimageControl";
            Size = new System.Drawing.Size(1005, 659);
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(trackBarUDpixel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(trackBarLRpixel)).EndInit();
            groupBoxImagezoomlevel.ResumeLayout(false);
            groupBoxImagezoomlevel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(trackBarYZoom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(trackBarXZoom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(trackBarTransparency)).EndInit();
            panelXY.ResumeLayout(false);
            panelXY.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
        public axisRectbackgroundimageControl()
        {
            // InitializeComponent must run first, because InitFormUI overwrites captions of
            // controls created there; the designer also subscribes rButOFF's handler only after
            // setting it checked, so no handler touches the still-null c during construction.
            InitializeComponent();
            InitFormUI();
        }
        /// <summary>
        /// Only the listed controls get resource captions; the others, such as the "+" and "-" zoom
        /// buttons, keep their designer text.
        /// </summary>
        private void InitFormUI() 
        {
            rButON.Text = DstingsRes.StringOn;
            rButOFF.Text = DstingsRes.StringOff;
            labelAlpha.Text = DstingsRes.StringAxisBGIAlpha;
            butBrowse.Text = DstingsRes.StringAxisBGIBrowse;
            butDown.Text = DstingsRes.StringAxisBGIDown;
            ckBoxGray.Text = DstingsRes.StringAxisBGIGray;
            groupBoxImagezoomlevel.Text = DstingsRes.StringAxisBGIImagezoomlevel;
            butLeft.Text = DstingsRes.StringAxisBGILeft;
            butReset.Text = DstingsRes.StringAxisBGIReset;
            butRight.Text = DstingsRes.StringAxisBGIRight;
            butScreenshot.Text = DstingsRes.StringAxisBGIScreenshot;
            butUp.Text = DstingsRes.StringAxisBGIUp;
            butXreset.Text = DstingsRes.StringAxisBGIXreset;
            butYreset.Text = DstingsRes.StringAxisBGIYreset;
        }
        /// <summary>
        /// Set only by setParentForm; the cast throws if the control passed is not a Form1.
        /// </summary>
        private Form1 c;//main form.
        public void setParentForm(Control  pMainform) {
            c = (Form1)pMainform;
        }
        //截屏
        private void butScreenshot_Click(object sender, System.EventArgs e)
        {
            // The capture covers the graph view's client area, starting at 0,0, into a bitmap of
            // the same width and height.
            Rectangle watchRect = new Rectangle();
                    watchRect = c.GraphView.ClientRectangle;
            //创建与控件r表面分辨率相同的位图
            Image img = new Bitmap(watchRect.Width, watchRect.Height);
            //将控件绘制到位图对象中
            c.GraphView.DrawToBitmap((Bitmap)img, watchRect);
            // 保存
            bool flag = true;
            SaveFileDialog sfg = new SaveFileDialog();
            sfg.Title = "Image Save";
            sfg.Filter = "Jpeg|*.jpg|bmp|*.bmp|gif|*.gif";

            sfg.FileName = "OSC48Ximg" + DateTime.Now.ToString("yyMMddHHmmss");

            if (sfg.ShowDialog() == DialogResult.OK)
            {
                String ext, path = sfg.FileName.ToString();
                if (path != null)
                {
                    // The extension is everything after the last dot and is matched
                    // case-sensitively: "shot.JPG" gives "JPG", which falls to default, shows the
                    // message and saves nothing. With no dot, LastIndexOf returns -1, so the whole
                    // path becomes the extension.
                    ext = path.Substring(path.LastIndexOf(".") + 1).ToString();
                    System.Drawing.Imaging.ImageFormat fmt = null;
                    switch (ext)
                    {
                        case "jpg":
                            fmt = System.Drawing.Imaging.ImageFormat.Jpeg;
                            break;
                        case "bmp":
                            fmt = System.Drawing.Imaging.ImageFormat.Bmp;
                            break;
                        case "gif":
                            fmt = System.Drawing.Imaging.ImageFormat.Gif;
                            break;
                        default:
                            MessageBox.Show("只能存取为：jpg,bmp,gif");
                            flag = false;
                            break;
                    }
                    if (path == null)
                    {
                        fmt = System.Drawing.Imaging.ImageFormat.Jpeg;
                    }

                    // flag is false only for an unsupported extension, and then nothing is saved.
                    if (flag)
                    {
                        try
                        {
                            img.Save(path, fmt);
                        }
                        catch
                        {
                            // Any exception from Save ends in this one generic message.
                            MessageBox.Show("Save failed");
                        }
                    }
                }
            }
            // The bitmap and dialog are disposed after a cancel as well as after a save.
            img.Dispose();
            sfg.Dispose();
        }
        /// <summary>
        /// Switching the pair raises CheckedChanged on both buttons; each handler checks Checked,
        /// so only the newly selected one acts.
        /// </summary>
        private void rButON_CheckedChanged(object sender, System.EventArgs e)
        {
            if (rButON.Checked)
            {
                c.GraphView.setDrawBackgroundImageVisible(true);
                panelXY.Enabled = true;
                InitUIData();
                labTransparency.Text = "0%";
                // Called directly because InitUIData sets Checked to false, which raises no event
                // when the box was already unchecked, yet the view still has to be told to turn
                // graying off.
                ckBoxGray_CheckedChanged(null, null);
            }
        }

        private void rButOFF_CheckedChanged(object sender, System.EventArgs e)
        {
            if (rButOFF.Checked)
            {
                c.GraphView.setDrawBackgroundImageVisible(false);
                panelXY.Enabled = false;
            }
        }
        /// <summary>
        /// These are the designer defaults: LR 0, UD 100 (slider top, offset 0), zoom 50 (the
        /// middle, factor 1) and transparency 1 (alpha 255, label 0%). Setting Value in code raises
        /// no Scroll event, so the view is reset separately by initDrawBackgroundImagepm.
        /// </summary>
        private void InitUIData()
        {
            trackBarLRpixel.Value = 0;
            trackBarUDpixel.Value = 100;
            trackBarXZoom.Value = 50;
            trackBarYZoom.Value = 50;
            trackBarTransparency.Value = 1;
            ckBoxGray.Checked = false;
            c.GraphView.initDrawBackgroundImagepm();
        }

        private void butBrowse_Click(object sender, System.EventArgs e)
        {
            try
            {
                OpenFileDialog ofg = new OpenFileDialog();
                ofg.Filter = "*.bmp;*.jpg;*.gif;*.png;|*.bmp;*.jpg;*.gif;*.jpeg;*.png;";
                if (ofg.ShowDialog() == DialogResult.OK)
                {
                    string path = ofg.FileName;
                    // Long paths are cut to their last 25 characters behind "... "; a 40-character
                    // path shows "... " plus its final 25 characters.
                    if (path.Length > 25)
                    {
                        txtBoxBrowse.Text = "... " + path.Substring(path.Length - 25);
                    }
                    else
                    {
                        txtBoxBrowse.Text = path;
                    }
                    // The Image is disposed as soon as setDrawBackgroundImage returns, so the view
                    // gets this instance only for the length of that call; disposing also frees
                    // the file that FromFile holds open.
                    Image img = Image.FromFile(path);
                    c.GraphView.setDrawBackgroundImage(img);
                    img.Dispose();
                }
            }
            catch (Exception err) 
            {
                // Every failure, including a file that is not a readable image, is shown to the
                // user with "addBackgroundImage" as the caption.
                MessageBox.Show(err.Message, "addBackgroundImage");
            }
        }

        /// <summary>
        /// Up passes 0 and Down passes 1; butReset passes 2 to both axes.
        /// </summary>
        private void butUp_Click(object sender, System.EventArgs e)
        {
            c.GraphView.SetaxisRectbImageYpos(0);
        }

        private void butDown_Click(object sender, System.EventArgs e)
        {
            c.GraphView.SetaxisRectbImageYpos(1);
        }

        private void trackBarUDpixel_Scroll(object sender, System.EventArgs e)
        {
            // A vertical TrackBar puts Maximum at the top, so the value is inverted: top (100)
            // sends 0, and a value of 70 sends 30, always with 100 as the range.
            int max = trackBarUDpixel.Maximum - trackBarUDpixel.Value;
            c.GraphView.SettrackBarUDpixel(max, trackBarUDpixel.Maximum);
        }

        private void butLeft_Click(object sender, System.EventArgs e)
        {
            c.GraphView.SetaxisRectbImageXpos(0);
        }

        private void butRight_Click(object sender, System.EventArgs e)
        {
            c.GraphView.SetaxisRectbImageXpos(1);
        }

        private void trackBarLRpixel_Scroll(object sender, System.EventArgs e)
        {
            // The horizontal slider sends its value unchanged, from 0 to 100, with the maximum as
            // the range.
            int min = trackBarLRpixel.Value;
            c.GraphView.SettrackBarLRpixel(min, trackBarLRpixel.Maximum);
        }

        private void butReset_Click(object sender, System.EventArgs e)
        {
            c.GraphView.SetaxisRectbImageXpos(2);
            c.GraphView.SetaxisRectbImageYpos(2);
            // Slider values set here raise no Scroll event, so only the view's own reset applies;
            // zoom, transparency and gray are left as they are.
            trackBarLRpixel.Value = 0;
            trackBarUDpixel.Value = 100;
        }

        private void trackBarTransparency_Scroll(object sender, System.EventArgs e)
        {
            // The slider runs from 1 to 255, so tr runs from 255 down to 1 and always fits a byte.
            // Value 1 sends 255 and shows 1/2.55 = 0.39, truncated to "0%"; value 255 sends 1 and
            // shows "100%".
            int tr = 256 - trackBarTransparency.Value;
            c.GraphView.SetTransparency((byte)tr);
            labTransparency.Text = string.Format("{0}%", (int)(trackBarTransparency.Value / 2.55));
        }

        private void ckBoxGray_CheckedChanged(object sender, System.EventArgs e)
        {
            if (ckBoxGray.Checked)
            {
                // Also called with null arguments from rButON_CheckedChanged, which is why sender
                // and e are never read.
                c.GraphView.SetbgImgToGray(true);
            }
            else
            {
                c.GraphView.SetbgImgToGray(false);
            }
        }

        /// <summary>
        /// The plus and minus buttons step the zoom inside the view and leave trackBarXZoom where
        /// it is.
        /// </summary>
        private void butXadd_Click(object sender, System.EventArgs e)
        {
            c.GraphView.SetdbiXZoom();
        }

        private void butXsub_Click(object sender, System.EventArgs e)
        {
            c.GraphView.SetdbiXZooms();
        }

        private void butXreset_Click(object sender, System.EventArgs e)
        {
            c.GraphView.SetdbiXZoomTodef();
            // (101 - 1) / 2 = 50 puts the slider back at the middle, matching the factor 1 of the
            // view's default.
            trackBarXZoom.Value = (trackBarXZoom.Maximum - trackBarXZoom.Minimum) / 2;
        }

        private void butYadd_Click(object sender, System.EventArgs e)
        {
            c.GraphView.SetdbiYZoom();
        }

        private void butYsub_Click(object sender, System.EventArgs e)
        {
            c.GraphView.SetdbiYZooms();
        }

        private void butYreset_Click(object sender, System.EventArgs e)
        {
            c.GraphView.SetdbiYZoomTodef();
            // This resets the slider to 50 for Y, as for X.
            trackBarYZoom.Value = (trackBarYZoom.Maximum - trackBarYZoom.Minimum) / 2;

        }
        private void trackBarXZoom_Scroll(object sender, System.EventArgs e)
        {
            int val = trackBarXZoom.Value;
            // The middle is 50 ((101-1)/2) for X and Y. For X, 75 gives (25*2+100)/100 = 1.5, 101
            // gives 2.02 clamped to 2, and 25 gives 25/50 = 0.5. At the middle the label keeps its
            // previous text.
            int middleVal = (trackBarXZoom.Maximum - trackBarXZoom.Minimum) / 2;
            float Xzoom = 1f;
            if (middleVal == val)
            {
                Xzoom = 1f;
            }
            else if (val > middleVal)
            {
                Xzoom = (((val - middleVal) * 2) + 100f) / 100f;
                if (Xzoom > 2) 
                {
                    Xzoom = 2f;
                }
                labXZoom.Text = string.Format("{0}%",(int)(Xzoom*100));
            }
            else if (val < middleVal)
            {
                // Below the middle the factor is linear: value 10 gives 10 / 50 = 0.2 and the
                // label reads "20%"; the minimum of 1 gives 0.02.
                Xzoom = (float)val / ((float)middleVal);
                if (Xzoom < 0)
                {
                    Xzoom = 0;
                }
                labXZoom.Text = string.Format("{0}%", (int)(Xzoom * 100));
            }
            // The factor is sent on every scroll, including 1 at the middle.
            c.GraphView.SetdbiXZoomss(Xzoom);
        }
        private void trackBarYZoom_Scroll(object sender, System.EventArgs e)
        {
            int val = trackBarYZoom.Value;
            // (101-1)/2 = 50, so the designer default of 50 is the middle and maps to 1.
            int middleVal = (trackBarYZoom.Maximum - trackBarYZoom.Minimum) / 2;
            float Yzoom = 1f;
            if (middleVal == val)
            {
                Yzoom = 1f;
            }
            else if (val > middleVal)
            {
                // Above the middle each step adds 2%: value 60 gives (10 * 2 + 100) / 100 = 1.2,
                // shown as "120%".
                Yzoom = (((val - middleVal) * 2) + 100f) / 100f;
                if (Yzoom > 2)
                {
                    Yzoom = 2f;
                }
                labYZoom.Text = string.Format("{0}%", (int)(Yzoom * 100));
            }
            else if (val < middleVal)
            {
                // Same linear mapping as X: value 25 gives 0.5, shown as "50%".
                Yzoom = (float)val / ((float)middleVal);
                if (Yzoom < 0)
                {
                    Yzoom = 0;
                }
                labYZoom.Text = string.Format("{0}%", (int)(Yzoom * 100));
            }
            // As for X, the factor is sent even when the slider is at the middle and the label is
            // not updated.
            c.GraphView.SetdbiYZoomss(Yzoom);
        }
        
    }
}
