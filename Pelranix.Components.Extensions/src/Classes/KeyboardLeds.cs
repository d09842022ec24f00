using System.Runtime.InteropServices;
namespace Pelranix.Components.Extensions.Classes
{
	/// <summary>
	/// Controls Keyboard Led States
	/// </summary>
	public static class KeyboardLeds
	{
		#region External
		/// <summary>
		/// GetKeyState reflects the calling thread's input state, not a global snapshot.
		/// </summary>
		[DllImport("user32.dll", CharSet=CharSet.Auto, ExactSpelling=true)]
		static extern short GetKeyState(int keyCode);
		[DllImport("user32.dll")]
		static extern void keybd_event(byte bVk, byte bScan, uint dwFlags, int dwExtraInfo);
		#endregion

		#region Constants
		const byte VK_SHIFT = 0x10;
		const byte VK_CAPSLOCK = 0x14;
		const byte VK_NUMLOCK = 0x90;
		const byte VK_SCROLLLOCK = 0x91;
		const uint KEYEVENTF_EXTENDEDKEY = 1;
		const int KEYEVENTF_KEYUP = 0x0002;
		const int KEYEVENTF_KEYDOWN = 0x0;
		#endregion

		#region Properties
		public static bool CapsLock {
			get {
				 return GetCapsLock();
			}
			set {
				SetCapsLock(value); 
			}
		}
		public static bool NumLock {
			get { 
				return GetNumLock(); 
			}
			set {
				SetNumLock(value); 
			}
		}
		public static bool ScrollLock {
			get {
				return GetScrollLock();
			}
			set {
				SetScrollLock(value); 
			}
		}
		#endregion

		#region Methods
		static bool GetCapsLock() {
			// Any nonzero state counts as on, so a key held down also reads as on.
			return (((ushort)GetKeyState(VK_CAPSLOCK)) & 0xffff) != 0;
		}
		static void SetCapsLock(bool value) {
			// Toggles only when the state differs, so repeated calls with the same value send no
			// key events.
			if (GetCapsLock() != value) {
				// Simulate a key press
				keybd_event(VK_CAPSLOCK, 0x45, KEYEVENTF_EXTENDEDKEY, 0);
				// Simulate a key release
				keybd_event(VK_CAPSLOCK, 0x45, KEYEVENTF_EXTENDEDKEY | KEYEVENTF_KEYUP, 0);
				// We set the ShiftKey to correct state 
				//   cuz SetCapsLock causes to CapsLock to turn on if ShiftKey is holded.
				//   Hoho, it's magic...
				if (!value) {
					keybd_event(VK_SHIFT, 0x45, KEYEVENTF_EXTENDEDKEY, 0);
					keybd_event(VK_SHIFT, 0x45, KEYEVENTF_EXTENDEDKEY | KEYEVENTF_KEYUP, 0);
				}
			}
		}
		static bool GetNumLock() {
			return (((ushort)GetKeyState(VK_NUMLOCK)) & 0xffff) != 0;
		}
		static void SetNumLock(bool value) {
			// A press must be followed by its release, or the key stays logically held.
			if (GetNumLock()  != value ) {
				// Simulate a key press
				keybd_event(VK_NUMLOCK, 0x45, KEYEVENTF_EXTENDEDKEY, 0);
				// Simulate a key release
				keybd_event(VK_NUMLOCK, 0x45, KEYEVENTF_EXTENDEDKEY | KEYEVENTF_KEYUP, 0);
			}
		}
		static bool GetScrollLock() {
			return (((ushort)GetKeyState(VK_SCROLLLOCK)) & 0xffff) != 0;
		}
		static void SetScrollLock(bool value) {
			if (GetScrollLock() != value) {
				// Simulate a key press
				keybd_event(VK_SCROLLLOCK, 0x45, KEYEVENTF_EXTENDEDKEY, 0);
				// Simulate a key release
				keybd_event(VK_SCROLLLOCK, 0x45, KEYEVENTF_EXTENDEDKEY | KEYEVENTF_KEYUP, 0);
			}
		}
		#endregion
	}
}
