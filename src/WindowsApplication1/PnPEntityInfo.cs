using System;

namespace WindowsApplication1
{
    /// <summary>
    /// The properties of a plug-and-play device found on the USB bus.
    /// </summary>
    public class PnPEntityInfo
    {
        public string PNPDeviceID;
        public string Name;
        public string Description;
        public string Service;
        public string Status;
        public UInt16 VendorID;
        public UInt16 ProductID;
        public Guid ClassGuid;
    }
}
