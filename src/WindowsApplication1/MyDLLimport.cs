using System;
using System.Runtime.InteropServices;

namespace WindowsApplication1
{
    /// <summary>
    /// The oscilloscope driver (ScopeDriver.dll) and the user32 device-notification calls. Every
    /// USB control transfer, bulk read and measurement goes through here.
    /// </summary>
    public class MyDLLimport
    {
        private const string DriverDll = "ScopeDriver.dll";

        public const int DBT_DEVICEARRIVAL = 0x8000;
        public const int DBT_DEVICEREMOVEPENDING = 0x8003;
        public const int DBT_DEVICEREMOVECOMPLETE = 0x8004;
        public const int DBT_DEVTYP_DEVICEINTERFACE = 0x00000005;
        public const uint DEVICE_NOTIFY_WINDOW_HANDLE = 0x00000000;

        /// <summary>
        /// DEV_BROADCAST_DEVICEINTERFACE. A class, so that it is passed to
        /// RegisterDeviceNotification as the pointer Windows expects.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public class DeviceBroadcastInterface
        {
            public int Size;
            public int DeviceType;
            public int Reserved;
            public Guid ClassGuid;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1)]
            public string Name;
        }

        [DllImport("user32.dll", SetLastError = true)]
        public static extern IntPtr RegisterDeviceNotification(IntPtr hRecipient, DeviceBroadcastInterface NotificationFilter, int Flags);

        [DllImport("user32.dll", SetLastError = true)]
        public static extern bool UnregisterDeviceNotification(IntPtr Handle);

        /// <summary>
        /// Control transfer of one value. Request 0x90 reads a calibration byte and returns it.
        /// </summary>
        [DllImport(DriverDll)]
        public static extern int USBCtrlTrans(byte Request, uint Value, uint Length);

        /// <summary>
        /// Command without a value. Request 0x50 returns the read status, 0x21 when ready.
        /// </summary>
        [DllImport(DriverDll)]
        public static extern int USBCtrlTransSimple(byte Request);

        /// <summary>
        /// Measurement slot of the last frame: codes, kHz, ms, % or counts.
        /// </summary>
        [DllImport(DriverDll)]
        public static extern double GetData(int Index);

        [DllImport(DriverDll)]
        public static extern void SetData(int Index, double Value);

        [DllImport(DriverDll)]
        public static extern void SetInfo(double DataNumPerPixar, int CurrentFreq, byte ChannelMask, int ZrroUniInt, int BufferIndex, uint ReadDataCount);

        [DllImport(DriverDll)]
        public static extern void SetTrigInfo(uint TrigSourceChan, uint TrigMode, byte TrigEdge);

        [DllImport(DriverDll)]
        public static extern void SetStableEnableOrNot(int Enable);

        [DllImport(DriverDll)]
        public static extern void SetReadEnableOrNot(int Enable);

        [DllImport(DriverDll)]
        public static extern void ResetPipe();

        [DllImport(DriverDll)]
        public static extern void CLearBuffer(int Zero0, int Zero1, uint ReadDataCount);

        [DllImport(DriverDll)]
        public static extern void CLearBufferzero(int Zero0, int Zero1, uint ReadDataCount);

        /// <summary>
        /// -1 gives the data buffer for the bulk reads, 0 the frame that recording and playback use.
        /// </summary>
        [DllImport(DriverDll)]
        public static extern IntPtr GetBuffer4Wr(int Index);

        [DllImport(DriverDll)]
        public static extern void AiReadBulkData(int ReadDataCount, uint EventNum, int TimeOut, IntPtr Buffer);

        /// <summary>
        /// Waits for the next event of the read and returns its ID, -1 on timeout or 0x555 after a
        /// pipe reset.
        /// </summary>
        [DllImport(DriverDll)]
        public static extern int EventCheck(int TimeOut);

        [DllImport(DriverDll)]
        public static extern void EquivalentDataDisposal(int Segment, int Start, int Length);

        [DllImport(DriverDll)]
        public static extern void BufferInit();

        /// <summary>
        /// 0 when the device opened.
        /// </summary>
        [DllImport(DriverDll)]
        public static extern int DeviceOpen();

        [DllImport(DriverDll)]
        public static extern void DeviceClose();

        [DllImport(DriverDll)]
        public static extern void SpecifyDevIdx(int Index);

        /// <summary>
        /// Nonzero when the WM_DEVICECHANGE broadcast in lParam is about this device.
        /// </summary>
        [DllImport(DriverDll)]
        public static extern int VerifyDev(IntPtr lParam);
    }
}
