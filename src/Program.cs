/*
 * Runs the main window on a single-threaded apartment message loop.
 */
using System;
using System.Windows.Forms;

namespace RFID
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new Demo_main());
        }
    }
}
