/*
 * Drives the WatchdogInterrupt form against board 0 by finding controls by name, clicking buttons
 * with PerformClick and polling label text through Pump.Until. Tests cover the initial button
 * state, a watchdog's countdown, interrupt and trigger, the form's reaction to a board whose
 * handle is closed underneath it, and that closing the form leaves units 0 to 6 stopped. One test
 * reaches private fields by reflection to close that handle and count message boxes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace PCIE040.Tests
{
    public class FormTests
    {
        /// <summary>
        /// Each test gets its own form, since xUnit creates a new instance per test.
        /// </summary>
        private readonly Form form = new global::WatchdogInterrupt.WatchdogInterrupt();

        private T Find<T>(string name) where T : Control
        {
            // Searches nested controls too and takes the first match; a missing name throws
            // IndexOutOfRangeException.
            return (T)form.Controls.Find(name, true)[0];
        }

        private string Text(string name)
        {
            return Find<Label>(name).Text;
        }

        [Fact]
        public void LoadShowsTheSerialNumberAndStoppedWatchdogs()
        {
            form.Show();
            uint serialNumber = 0;
            PCIE040_NET.PCIE040.OpenBoard(0).GetSerialNumber(ref serialNumber);
            Assert.Equal("A-D " + serialNumber, Text("SNValuelabel"));
            // Seven watchdogs, each starting with only its Start button enabled.
            for (int n = 1; n <= 7; n++)
            {
                Assert.True(Find<Button>("watchdog" + n + "Start").Enabled);
                Assert.False(Find<Button>("watchdog" + n + "Stop").Enabled);
                Assert.False(Find<Button>("watchdog" + n + "Trigger").Enabled);
            }
            form.Close();
        }

        [Fact]
        public void WatchdogCountsDownInterruptsAndIsTriggered()
        {
            form.Show();
            Button start = Find<Button>("watchdog3Start"), stop = Find<Button>("watchdog3Stop"), trigger = Find<Button>("watchdog3Trigger");
            start.PerformClick();
            Assert.False(start.Enabled);
            Assert.True(stop.Enabled && trigger.Enabled);

            // The test expects unit 3's value label to show 4, its interrupt label to reach 1
            // within 5 s, and unit 4's interrupt label to stay 0.
            Assert.True(Pump.Until(() => Text("watchdog3Value") == "4", 2000));
            Find<Button>("watchdog4Start").PerformClick();
            Assert.True(Pump.Until(() => Text("watchdog3Interrupt") == "1", 5000));
            // Condition never holds, so this just pumps messages for 200 ms.
            Pump.Until(() => false, 200);
            Assert.Equal("0", Text("watchdog4Interrupt"));
            Assert.True(Pump.Until(() => Text("watchdog3Value") == "4", 2000));
            // A trigger is expected to raise the shown value from 4 to 5.
            trigger.PerformClick();
            Assert.True(Pump.Until(() => Text("watchdog3Value") == "5", 1000));

            stop.PerformClick();
            Assert.True(start.Enabled);
            Assert.False(stop.Enabled || trigger.Enabled);
            form.Close();
        }

        [Fact]
        public void ABoardErrorWhileRunningShowsOneMessage()
        {
            form.Show();
            Find<Button>("watchdog1Start").PerformClick();
            // Reads the form's private board and its private native handle, then closes that
            // handle directly so the form's later calls on it can fail while unit 1 runs.
            BindingFlags field = BindingFlags.NonPublic | BindingFlags.Instance;
            object board = form.GetType().GetField("board", field).GetValue(form);
            PCIE040_NET.DllImport.i_PCIe040_CloseBoard((IntPtr)board.GetType().GetField("handle", field).GetValue(board));

            Timer display = (Timer)form.GetType().GetField("watchdog1DisplayTimer", field).GetValue(form);
            HashSet<Form> boxes = new HashSet<Form>();
            // Every 100 ms, closes each form other than the main one and records it once in the
            // set.
            Timer closer = new Timer { Interval = 100 };
            closer.Tick += (s, e) =>
            {
                foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (open != form && boxes.Add(open))
                    {
                        open.Close();
                    }
                }
                if (boxes.Count > 1)
                {
                    display.Stop(); // ends a flood of messages, so that a failing run ends
                }
            };
            closer.Start();
            try
            {
                Pump.Until(() => false, 1000);
                // Exactly one message box is expected within one second.
                Assert.Single(boxes);
            }
            finally
            {
                form.Close();
                closer.Stop();
                // Cleanup goes through a freshly opened board object, since the form's handle is
                // closed.
                PCIE040_NET.PCIE040.OpenBoard(0).StopTimerWatchdog(0);
            }
        }

        [Fact]
        public void ClosingStopsEveryWatchdog()
        {
            form.Show();
            Find<Button>("watchdog7Start").PerformClick();
            form.Close();

            PCIE040_NET.PCIE040 board = PCIE040_NET.PCIE040.OpenBoard(0);
            for (byte index = 0; index < 7; index++)
            {
                // Status starts at 1 so the assertion only passes if the read actually wrote 0.
                byte value = 0, status = 1, software = 0, hardware = 0;
                Assert.Equal(0, board.ReadTimerWatchdogStatusAndValue(index, ref value, ref status, ref software, ref hardware));
                Assert.Equal(0, status);
            }
        }
    }
}
