/*
 * A small 120 by 40 form kept off the taskbar and handed to the workstation component as its form;
 * unload_fresh only closes it.
 */
using System;
using System.Windows.Forms;

namespace FenXi
{
    /// <summary>
    /// 交给工作站组件的隐藏窗体。
    /// </summary>
    public class Form1 : System.Windows.Forms.Form
    {
        public Form1()
        {
            InitializeComponent();
        }

        public void unload_fresh()
        {
            this.Close();
        }

        #region Windows 窗体设计器生成的代码
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // Form1
            // 
            this.ClientSize = new System.Drawing.Size(120, 40);
            this.Name = "Form1";
            this.ShowInTaskbar = false;
            this.Text = "Form1";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
