/*
 * A tool-window gauge that shows one point's current value in a large centred label. The same
 * handler reads the value when the form loads and again every 500 ms after that.
 */
using System;
using System.Windows.Forms;

namespace FenXi
{
    /// <summary>
    /// 文本仪表弹出框，显示点的当前值。
    /// </summary>
    public class yibiao_text : System.Windows.Forms.Form
    {
        /// <summary>
        /// Set this before the form loads. Load calls the tick handler, which reads from this
        /// library at once.
        /// </summary>
        public AD500.PointLib m_pointlib = null;
        public short pointindex = -1;
        public short itype = 0;
        private System.Windows.Forms.Label label_value;
        private System.Windows.Forms.Timer timer_fresh;
        private System.ComponentModel.IContainer components = null;

        public yibiao_text()
        {
            InitializeComponent();
        }

        //刷新当前值
        private void timer_fresh_Tick(object sender, System.EventArgs e)
        {
            float value = 0;
            m_pointlib.PointValue(pointindex, ref value);
            label_value.Text = value.ToString();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label_value = new System.Windows.Forms.Label();
            this.timer_fresh = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // label_value
            // 
            this.label_value.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_value.Font = new System.Drawing.Font("宋体", 18F);
            this.label_value.Name = "label_value";
            this.label_value.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // timer_fresh
            // 
            this.timer_fresh.Enabled = true;
            this.timer_fresh.Interval = 500;
            this.timer_fresh.Tick += new System.EventHandler(this.timer_fresh_Tick);
            // 
            // yibiao_text
            // 
            this.ClientSize = new System.Drawing.Size(200, 80);
            this.Controls.Add(this.label_value);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "yibiao_text";
            this.Load += new System.EventHandler(this.timer_fresh_Tick);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
