/*
 * A small, semi-transparent, always-on-top window whose docked label labVal shows a value written
 * from outside. The main form links itself with setParentForm and assigns an index with setnIndex.
 * When the user closes the window, it is only hidden so it can be shown again, and its index is
 * reported back to the main form.
 */
using System.Drawing;
using System.Timers;
using System.Windows.Forms;
using System.ComponentModel;

namespace WindowsApplication1
{
    public class FormMaxVal : System.Windows.Forms.Form
    {
        private Form1 c; //主回调函数的指针
        private System.ComponentModel.IContainer components = null;
        public System.Windows.Forms.Label labVal;

        public FormMaxVal()
        {
            InitializeComponent();
        }

        public void setParentForm(System.Windows.Forms.Control pMainform)
        {
            // The cast throws InvalidCastException unless the control is a Form1, while a null
            // argument leaves c null, which the closing handler tolerates.
            c = (Form1)pMainform;
        }
        /// <summary>
        /// -1 means no index has been assigned, and the closing handler reports only indices 0 to
        /// 21.
        /// </summary>
        private int g_nIndex = -1;
        public void setnIndex(int n)
        {
            g_nIndex = n;
        }
        private void FormMaxVal_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
        }

        /// <summary>
        /// Closing by the user only hides the window. Cancelling keeps this instance alive for
        /// reuse, and the main form is told through ForCheckBoxSta. Any other close, such as the
        /// application's exit or Windows shutting down, goes ahead.
        /// </summary>
        private void FormMaxVal_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            if (e.CloseReason != CloseReason.UserClosing)
            {
                return;
            }
            this.Hide();
            e.Cancel = true;

            if (g_nIndex >= 0 && g_nIndex < 22 && c != null)
            {
                c.ForCheckBoxSta(g_nIndex);
            }
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.labVal = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labVal
            // 
            this.labVal.BackColor = System.Drawing.SystemColors.Control;
            this.labVal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labVal.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labVal.Location = new System.Drawing.Point(0, 0);
            this.labVal.Name = "labVal";
            this.labVal.Size = new System.Drawing.Size(157, 47);
            this.labVal.TabIndex = 0;
            this.labVal.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FormMaxVal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(157, 47);
            this.Controls.Add(this.labVal);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormMaxVal";
            this.Opacity = 0.8D;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "FormMaxVal";
            this.TopMost = true;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormMaxVal_FormClosed);
            this.FormClosing += new FormClosingEventHandler(this.FormMaxVal_FormClosing);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
