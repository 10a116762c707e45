/*
 * Declares the managed entry points into the native PCIE040.dll that the PCIE040 wrapper class
 * calls, plus the delegate type that the library calls back through on interrupts. Each import
 * returns a short status. The wrapper passes that status on unchanged, except in OpenBoard and
 * GetBoardNumber, which treat a nonzero status as failure. A device handle obtained from
 * i_PCIe040_OpenBoardViaIndex is the first argument of most other imports and is released with
 * i_PCIe040_CloseBoard.
 */
using System;
using System.Runtime.InteropServices;

namespace PCIE040_NET
{
    public class DllImport
    {
        /// <summary>
        /// The board count comes back through a single byte, so at most 255 boards can be reported.
        /// </summary>
        [DllImport("PCIE040.dll")]
        public static extern short i_PCIe040_GetNumberOfBoards(ref Byte boardNumber);

        [DllImport("PCIE040.dll")]
        public static extern short i_PCIe040_GetSerialNumber(IntPtr deviceHandle, ref UInt32 serialNumber);

        /// <summary>
        /// The index is only a byte, so the wrapper checks it against the board count before
        /// calling, and the opened handle is written back through deviceHandle.
        /// </summary>
        [DllImport("PCIE040.dll")]
        public static extern short i_PCIe040_OpenBoardViaIndex(Byte index, ref IntPtr deviceHandle);

        [DllImport("PCIE040.dll")]
        public static extern short i_PCIe040_CloseBoard(IntPtr deviceHandle);

        /// <summary>
        /// The delegate is marshaled to a native function pointer for this call only, and the
        /// marshaler does not keep it reachable. The caller must therefore hold a reference to it
        /// for as long as the library may call it.
        /// </summary>
        [DllImport("PCIE040.dll")]
        public static extern short i_PCIe040_SetBoardIntRoutine(
            IntPtr h_DeviceHandle,
            [MarshalAs(UnmanagedType.FunctionPtr)]
            InterruptFunctionEventHandler interruptFunction);

        [DllImport("PCIE040.dll")]
        public static extern short i_PCIe040_ResetBoardIntRoutine(IntPtr h_DeviceHandle);

        [DllImport("PCIE040.dll")]
        public static extern short i_PCIe040_InitAndStartTimerWatchdog(
            IntPtr deviceHandle,
            Byte Index,
            Byte Mode,
            Byte TimeUnit,
            Byte TimeValue,
            Byte GateFlag,
            Byte GateLevel,
            Byte HardwareTriggerFlag,
            Byte HardwareTriggerLevel,
            Byte WarningRelayFlag,
            Byte WarningRelayDelayTimeUnit,
            Byte WarningRelayDelayTimeValue,
            Byte ResetRelayFlag,
            Byte ResetRelayMode,
            Byte InterruptFlag,
            Byte Start);

        [DllImport("PCIE040.dll")]
        public static extern short i_PCIe040_StartTimerWatchdog(
            IntPtr deviceHandle,
            Byte Index);

        [DllImport("PCIE040.dll")]
        public static extern short i_PCIe040_StopTimerWatchdog(
            IntPtr deviceHandle,
            Byte Index);

        /// <summary>
        /// The four byte outputs are passed by reference so the library can fill them in, and their
        /// prior values are sent in as well.
        /// </summary>
        [DllImport("PCIE040.dll")]
        public static extern short i_PCIe040_ReadTimerWatchdogStatusAndValue(
            IntPtr deviceHandle,
            Byte Index,
            ref Byte Value,
            ref Byte Status,
            ref Byte SoftwareTriggerStatus,
            ref Byte HardwareTriggerStatus);

        [DllImport("PCIE040.dll")]
        public static extern short i_PCIe040_TriggerTimerWatchdog(
            IntPtr deviceHandle,
            Byte Index);

        [DllImport("PCIE040.dll")]
        public static extern short i_PCIe040_StartAllTimers(IntPtr deviceHandle);

        [DllImport("PCIE040.dll")]
        public static extern short i_PCIe040_StopAllTimers(IntPtr deviceHandle);

        [DllImport("PCIE040.dll")]
        public static extern short i_PCIe040_TriggerAllTimers(IntPtr deviceHandle);

        [DllImport("PCIE040.dll")]
        public static extern short i_PCIe040_StartAllWatchdogs(IntPtr deviceHandle);

        [DllImport("PCIE040.dll")]
        public static extern short i_PCIe040_StopAllWatchdogs(IntPtr deviceHandle);

        [DllImport("PCIE040.dll")]
        public static extern short i_PCIe040_TriggerAllWatchdogs(IntPtr deviceHandle);

        [DllImport("PCIE040.dll")]
        public static extern short i_PCIe040_ReadTemperature(
            IntPtr deviceHandle,
            ref double d_Value);

        [DllImport("PCIE040.dll")]
        public static extern short i_PCIe040_InitAndStartTemperatureWarning(
            IntPtr deviceHandle,
            double Value);

        [DllImport("PCIE040.dll")]
        public static extern short i_PCIe040_StopTemperatureWarning(
            IntPtr deviceHandle);

        /// <summary>
        /// The delegate is declared Cdecl, while the imports above use the platform default
        /// convention. Its parameter list must match PCIE040.InterruptFunction, which is bound to
        /// this type.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void InterruptFunctionEventHandler(IntPtr handle, Byte overflow, UInt32 source, UInt32 mask, IntPtr args, UInt32 argsSize);
    }
}
