/*
 * Entry point: turns on visual styles and GDI-based text rendering, then runs MainForm on this STA
 * thread until it closes.
 */
using System;
using System.Windows.Forms;

namespace EasySaver
{
    static class Program
    {
        /// <summary>
        /// Точка входа в программу
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
    }
}
