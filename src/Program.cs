/*
 * Starts the WinForms message loop on a single-threaded apartment with visual styles enabled, and
 * runs Form1 until it closes.
 */
using System;
using System.Windows.Forms;

namespace Melleno
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
