/*
 * Runs the WatchdogInterrupt form in a message loop on an STA thread.
 */
using System;
using System.Windows.Forms;

namespace WatchdogInterrupt
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new WatchdogInterrupt());
        }
    }
}
