/*
 * Names power management event codes; Unknown at -1 is the fallback before a code is read.
 */
namespace Pelranix.Components.Extensions.Wmi {
	public enum PowerManagementStateEnum {
		Unknown = -1,
		EnteringSuspend = 4,
		ResumeFromSuspend = 7,
		PowerStatusChange = 10,
		OemEvent = 11,
		ResumeAutomatic = 18
	};
}
