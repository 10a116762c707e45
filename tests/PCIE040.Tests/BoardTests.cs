/*
 * Hardware tests for the PCIE040 wrapper, covering board enumeration, single and all-at-once timer
 * and watchdog control, the temperature warning and removal of the interrupt routine. Each test
 * instance opens board 0, installs the interrupt routine and attaches handlers that count events
 * and collect masks, and Dispose removes the routine. Tests start units, wait on those counters
 * with Pump.Until, then check state through Read.
 */
using System;
using System.Threading;
using Xunit;

namespace PCIE040.Tests
{
    public class BoardTests : IDisposable
    {
        private readonly PCIE040_NET.PCIE040 board = PCIE040_NET.PCIE040.OpenBoard(0);
        private int watchdogEvents, timerEvents, temperatureEvents;
        /// <summary>
        /// Masks are OR-ed and never cleared, so every unit bit seen during the test stays set.
        /// </summary>
        private uint watchdogMask, timerMask;
        private double warningTemperature;

        public BoardTests()
        {
            Assert.Equal(0, board.SetBoardIntRoutine());
            board.WatchdogEventReceived += (s, a) => { watchdogMask |= a.InterruptMask; Interlocked.Increment(ref watchdogEvents); };
            board.TimerEventReceived += (s, a) => { timerMask |= a.InterruptMask; Interlocked.Increment(ref timerEvents); };
            board.TemperatureWarningEventReceived += (s, a) => { warningTemperature = a.Temperature; Interlocked.Increment(ref temperatureEvents); };
        }

        public void Dispose()
        {
            board.ResetBoardIntRoutine();
        }

        private byte[] Read(byte index)
        {
            byte value = 0, status = 0, software = 0, hardware = 0;
            // The hardware byte is read but dropped; callers index 0 for the value, 1 for status
            // (1 running, 0 stopped, as asserted) and 2 for the software trigger flag.
            Assert.Equal(0, board.ReadTimerWatchdogStatusAndValue(index, ref value, ref status, ref software, ref hardware));
            return new byte[] { value, status, software };
        }

        // Mode 0 is a watchdog, 1 a timer; time unit 2 is ms; the interrupt is on.
        private int Init(byte index, byte mode, byte start)
        {
            // The 30 bounds the running value the tests accept (1 to 30); start 0 only
            // initializes, leaving the unit for the start-all calls.
            return board.InitAndStartTimerWatchdog(index, mode, 2, 30, 0, 0, 0, 0, 0, 0, 0, 0, 0, 1, start);
        }

        [Fact]
        public void OpensBoardsByIndex()
        {
            // GetBoardNumber is expected to report this count; the finally clears the variable
            // because it is process-wide.
            Environment.SetEnvironmentVariable("PCIE040_BOARDS", "2");
            try
            {
                Assert.Equal(2, PCIE040_NET.PCIE040.GetBoardNumber());
                uint first = 0, second = 0;
                Assert.Equal(0, PCIE040_NET.PCIE040.OpenBoard(0).GetSerialNumber(ref first));
                Assert.Equal(0, PCIE040_NET.PCIE040.OpenBoard(1).GetSerialNumber(ref second));
                Assert.NotEqual(first, second);
                Assert.Null(PCIE040_NET.PCIE040.OpenBoard(2));
                Assert.Null(PCIE040_NET.PCIE040.OpenBoard(-1));
            }
            finally
            {
                Environment.SetEnvironmentVariable("PCIE040_BOARDS", null);
            }
        }

        [Fact]
        public void WatchdogUnitRaisesItsInterruptUntilStopped()
        {
            Assert.Equal(0, Init(4, 0, 1));
            Assert.True(Pump.Until(() => watchdogEvents > 0, 2000));
            Assert.Equal(0x10u, watchdogMask);
            Assert.Equal(0, timerEvents);
            byte[] read = Read(4);
            Assert.InRange(read[0], 1, 30);
            Assert.Equal(1, read[1]);
            // A trigger on a running watchdog succeeds and sets the flag read at index 2.
            Assert.Equal(0, board.TriggerTimerWatchdog(4));
            Assert.Equal(1, Read(4)[2]);

            Assert.Equal(0, board.StopTimerWatchdog(4));
            Assert.Equal(0, Read(4)[1]);
            // Cleared after stopping so only events in the next 100 ms count; a trigger on the
            // stopped unit must then fail.
            watchdogEvents = 0;
            Thread.Sleep(100);
            Assert.Equal(0, watchdogEvents);
            Assert.NotEqual(0, board.TriggerTimerWatchdog(4));
        }

        [Fact]
        public void AllAtOnceCallsActOnTheirModeAlone()
        {
            // Unit 0 is a timer and unit 1 a watchdog, both initialized unstarted, so each
            // start-all call must act on its own mode only.
            Assert.Equal(0, Init(0, 1, 0));
            Assert.Equal(0, Init(1, 0, 0));

            Assert.Equal(0, board.StartAllTimers());
            Assert.Equal(1, Read(0)[1]);
            Assert.Equal(0, Read(1)[1]);
            Assert.True(Pump.Until(() => timerEvents > 0, 2000));
            Assert.Equal(0x01u, timerMask);
            Assert.Equal(0, board.TriggerAllTimers());
            Assert.Equal(1, Read(0)[2]);
            Assert.Equal(0, board.StopAllTimers());
            Assert.Equal(0, Read(0)[1]);

            Assert.Equal(0, board.StartAllWatchdogs());
            Assert.Equal(1, Read(1)[1]);
            Assert.Equal(0, Read(0)[1]);
            Assert.Equal(0, board.TriggerAllWatchdogs());
            Assert.Equal(1, Read(1)[2]);
            Assert.Equal(0, board.StopAllWatchdogs());
            Assert.Equal(0, Read(1)[1]);
            // Unit 0, the timer, never raised a watchdog event.
            Assert.Equal(0u, watchdogMask & 0x01u);
        }

        [Fact]
        public void TemperatureWarningFiresAtOrBelowTheReadTemperature()
        {
            double temperature = 0;
            Assert.Equal(0, board.ReadTemperature(ref temperature));

            // A threshold 10 below the reading should fire, reporting a temperature within half a
            // degree of it; 20 above, nothing fires within 100 ms.
            Assert.Equal(0, board.InitAndStartTemperatureWarning(temperature - 10));
            Assert.True(Pump.Until(() => temperatureEvents > 0, 2000));
            Assert.InRange(warningTemperature, temperature - 0.5, temperature + 0.5);

            temperatureEvents = 0;
            Assert.Equal(0, board.InitAndStartTemperatureWarning(temperature + 20));
            Thread.Sleep(100);
            Assert.Equal(0, temperatureEvents);
            Assert.Equal(0, board.StopTemperatureWarning());
        }

        [Fact]
        public void NoEventAfterTheInterruptRoutineIsRemoved()
        {
            Assert.Equal(0, Init(5, 0, 1));
            Assert.True(Pump.Until(() => watchdogEvents > 0, 2000));
            // Removing the routine while unit 5 runs must end event delivery; the final stop is
            // cleanup with its result unchecked.
            Assert.Equal(0, board.ResetBoardIntRoutine());
            watchdogEvents = 0;
            Thread.Sleep(100);
            Assert.Equal(0, watchdogEvents);
            board.StopTimerWatchdog(5);
        }
    }
}
