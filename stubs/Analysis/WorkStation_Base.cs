// Stand-in for the workstation plug-in Analysis.dll: Run shows the data sets it was handed,
// Stop closes that window.
using System;
using System.Data;
using System.Windows.Forms;
using AD500;

namespace Analysis
{
    public class WorkStation_Base
    {
        public PointLib m_pointlib;
        public string m_path;
        public DataSet m_exchange;
        public DataSet m_exp;
        public Form m_form;
        public Form m_view = null;

        public void InitStation(PointLib pointlib, string path, DataSet exchange, DataSet exp, Form form)
        {
            m_pointlib = pointlib;
            m_path = path;
            m_exchange = exchange;
            m_exp = exp;
            m_form = form;
        }

        public void Run()
        {
            if (m_view == null || m_view.IsDisposed)
            {
                m_view = new Form();
                m_view.Text = "分析工作站";
                m_view.Size = new System.Drawing.Size(600, 400);
                TextBox box = new TextBox();
                box.Multiline = true;
                box.ScrollBars = ScrollBars.Both;
                box.Dock = DockStyle.Fill;
                box.Text = m_exchange.GetXml() + Environment.NewLine + m_exp.GetXml();
                m_view.Controls.Add(box);
            }
            m_view.Show();
        }

        public void Stop()
        {
            if (m_view != null)
            {
                m_view.Close();
            }
        }
    }
}
