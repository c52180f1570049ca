/*
 * Starts the main window, taking the serial port name from the first command-line argument when
 * one is given.
 */
using System;
using System.Windows.Forms;
using MelriVan.Class;

namespace MelriVan
{
    static class Program
    {
        /// <summary>
        /// 程序入口,第一个参数为串口名
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            if (args.Length > 0)
                PortCommunication.ComName = args[0];
            Application.Run(new MainForm());
        }
    }
}
