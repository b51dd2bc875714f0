namespace storefileCtrol
{
    partial class syreriaStorage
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
            this.labelFrames = new System.Windows.Forms.Label();
            this.numericFrames = new System.Windows.Forms.NumericUpDown();
            this.butRecord = new System.Windows.Forms.Button();
            this.butOpen = new System.Windows.Forms.Button();
            this.butPlay = new System.Windows.Forms.Button();
            this.butStop = new System.Windows.Forms.Button();
            this.trackBarFrame = new System.Windows.Forms.TrackBar();
            this.progressBarStorage = new System.Windows.Forms.ProgressBar();
            ((System.ComponentModel.ISupportInitialize)(this.numericFrames)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarFrame)).BeginInit();
            this.SuspendLayout();
            // 
            // labelFrames
            // 
            this.labelFrames.Location = new System.Drawing.Point(3, 7);
            this.labelFrames.Name = "labelFrames";
            this.labelFrames.Size = new System.Drawing.Size(50, 15);
            this.labelFrames.TabIndex = 0;
            this.labelFrames.Text = "Frames";
            // 
            // numericFrames
            // 
            this.numericFrames.Location = new System.Drawing.Point(56, 4);
            this.numericFrames.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.numericFrames.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericFrames.Name = "numericFrames";
            this.numericFrames.Size = new System.Drawing.Size(70, 21);
            this.numericFrames.TabIndex = 1;
            this.numericFrames.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // 
            // butRecord
            // 
            this.butRecord.Location = new System.Drawing.Point(132, 3);
            this.butRecord.Name = "butRecord";
            this.butRecord.Size = new System.Drawing.Size(80, 23);
            this.butRecord.TabIndex = 2;
            this.butRecord.Text = "Record";
            this.butRecord.UseVisualStyleBackColor = true;
            this.butRecord.Click += new System.EventHandler(this.butRecord_Click);
            // 
            // butOpen
            // 
            this.butOpen.Location = new System.Drawing.Point(3, 31);
            this.butOpen.Name = "butOpen";
            this.butOpen.Size = new System.Drawing.Size(66, 23);
            this.butOpen.TabIndex = 3;
            this.butOpen.Text = "Open";
            this.butOpen.UseVisualStyleBackColor = true;
            this.butOpen.Click += new System.EventHandler(this.butOpen_Click);
            // 
            // butPlay
            // 
            this.butPlay.Location = new System.Drawing.Point(74, 31);
            this.butPlay.Name = "butPlay";
            this.butPlay.Size = new System.Drawing.Size(66, 23);
            this.butPlay.TabIndex = 4;
            this.butPlay.Text = "Play";
            this.butPlay.UseVisualStyleBackColor = true;
            this.butPlay.Click += new System.EventHandler(this.butPlay_Click);
            // 
            // butStop
            // 
            this.butStop.Location = new System.Drawing.Point(146, 31);
            this.butStop.Name = "butStop";
            this.butStop.Size = new System.Drawing.Size(66, 23);
            this.butStop.TabIndex = 5;
            this.butStop.Text = "Stop";
            this.butStop.UseVisualStyleBackColor = true;
            this.butStop.Click += new System.EventHandler(this.butStop_Click);
            // 
            // trackBarFrame
            // 
            this.trackBarFrame.AutoSize = false;
            this.trackBarFrame.Location = new System.Drawing.Point(3, 58);
            this.trackBarFrame.Minimum = 1;
            this.trackBarFrame.Name = "trackBarFrame";
            this.trackBarFrame.Size = new System.Drawing.Size(209, 28);
            this.trackBarFrame.TabIndex = 6;
            this.trackBarFrame.Value = 1;
            this.trackBarFrame.Scroll += new System.EventHandler(this.trackBarFrame_Scroll);
            // 
            // progressBarStorage
            // 
            this.progressBarStorage.Location = new System.Drawing.Point(3, 90);
            this.progressBarStorage.Name = "progressBarStorage";
            this.progressBarStorage.Size = new System.Drawing.Size(209, 12);
            this.progressBarStorage.TabIndex = 7;
            // 
            // syreriaStorage
            // 
            this.Controls.Add(this.labelFrames);
            this.Controls.Add(this.numericFrames);
            this.Controls.Add(this.butRecord);
            this.Controls.Add(this.butOpen);
            this.Controls.Add(this.butPlay);
            this.Controls.Add(this.butStop);
            this.Controls.Add(this.trackBarFrame);
            this.Controls.Add(this.progressBarStorage);
            this.Name = "syreriaStorage";
            this.Size = new System.Drawing.Size(216, 106);
            ((System.ComponentModel.ISupportInitialize)(this.numericFrames)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarFrame)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label labelFrames;
        private System.Windows.Forms.NumericUpDown numericFrames;
        private System.Windows.Forms.Button butRecord;
        private System.Windows.Forms.Button butOpen;
        private System.Windows.Forms.Button butPlay;
        private System.Windows.Forms.Button butStop;
        private System.Windows.Forms.TrackBar trackBarFrame;
        private System.Windows.Forms.ProgressBar progressBarStorage;
    }
}
