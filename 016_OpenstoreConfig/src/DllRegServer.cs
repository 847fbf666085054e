/*
 * Registers a COM library in-process. Register loads the DLL, looks up its DllRegisterServer
 * export and calls it through a delegate. It frees the library whether the call succeeds or
 * throws. The path is fixed at construction.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace OpenstoreConfig
{
	/// <summary>
	/// Registers one COM library by calling its DllRegisterServer export.
	/// </summary>
	public class DllRegServer
	{
		/// <summary>
		/// The export takes no arguments and returns an HRESULT, using the stdcall convention.
		/// </summary>
		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		delegate int DllRegisterServerFunc();

		[DllImport("kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
		static extern IntPtr LoadLibrary(string lpFileName);

		[DllImport("kernel32.dll")]
		static extern bool FreeLibrary(IntPtr hModule);

		/// <summary>
		/// Ansi because GetProcAddress takes export names only as ANSI strings.
		/// </summary>
		[DllImport("kernel32.dll", CharSet = CharSet.Ansi)]
		static extern IntPtr GetProcAddress(IntPtr hModule, string lpProcName);

		readonly string path;

		public DllRegServer(string path)
		{
			this.path = path;
		}

		/// <summary>Throws when the library cannot be loaded, has no export or returns a failing HRESULT.</summary>
		public void Register()
		{
			IntPtr hInst = LoadLibrary(path);
			if (hInst == IntPtr.Zero)
				throw new Win32Exception(Marshal.GetLastWin32Error(), "LoadLibrary failed: " + path);
			try
			{
				IntPtr proc = GetProcAddress(hInst, "DllRegisterServer");
				if (proc == IntPtr.Zero)
					throw new EntryPointNotFoundException("DllRegisterServer not found in " + path);
				DllRegisterServerFunc register = (DllRegisterServerFunc)Marshal.GetDelegateForFunctionPointer(proc, typeof(DllRegisterServerFunc));
				int hr = register();
				// Failure HRESULTs have the high bit set and so are negative as an int. hr < 0
				// therefore catches every failure, while S_OK and S_FALSE pass.
				if (hr < 0)
					Marshal.ThrowExceptionForHR(hr);
			}
			finally
			{
				FreeLibrary(hInst);
			}
		}
	}
}
