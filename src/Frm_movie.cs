/*
 * A topmost tool-window popup whose media player fills it; the caller places it and sets the file
 * through the public player field.
 */
using System;
using System.Windows.Forms;

namespace FenXi
{
    /// <summary>
    /// 视频播放弹出框。
    /// </summary>
    public class Frm_movie : System.Windows.Forms.Form
    {
        public AxWMPLib.AxWindowsMediaPlayer axWindowsMediaPlayer1;

        public Frm_movie()
        {
            InitializeComponent();
        }

        #region Windows 窗体设计器生成的代码
        private void InitializeComponent()
        {
            this.axWindowsMediaPlayer1 = new AxWMPLib.AxWindowsMediaPlayer();
            this.SuspendLayout();
            // 
            // axWindowsMediaPlayer1
            // 
            this.axWindowsMediaPlayer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.axWindowsMediaPlayer1.Location = new System.Drawing.Point(0, 0);
            this.axWindowsMediaPlayer1.Name = "axWindowsMediaPlayer1";
            // 
            // Frm_movie
            // 
            this.ClientSize = new System.Drawing.Size(320, 240);
            this.Controls.Add(this.axWindowsMediaPlayer1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "Frm_movie";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.TopMost = true;
            this.ResumeLayout(false);
        }
        #endregion
    }
}
