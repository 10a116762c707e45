/*
 * Checks the condition before the first pump, so one already true returns at once, and checks the
 * time limit only after a failed check; pumping lets form timers and events run on the test
 * thread.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;

namespace PCIE040.Tests
{
    static class Pump
    {
        /// <summary>Pumps window messages until the condition holds or the time runs out.</summary>
        public static bool Until(Func<bool> condition, int milliseconds)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.ElapsedMilliseconds > milliseconds)
                {
                    return false;
                }
                Application.DoEvents();
                // The short sleep keeps the loop from spinning the processor.
                Thread.Sleep(5);
            }
            return true;
        }
    }
}
