/*
 * A topmost tool-window popup with a Flash control at its top-left corner; the caller sets the
 * size, position and movie through the public field.
 */
using System;
using System.Windows.Forms;

namespace FenXi
{
    /// <summary>
    /// 动画播放弹出框，大小由调用者设置。
    /// </summary>
    public class FrmFlash : System.Windows.Forms.Form
    {
        public AxShockwaveFlashObjects.AxShockwaveFlash axShockwaveFlash1;

        public FrmFlash()
        {
            InitializeComponent();
        }

        #region Windows 窗体设计器生成的代码
        private void InitializeComponent()
        {
            this.axShockwaveFlash1 = new AxShockwaveFlashObjects.AxShockwaveFlash();
            this.SuspendLayout();
            // 
            // axShockwaveFlash1
            // 
            this.axShockwaveFlash1.Location = new System.Drawing.Point(0, 0);
            this.axShockwaveFlash1.Name = "axShockwaveFlash1";
            // 
            // FrmFlash
            // 
            this.Controls.Add(this.axShockwaveFlash1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FrmFlash";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.TopMost = true;
            this.ResumeLayout(false);
        }
        #endregion
    }
}
