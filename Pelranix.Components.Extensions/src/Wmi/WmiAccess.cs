/*
 * Queries every instance of one WMI class chosen from WmiClassesEnum and enumerates each
 * instance's properties. All of the work sits in a try block whose catch ignores any exception, so
 * the method returns nothing whether the query succeeds or fails.
 */
using System;
using System.Management;
using Microsoft.Win32;

namespace Pelranix.Components.Extensions.Wmi {
	public enum WmiClassesEnum {
		Win32_Desktop,
		Win32_DesktopMonitor,
		Win32_VideoSettings,
		Win32_VideoConfiguration,
		Win32_VideoController,
		Win32_DisplayConfiguration,
		Win32_DisplayControllerConfiguration,
		CIM_VideoControllerResolution,
		CIM_DesktopMonitor,
		CIM_VideoController,
	};


	public  class WmiAccess {
		public static void DebugOutputAllProperties(WmiClassesEnum wmiClass) {
			try {
				// A scope built with no path points at the local machine's default WMI namespace.
				ManagementScope scope = new ManagementScope();
				// Enum member names are spelled as WMI class names, so ToString yields the class
				// directly; Win32_DesktopMonitor gives "SELECT * FROM Win32_DesktopMonitor".
				ObjectQuery query = new ObjectQuery("SELECT * FROM "+wmiClass.ToString());
				ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);

				foreach (ManagementObject student in searcher.Get()) {
					foreach (PropertyData property in student.Properties) {
					}
				}


			}
			catch (Exception) {
			}
		}



	}
}
