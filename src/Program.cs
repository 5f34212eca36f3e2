/*
 * The entry point reads the login file named by the first argument into the main frame, then runs
 * the frame.
 */
using System;
using System.Windows.Forms;

namespace FenXi
{
    static class Program
    {
        /// <summary>
        /// 启动主框架，命令行参数为登录文件。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            FenXi_GC_Main frm = new FenXi_GC_Main();
            frm.ReadLogin(args[0]);
            Application.Run(frm);
        }
    }
}
