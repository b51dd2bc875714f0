/*
 * Polls the USB bus on a worker thread and reports whether one fixed device is attached, needs a
 * driver, or is missing. DoWork runs SearchDevice every two seconds until RequestStop sets the
 * volatile flag. SearchDevice queries WMI for USB controller links, filters them by vendor and
 * product ID, and looks up the matching PnP entity to check its class GUID. The result goes into
 * the form's shared m_DeviceEnumState field. The form's label delegate is invoked on the UI thread
 * only when that state changes, so the label is not rewritten on every poll.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.Management;
using System.Text.RegularExpressions;

namespace WindowsApplication1
{
	public class DeviceDetectThread 
	{
		// Volatile is used as hint to the compiler that this data
		// member will be accessed by multiple threads.
		private volatile bool _shouldStop;
                private Form1 c;
                 public  int  Listcount;

		/// <summary>
		/// A zero VendorID or ProductID, or an empty ClassGuid, matches any value. Returns true at
		/// the first matching entity, and false at an entity with no ClassGuid (DRV_NEEDED);
		/// otherwise the state is set to NO_DEV.
		/// </summary>
		private bool SearchDevice(UInt16 VendorID, UInt16 ProductID, Guid ClassGuid)
		{
			// Each Win32_USBControllerDevice instance links a controller to a device through its
			// Dependent reference path; the text after the first '=' is the quoted device ID, and
			// it is used below as a WQL literal.
			ManagementObjectSearcher t_Searcher = new ManagementObjectSearcher("SELECT * FROM Win32_USBControllerDevice");
			PnPEntityInfo t_Info = new PnPEntityInfo();
			// Now enumerate all device connected to USB bus...
			foreach(ManagementObject REntity in t_Searcher.Get())
			{
				// find device deviceid...
				string t_DeviceID = (REntity["Dependent"] as string).Split('=')[1];
				// extract VendorID...
				Match t_Match = Regex.Match(t_DeviceID, @"VID_[0-9|A-F]{4}&PID_[0-9|A-F]{4}");
				// The match is text such as "VID_1234&PID_ABCD". Characters 4–7 hold the vendor
				// hex and characters 13–16 the product hex, giving 0x1234 and 0xABCD.
				if(t_Match.Success)
				{
					// parse out VID...
					UInt16 t_VID = Convert.ToUInt16(t_Match.Value.Substring(4, 4), 16);
					// first check the "VendorID"...
					if(VendorID == 0 || VendorID == t_VID)
					{
						// parse out PID...
						UInt16 t_PID = Convert.ToUInt16(t_Match.Value.Substring(13, 4), 16);
                                                // now  check the "ProductID"...
						if(ProductID == 0 || ProductID == t_PID)
						{
							   // query for the device based on device id query...
							   ManagementObjectSearcher t_Searcher2 = new ManagementObjectSearcher("SELECT * FROM Win32_PnPEntity WHERE DeviceID=" + t_DeviceID);
							   // Several USB links can pass the ID filters, but the first PnP
							   // entity examined ends the whole search, because both of its
							   // branches return.
							   ManagementObjectCollection t_Collection = t_Searcher2.Get();
							   if(t_Collection != null)
							   {
								foreach(ManagementObject t_Entity in t_Collection)
								{
									// now check "Class Guid"...
                                                                                if(t_Entity["ClassGuid"] == null  || t_Entity["ClassGuid"].ToString().Trim().Length == 0)
                                                                                {
                                                                                   // Invoke is synchronous, so the worker blocks until
                                                                                   // the UI thread has updated the label.
                                                                                   if(c.m_DeviceEnumState != DevState.DRV_NEEDED)
                                                                                     { 
                                                                                      c.m_DeviceEnumState = DevState.DRV_NEEDED;
                                                                                       c.Invoke(c.setDevicelabeldelegate,"device needs driver! ");
                                                                                     }
                                                                                   c.m_DeviceEnumState = DevState.DRV_NEEDED;
                                                                                   return false;
                                                                                }
                                                                                else 
                                                                                {
								           // The GUID is parsed only after the empty check above,
								           // because an empty string would make the Guid
								           // constructor throw.
								           Guid t_ClassGuid = new Guid(t_Entity["ClassGuid"] as string);
								          if(ClassGuid == Guid.Empty || ClassGuid == t_ClassGuid)
								           {
									          t_Info.PNPDeviceID = t_Entity["PNPDeviceID"] as string;
									          t_Info.Name = t_Entity["Name"] as string;
									          t_Info.Description = t_Entity["Description"] as string;
									          t_Info.Service = t_Entity["Service"] as string;
										  t_Info.Status = t_Entity["Status"] as string;
									          t_Info.VendorID = t_VID;
									          t_Info.ProductID = t_PID;
									          t_Info.ClassGuid = t_ClassGuid;
                                                                                  if(c.m_DeviceEnumState != DevState.DEVICE_FOUND)
                                                                                  {
                                                                                       c.m_DeviceEnumState = DevState.DEVICE_FOUND;
                                                                                       c.Invoke(c.setDevicelabeldelegate,"" + t_Info.Name + "  is available. ");
                                                                                   }
                                                                                   c.m_DeviceEnumState = DevState.DEVICE_FOUND;
    									           return true;
                                                                            } 
                                                                      }
                                                                }
                                                        }
						}
					}
				}
				 
			}

                // This point is reached only when no link had a matching ID or no entity was
                // returned for one. The label is updated only on the transition into NO_DEV.
                if(c.m_DeviceEnumState != DevState.NO_DEV )
                 {
                              c.m_DeviceEnumState = DevState.NO_DEV ;
                             c.Invoke(c.setDevicelabeldelegate,"device  missing. ");
                 }
                 c.m_DeviceEnumState = DevState.NO_DEV ;
		return false;
		}
		/// <summary>
		/// The loop notices the flag only between iterations, so a stop can wait for the current
		/// WMI query plus up to two seconds of sleep.
		/// </summary>
		public void RequestStop()
		{
			_shouldStop = true;
		}
                  delegate void DeviceDetectThreadDelegate();
            DeviceDetectThreadDelegate EventDelegate;
                  void beginInvokeMethod()
                  {
                   } 
    
		/// <summary>
		/// The argument must be a Form1, or the cast throws InvalidCastException. The form supplies
		/// the shared state field and the label delegate.
		/// </summary>
		public DeviceDetectThread(Control c)
		{
			this.c = (Form1)c;
			_shouldStop = false;
                    EventDelegate = new DeviceDetectThreadDelegate(this.beginInvokeMethod);
		}
          
          
		// This method will be called when the thread is started.
		public void DoWork()
		{
        	
			// The volatile flag makes a write from another thread visible to this loop.
			while(!_shouldStop)
			{
				// must enumerate all PnP devices accessed by USB....
                                SearchDevice(0x8312,0x8312,new Guid("88BAE032-5A81-49F0-BC3D-A4FF138216D6"));
				// The two-second pause sets the polling rate and keeps WMI from being queried
				// continuously.
				System.Threading.Thread.Sleep(2000);
			}
		}
	};
}
