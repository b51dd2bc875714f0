namespace WindowsApplication1
{
    /// <summary>
    /// Values of Form1.m_DeviceEnumState, as shown by the device label.
    /// </summary>
    public static class DevState
    {
        public const ulong NO_DEV = 0;
        public const ulong DRV_NEEDED = 1;
        public const ulong DEVICE_FOUND = 2;
    }
}
