/*
 * Wraps one opened PCIE040 board. A static factory counts the boards, validates an index and opens
 * a native handle, and the instance then forwards timer, watchdog, temperature and serial-number
 * calls with that handle, returning the native status widened to int. After SetBoardIntRoutine
 * registers the stored callback, InterruptFunction decodes the interrupt source bits and raises
 * the Timer, Watchdog or TemperatureWarning events with reused argument objects. The handle is
 * closed only in the finalizer, so the board stays open until the garbage collector finalizes the
 * instance.
 */
using System;
using System.Runtime.InteropServices;

namespace PCIE040_NET
{
    public class PCIE040
    {
        /// <summary>
        /// Zero-based board position, which stays -1 until OpenBoard assigns it.
        /// </summary>
        private int index;
        private IntPtr handle;
        /// <summary>
        /// One argument object per event kind is created once and refilled on each interrupt.
        /// Handlers get the same instance every time, so they must copy any values they want to
        /// keep past the next interrupt.
        /// </summary>
        private TimerEventArgs timerEventArgs;
        private WatchdogEventArgs watchdogEventArgs;
        private TemperatureWarningEventArgs temperatureWarningEventArgs;
        public delegate void TimerEventHandler(object source, TimerEventArgs args);
        public event TimerEventHandler TimerEventReceived;
        public delegate void WatchdogEventHandler(object source, WatchdogEventArgs args);
        public event WatchdogEventHandler WatchdogEventReceived;
        /// <summary>
        /// Held in a field so the delegate given to the native library stays reachable for as long
        /// as this instance does. A collected delegate would leave the library holding a dangling
        /// function pointer.
        /// </summary>
        private DllImport.InterruptFunctionEventHandler interruptFunctionHandler;
        public delegate void TemperatureWarningEventHandler(object source, TemperatureWarningEventArgs args);
        public event TemperatureWarningEventHandler TemperatureWarningEventReceived;

        /// <summary>
        /// Private, so instances come only from OpenBoard, which fills in index and handle after
        /// its checks pass.
        /// </summary>
        private PCIE040()
        {
            this.index = -1;      // invalid
            this.handle = IntPtr.Zero;  // invalid
            this.timerEventArgs = new TimerEventArgs();
            this.watchdogEventArgs = new WatchdogEventArgs();
            this.temperatureWarningEventArgs = new TemperatureWarningEventArgs();
            this.interruptFunctionHandler = new DllImport.InterruptFunctionEventHandler(InterruptFunction);
            GC.KeepAlive(this.interruptFunctionHandler);
        }

        /// <summary>
        /// The close status is ignored, and the fields are reset to their invalid values
        /// afterwards.
        /// </summary>
        ~PCIE040()
        {
            DllImport.i_PCIe040_CloseBoard(this.handle);
            this.index = -1;            // invalid
            this.handle = IntPtr.Zero;  // invalid
        }

        /// <summary>
        /// Returns null with a console message on any failure: the count query fails, the index
        /// lies outside 0..count-1, or the open call returns a nonzero status. With 2 boards, index
        /// 1 opens the second board and index 2 returns null.
        /// </summary>
        public static PCIE040 OpenBoard(int index)
        {
            int BoardNumber;
            IntPtr DeviceHandle = IntPtr.Zero;

            if ((BoardNumber = PCIE040.GetBoardNumber()) == -1)
            {
                Console.WriteLine("GetBoardNumber failed");
                return null; // ERROR
            }
            if ((index < 0) || (index >= BoardNumber))
            {
                Console.WriteLine("index not valid");
                return null; // ERROR
            }
            // The byte cast is lossless here because the range check above keeps index below the
            // count, which is itself at most 255.
            if (DllImport.i_PCIe040_OpenBoardViaIndex((Byte)index, ref DeviceHandle) != 0)
            {
                Console.WriteLine("i_PCIe040_OpenBoardViaIndex failed");
                return null; // ERROR
            }

            PCIE040 instance = new PCIE040();
            instance.index = index;
            instance.handle = DeviceHandle;
            return instance;
        }

        /// <summary>
        /// Maps a nonzero native status to -1. A successful query that finds no boards returns 0,
        /// and OpenBoard then rejects every index.
        /// </summary>
        public static int GetBoardNumber()
        {
            Byte BoardNumber = 0;

            if (DllImport.i_PCIe040_GetNumberOfBoards(ref BoardNumber) != 0)
            {
                return -1; // ERROR
            }
            return BoardNumber;
        }

        /// <summary>
        /// Each set bit of source raises its event, checked in the order timer (0x01), watchdog
        /// (0x02), temperature (0x04). A source of 0x05 therefore raises the timer event and then
        /// the temperature warning in one call. Handlers run synchronously here, before control
        /// returns to the native caller.
        /// </summary>
        private void InterruptFunction(IntPtr handle, Byte overflow, UInt32 source, UInt32 mask, IntPtr args, UInt32 argsSize)
        {
            if ((source & 0x01) != 0)
            {
                timerEventArgs.InterruptMask = mask;
                timerEventArgs.FifoOverflow = overflow;
                this.OnTimerEventReceived(timerEventArgs);
            }
            if ((source & 0x02) != 0)
            {
                watchdogEventArgs.InterruptMask = mask;
                watchdogEventArgs.FifoOverflow = overflow;
                this.OnWatchdogEventReceived(watchdogEventArgs);
            }
            if ((source & 0x04) == 0x04)
            {
                // argsSize counts two-byte values, so twice that many bytes are copied. Only the
                // first value is used below, which requires argsSize of at least 1.
                Byte[] byteArray = new Byte[argsSize * 2]; // p0[], p1[] -> 2 Byte for one value
                Marshal.Copy(args, byteArray, 0, (int)argsSize * 2);

                temperatureWarningEventArgs.InterruptMask = mask;
                temperatureWarningEventArgs.FifoOverflow = overflow;
                // The first value is read as an unsigned 16-bit integer in the machine's byte
                // order, divided by 256, then offset and scaled. For example, a raw 128 gives (0.5
                // - 0.32) / 0.0047 ≈ 38.3.
                temperatureWarningEventArgs.Temperature = ((double)BitConverter.ToUInt16(byteArray, 0) / 256 - 0.32) / 0.0047;

                this.OnTemperatureWarningEventReceived(temperatureWarningEventArgs);
            }
        }

        /// <summary>
        /// Events can fire only after this registration, and the instance must stay alive while the
        /// registration is in effect.
        /// </summary>
        public int SetBoardIntRoutine()
        {
            return (DllImport.i_PCIe040_SetBoardIntRoutine(this.handle, this.interruptFunctionHandler));
        }

        public int ResetBoardIntRoutine()
        {
            return (DllImport.i_PCIe040_ResetBoardIntRoutine(this.handle));
        }

        protected virtual void OnTimerEventReceived(TimerEventArgs eventArgs)
        {
            // The null check avoids a NullReferenceException when nobody subscribes; the event is
            // read once into a local, so a handler removed on another thread cannot make it null
            // between the check and the call.
            TimerEventHandler handler = TimerEventReceived;
            if (handler != null)
            {
                handler(this, eventArgs);
            }
        }

        protected virtual void OnWatchdogEventReceived(WatchdogEventArgs eventArgs)
        {
            WatchdogEventHandler handler = WatchdogEventReceived;
            if (handler != null)
            {
                handler(this, eventArgs);
            }
        }

        /// <summary>
        /// Forwards every setting unchanged and in the same order, with no range checks in managed
        /// code.
        /// </summary>
        public int InitAndStartTimerWatchdog(
            Byte index,
            Byte mode,
            Byte timeUnit,
            Byte timeValue,
            Byte gateFlag,
            Byte gateLevel,
            Byte hardwareTriggerFlag,
            Byte hardwareTriggerLevel,
            Byte warningRelayFlag,
            Byte warningRelayDelayTimeUnit,
            Byte warningRelayDelayTimeValue,
            Byte resetRelayFlag,
            Byte resetRelayMode,
            Byte interruptFlag,
            Byte start)
        {
            return (DllImport.i_PCIe040_InitAndStartTimerWatchdog(
                this.handle,
                index,
                mode,
                timeUnit,
                timeValue,
                gateFlag,
                gateLevel,
                hardwareTriggerFlag,
                hardwareTriggerLevel,
                warningRelayFlag,
                warningRelayDelayTimeUnit,
                warningRelayDelayTimeValue,
                resetRelayFlag,
                resetRelayMode,
                interruptFlag,
                start));
        }

        public int StartTimerWatchdog(Byte index)
        {
            return (DllImport.i_PCIe040_StartTimerWatchdog(this.handle, index));
        }

        public int StopTimerWatchdog(Byte index)
        {
            return (DllImport.i_PCIe040_StopTimerWatchdog(this.handle, index));
        }

        /// <summary>
        /// The four ref arguments are handed straight to the native call, so the caller's variables
        /// receive whatever the library writes.
        /// </summary>
        public int ReadTimerWatchdogStatusAndValue(
            Byte index,
            ref Byte value,
            ref Byte status,
            ref Byte softwareTriggerStatus,
            ref Byte hardwareTriggerStatus)
        {
            return (DllImport.i_PCIe040_ReadTimerWatchdogStatusAndValue(this.handle, index, ref value, ref status, ref softwareTriggerStatus, ref hardwareTriggerStatus));
        }

        public int TriggerTimerWatchdog(Byte index)
        {
            return (DllImport.i_PCIe040_TriggerTimerWatchdog(this.handle, index));
        }

        public int StartAllTimers()
        {
            return (DllImport.i_PCIe040_StartAllTimers(this.handle));
        }

        public int StopAllTimers()
        {
            return (DllImport.i_PCIe040_StopAllTimers(this.handle));
        }

        public int TriggerAllTimers()
        {
            return (DllImport.i_PCIe040_TriggerAllTimers(this.handle));
        }

        public int StartAllWatchdogs()
        {
            return (DllImport.i_PCIe040_StartAllWatchdogs(this.handle));
        }

        public int StopAllWatchdogs()
        {
            return (DllImport.i_PCIe040_StopAllWatchdogs(this.handle));
        }

        public int TriggerAllWatchdogs()
        {
            return (DllImport.i_PCIe040_TriggerAllWatchdogs(this.handle));
        }


        protected virtual void OnTemperatureWarningEventReceived(TemperatureWarningEventArgs eventArgs)
        {
            TemperatureWarningEventHandler handler = TemperatureWarningEventReceived;
            if (handler != null)
            {
                handler(this, eventArgs);
            }
        }

        /// <summary>
        /// value is filled in by the native call with no conversion, unlike the interrupt path,
        /// which computes Temperature from raw bytes.
        /// </summary>
        public int ReadTemperature(ref double value)
        {
            return (DllImport.i_PCIe040_ReadTemperature(this.handle, ref value));
        }

        public int InitAndStartTemperatureWarning(double value)
        {
            return (DllImport.i_PCIe040_InitAndStartTemperatureWarning(this.handle, value));
        }

        public int StopTemperatureWarning()
        {
            return (DllImport.i_PCIe040_StopTemperatureWarning(this.handle));
        }

        public int GetSerialNumber(ref UInt32 serialNumber)
        {
            return (DllImport.i_PCIe040_GetSerialNumber(this.handle, ref serialNumber));
        }

    }

    /// <summary>
    /// FifoOverflow and InterruptMask are copied from the callback's overflow and mask arguments on
    /// each timer interrupt.
    /// </summary>
    public class TimerEventArgs
    {
        public Byte FifoOverflow;
        public UInt32 InterruptMask;
    }
    /// <summary>
    /// Filled the same way as the timer arguments, but only when the watchdog bit is set.
    /// </summary>
    public class WatchdogEventArgs
    {
        public Byte FifoOverflow;
        public UInt32 InterruptMask;
    }
    /// <summary>
    /// Temperature is set only in the 0x04 branch of InterruptFunction, from the first two bytes of
    /// the callback data.
    /// </summary>
    public class TemperatureWarningEventArgs
    {
        public Byte FifoOverflow;
        public UInt32 InterruptMask;
        public double Temperature;
    }
}
