using System;
using System.IO;
using System.Runtime.InteropServices;

namespace NZSDK_CSharpSample
{
	/// <summary>
	/// Loads a native library from the program's folder and hands out delegates for its exports:
	/// kernel32 on Windows, libdl on Linux under Mono.
	/// </summary>
	public class DynamicLibraryLoader : IDisposable
	{
		#region private members

		[DllImport( "kernel32", EntryPoint = "LoadLibraryW", CharSet = CharSet.Unicode )]
		static extern IntPtr LoadLibrary( string fileName );
		[DllImport( "kernel32", EntryPoint = "GetProcAddress", CharSet = CharSet.Ansi )]
		static extern IntPtr Win32GetProcAddress( IntPtr module, string procName );
		[DllImport( "kernel32" )]
		static extern bool FreeLibrary( IntPtr module );

		[DllImport( "libdl.so.2" )]
		static extern IntPtr dlopen( string fileName, int flags );
		[DllImport( "libdl.so.2" )]
		static extern IntPtr dlsym( IntPtr handle, string symbol );
		[DllImport( "libdl.so.2" )]
		static extern int dlclose( IntPtr handle );

		const int RTLD_NOW = 2;

		IntPtr ptrLibrary = IntPtr.Zero;

		static bool IsWindows { get { return Environment.OSVersion.Platform == PlatformID.Win32NT; } }

		#endregion

		/// <summary>
		/// File name of the library, looked up in the program's folder.
		/// </summary>
		protected string releaseFileName;

		public bool Load()
		{
			string path = Path.Combine( AppDomain.CurrentDomain.BaseDirectory, releaseFileName );
			ptrLibrary = IsWindows ? LoadLibrary( path ) : dlopen( path, RTLD_NOW );
			return ( ptrLibrary != IntPtr.Zero );
		}

		/// <summary>
		/// Gives null when the library is not loaded or has no such export.
		/// </summary>
		public Delegate GetProcAddress( string exportName, Type delegateType )
		{
			if ( ptrLibrary == IntPtr.Zero )
				return null;

			IntPtr ptrProc = IsWindows ? Win32GetProcAddress( ptrLibrary, exportName ) : dlsym( ptrLibrary, exportName );
			return ( ptrProc == IntPtr.Zero ) ? null : Marshal.GetDelegateForFunctionPointer( ptrProc, delegateType );
		}

		public virtual void Dispose()
		{
			if ( ptrLibrary == IntPtr.Zero )
				return;

			if ( IsWindows )
				FreeLibrary( ptrLibrary );
			else
				dlclose( ptrLibrary );
			ptrLibrary = IntPtr.Zero;
		}
	}
}
