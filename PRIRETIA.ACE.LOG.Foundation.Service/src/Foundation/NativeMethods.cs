/*
 * Declares the Win32 calls for rebooting: open the process token, look up the shutdown privilege's
 * LUID, enable it with AdjustTokenPrivileges, then InitiateSystemShutdown, which Windows refuses
 * unless that privilege is enabled; CloseHandle releases the token.
 */
using System;
using System.Runtime.InteropServices;


namespace PRIRETIA.ACE.LOG.Foundation.Service
{
	/// <summary>
	/// advapi32 calls that Service makes to reboot the machine.
	/// </summary>
	internal static class AdvAPI32
	{
		[StructLayout(LayoutKind.Sequential)]
		internal struct LUID
		{
			public int LowPart;
			public int HighPart;
		}

		[StructLayout(LayoutKind.Sequential)]
		internal struct TOKEN_PRIVILEGES
		{
			public int PrivilegeCount;
			/// <summary>
			/// Three ints hold one LUID_AND_ATTRIBUTES inline: LUID low part, high part, then the
			/// attributes.
			/// </summary>
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
			public int[] Privileges;
		}

		/// <summary>
		/// SetLastError keeps the Win32 error code for Marshal.GetLastWin32Error when the call
		/// fails.
		/// </summary>
		[DllImport("advapi32.dll", SetLastError = true)]
		internal static extern bool LookupPrivilegeValue(string lpSystemName, string lpName, ref LUID lpLuid);

		[DllImport("advapi32.dll", SetLastError = true)]
		internal static extern int OpenProcessToken(IntPtr ProcessHandle, int DesiredAccess, ref IntPtr TokenHandle);

		/// <summary>
		/// NewState is a raw pointer, so the caller marshals TOKEN_PRIVILEGES into unmanaged memory
		/// itself.
		/// </summary>
		[DllImport("advapi32.dll", SetLastError = true)]
		internal static extern int AdjustTokenPrivileges(IntPtr TokenHandle, int DisableAllPrivileges, IntPtr NewState, int BufferLength, IntPtr PreviousState, ref int ReturnLength);

		[DllImport("advapi32.dll", SetLastError = true)]
		internal static extern bool InitiateSystemShutdown(string lpMachineName, string lpMessage, int dwTimeout, bool bForceAppsClosed, bool bRebootAfterShutdown);
	}

	/// <summary>
	/// kernel32 calls that Service makes.
	/// </summary>
	internal static class Kernel32
	{
		[DllImport("kernel32.dll", SetLastError = true)]
		internal static extern bool CloseHandle(IntPtr hObject);
	}
}
