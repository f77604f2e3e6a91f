/*
 * Wraps a native NZSDK library and chooses, by SDKKind, between two native function sets:
 * NZ_Create/NZ_Command/NZ_Delete for RHINO and NRS, and NZ_VMS_* for NVR. The constructor names
 * the library and, if the inherited Load succeeds, creates a native session handle; SdkHandle also
 * creates one on demand when none exists. The operation methods turn their managed arguments into
 * up to five IntPtr arguments and pass them through Command, which dispatches on the kind.
 * Unmanaged buffers are allocated before each call and freed after it. Release disconnects and
 * deletes the handle, and Dispose runs it before the base loader's disposal.
 */
using System;
using System.Runtime.InteropServices;

namespace NZSDK_CSharpSample
{
	/// <summary>
	/// Enternal NZSDK architecture.
	/// </summary>
	public class NZSDK : DynamicLibraryLoader
	{
		#region define, enum, struct, delegate

		/// <summary>
		/// Every Commands value is this base plus an offset, so the high bits mark the SDK command
		/// range. For example, PtzMovePreset is 0x10000000 + 0x00020024 = 0x10020024.
		/// </summary>
		public const uint CommandBase = 0x10000000;

		/// <summary>
		/// Callback shape for log search messages: a message kind, two message-specific pointers,
		/// and the user pointer given at registration.
		/// </summary>
		public delegate void LogSearchHandler( LogSearchMessages message, IntPtr param1, IntPtr param2, IntPtr userParam );
		public delegate void ExportMessageHandler( ExportMessages message, IntPtr param1, IntPtr param2, IntPtr userParam );

		/// <summary>
		/// Fixed at construction; selects the native function set and the model passed to
		/// NZ_CreateEx.
		/// </summary>
		public enum SDKKinds
		{
			RHINO = 0,
			NRS = 1,
			NVR = 2,
		}

		public enum SessionTypes
		{
			Live = 0,
			Playback = 1,
		}

		public enum Models
		{
			Unknown = 0,
			Rhino = 1,
			Leopard = 2,
		}

		public enum CodecKinds
		{
			H264 = 0,
			MPEG4 = 1,
			JPEG = 2,
			YUV420P = 3,
			PCM = 4,
			G711A = 5,
			G711U = 6,
			G726 = 7
		}

		/// <summary>
		/// Offsets are grouped by feature in the second 16-bit word: 0x0001 for stream open/close,
		/// 0x0002 for PTZ, 0x0003 for talk, 0x0004 for view, 0x0005 for playback and 0x0006 for
		/// export.
		/// </summary>
		public enum Commands : uint
		{
			Unknown = CommandBase + 0x00000000,

			Connect = CommandBase + 0x00000001,
			Disconnect = CommandBase + 0x00000002,

			OpenVideo = CommandBase + 0x00010001,
			CloseVideo = CommandBase + 0x00010002,

			OpenAudio = CommandBase + 0x00010011,
			CloseAudio = CommandBase + 0x00010012,

			OpenEvent = CommandBase + 0x00010021,
			CloseEvent = CommandBase + 0x00010022,

			GetRecordedData = CommandBase + 0x00011001,


			GetStream = CommandBase + 0x00012001,
			ReleaseStream = CommandBase + 0x00012002,

			PtzMoveLeft = CommandBase + 0x00020001,
			PtzMoveRight = CommandBase + 0x00020002,
			PtzMoveUp = CommandBase + 0x00020003,
			PtzMoveDown = CommandBase + 0x00020004,
			PtzMoveLeftUp = CommandBase + 0x00020005,
			PtzMoveLeftDown = CommandBase + 0x00020006,
			PtzMoveRightUp = CommandBase + 0x00020007,
			PtzMoveRightDown = CommandBase + 0x00020008,
			PtzZoomTele = CommandBase + 0x00020011,
			PtzZoomWide = CommandBase + 0x00020012,
			PtzFocusIn = CommandBase + 0x00020013,
			PtzFocusOut = CommandBase + 0x00020014,
			PtzGetPresetCount = CommandBase + 0x00020021,
			PtzGetPresets = CommandBase + 0x00020022,
			PtzSetPreset = CommandBase + 0x00020023,
			PtzMovePreset = CommandBase + 0x00020024,
			PtzTourStart = CommandBase + 0x00020031,
			PtzTourStop = CommandBase + 0x00020032,
			PtzAux = CommandBase + 0x00020033,
			PtzGetPositionSpecification = CommandBase + 0x00020034,
			PtzGetPosition = CommandBase + 0x00020035,
			PtzSetPosition = CommandBase + 0x00020036,

			StartTalk = CommandBase + 0x00030001,
			StopTalk = CommandBase + 0x00030002,
			SendWave = CommandBase + 0x00030003,

			ViewResize = CommandBase + 0x00040001,
			ViewShowSelection = CommandBase + 0x00040003,
			ViewShowZone = CommandBase + 0x00040004,
			ViewShowDetect = CommandBase + 0x00040005,
			ViewShowName = CommandBase + 0x00040006,
			ViewRotate = CommandBase + 0x00040007,
			ViewShowNameEx = CommandBase + 0x00040008,

			PlaybackOpenVideo = CommandBase + 0x00050001,
			PlaybackCloseVideo = CommandBase + 0x00050002,
			PlaybackPlay = CommandBase + 0x00050003,
			PlaybackPause = CommandBase + 0x00050004,
			PlaybackSpeed = CommandBase + 0x00050005,

			// export (rhino/leopard only)
			ExportVideo = CommandBase + 0x00060001,
			CancelExportVideo = CommandBase + 0x00060002,
			ExportImage = CommandBase + 0x00060003,

			// vms data (nvr only)
			GetDatas = CommandBase + 0x00100001,			
		}

		public enum StreamTypes
		{
			Video,
			Audio,
			Event,
			CameraDisconnected,
			ServerDisconnected,
		}

		public enum EventTypes
		{
			// rhino/leopard or nvr capability
			Record,	// 0
			Alarm,	// 1
			Motion, // 2
			// rhino/leopard only
			LossVideoHighStream,	// 3
			LossVideoLowStream,		// 4
			TextIn,					// 5
			DiskTemperature,		// 6
			DiskSMART,				// 7
			DiskBad,				// 8
		}

		public enum LogSearchMessages
		{
			Data,
			Finished,
		}

		public enum ExportMessages
		{
			Started,
			Finished,
			Updated,
		}

		public enum StatusTypes
		{
			CameraConnected,
			CameraVideoLoss,
			ServerConnected,			
			ServerVideoLoss,
		}

		/// <summary>
		/// A union. All four members overlay offset 0, so only the member that matches the
		/// enclosing Stream's Type holds meaningful data, and the struct's size is that of the
		/// largest member.
		/// </summary>
		[StructLayout( LayoutKind.Explicit )]
		public struct StreamData
		{
			[FieldOffset(0)]
			public StreamVideo Video;
			[FieldOffset(0)]
			public StreamAudio Audio;
			[FieldOffset(0)]
			public StreamEvent Event;
			[FieldOffset(0)]
			public StreamStatus Status;
		}

		[StructLayout( LayoutKind.Sequential )]
		public struct StreamVideo
		{
			public CodecKinds Codec;
			/// <summary>
			/// Stored as a 64-bit field on any platform, so it holds the native payload address;
			/// StreamLength gives the payload size in bytes.
			/// </summary>
			public ulong Stream;
			public int StreamLength;
			/// <summary>
			/// Marshalled as a 4-byte Win32 BOOL rather than a 1-byte value, keeping the field
			/// offsets aligned with the native struct.
			/// </summary>
			[MarshalAs( UnmanagedType.Bool )]
			public bool KeyFrame;
			public uint Width;
			public uint Height;
			[MarshalAs( UnmanagedType.Bool )]
			public bool RecordingStatus;
		}

		[StructLayout( LayoutKind.Sequential )]
		public struct StreamAudio
		{
			public CodecKinds Codec;
			public ulong Stream;
			public int StreamLength;			
			public int BitRate;
			public int SampleRate;
			public int Channels;
			public int BitPerSample;
		}

		[StructLayout( LayoutKind.Sequential )]
		public struct StreamEvent
		{
			public EventTypes Event;
			[MarshalAs( UnmanagedType.Bool )]
			public bool Triggered;
			public int DataSize;
			/// <summary>
			/// A 64-bit slot that holds a native address for the extra data; DataSize gives its
			/// size.
			/// </summary>
			public ulong ExtraData;
		}

		[StructLayout( LayoutKind.Sequential )]
		public struct StreamStatus
		{			
			public StatusTypes Status;
			[MarshalAs( UnmanagedType.Bool )]
			public bool Triggered;
			public int DataSize;
			public ulong ExtraData;
		}

		/// <summary>
		/// A sequential mirror of the native stream record, so the field order and types must not
		/// change.
		/// </summary>
		[StructLayout( LayoutKind.Sequential )]
		public struct Stream 
		{			
			public StreamTypes Type;
			public int Channel;
			public int StreamNumber;
			public SYSTEMTIME SystemTime;			// for realtime data
			public uint FileTime;					// for recorded data
			public ushort Milisecond;				// for recorded data
			public StreamData Data;
		}

		[StructLayout( LayoutKind.Sequential )]
		public struct PtzPosition
		{
			public double PanPosition;
			public double TiltPosition;
			public double ZoomPosition;
		}

		[StructLayout( LayoutKind.Sequential )]
		public struct PtzPositionSpecification
		{
			[MarshalAs( UnmanagedType.Bool )]
			public bool SupportPanTiltPosition;
			[MarshalAs( UnmanagedType.Bool )]
			public bool SupportZoomPosition;
			public double MinPanPosition;
			public double MaxPanPosition;
			public double MinTiltPosition;
			public double MaxTiltPosition;
			public double MinZoomPosition;
			public double MaxZoomPosition;
		}

		[StructLayout( LayoutKind.Sequential )]
		public struct SYSTEMTIME
		{
			public ushort Year;
			public ushort Month;
			public ushort DayOfWeek;
			public ushort Day;
			public ushort Hour;
			public ushort Minute;
			public ushort Second;
			public ushort Milliseconds;
		}

		public enum VmsDataTypes
		{
			Unknown = 0,
			Camera = 1,
			Nrs = 2,
			RecordSchedule = 3,
			User = 4,
			Client = 5,
			Facility = 6,
		}

		public enum PtzDirection
		{
			LeftUp,
			Up,
			RightUp,
			Left,
			Right,
			LeftDown,
			Down,
			RightDown,
		}

		public enum ExportVideoFormat
		{
			Avi,
			Exe,
		}

		public enum ExportImageFormat
		{
			Bmp,
			Png,
			Jpg,
			Tif,
		}

		[StructLayout( LayoutKind.Sequential )]
		public struct ViewFont
		{
			/// <summary>
			/// Inline fixed buffer of 32 characters in the struct's default character set, so
			/// longer names are truncated.
			/// </summary>
			[MarshalAs( UnmanagedType.ByValTStr, SizeConst = 32 )]
			public string FontName;
			public int Height;
		}

		public enum ZoomMethod
		{
			Tele,
			Wide,
		}

		/// <summary>
		/// Unsigned, matching the uint returned by NZ_VMS_GetLastError, so the result can be
		/// compared with these values.
		/// </summary>
		public enum VMSErrorCodes : uint
		{
			Ok = 0,
			Invalid = 1,
			NotOnline = 3,
			Internal = 4,
			AlreadyRunning = 5,
			DiskFull = 6,
			SystemError = 7,
			NotFound = 8,

			ServerAuth = 500,
			ServerInvalid = 501,

			Exception = 1000,
		}

		#endregion



		#region private members

		/// <summary>
		/// Native session handle. Zero means no session exists; Release resets it to zero after
		/// deleting the session.
		/// </summary>
		IntPtr ptrHandle = IntPtr.Zero;
		SDKKinds sdkKind;

		#endregion

		#region server method

		/// <summary>
		/// These delegates carry no calling-convention attribute, so the runtime's default for
		/// native function pointers applies. Each bool return is marshalled as a 4-byte BOOL.
		/// </summary>
		protected delegate IntPtr NZCreateDelegate( SessionTypes session );
		protected delegate IntPtr NZCreateExDelegate( SessionTypes session, Models model );
		protected delegate void NZDeleteDelegate( IntPtr handle );
		protected delegate bool NZCommandDelegate( IntPtr handle, Commands command, IntPtr arg1, IntPtr arg2, IntPtr arg3, IntPtr arg4, IntPtr arg5 );

		protected delegate IntPtr NZVMSCreateDelegate();
		protected delegate void NZVMSDeleteDelegate( IntPtr handle );
		protected delegate uint NZVMSGetLastErrorDelegate( IntPtr handle );
		protected delegate void NZVMSReleaseDataDelegate( IntPtr buffer );
		protected delegate bool NZVMSCommandDelegate( IntPtr handle, Commands command, IntPtr arg1, IntPtr arg2, IntPtr arg3, IntPtr arg4, IntPtr arg5 );

		/// <summary>
		/// Each property access calls GetProcAddress again and casts the result to the delegate
		/// type, rather than holding it in a field.
		/// </summary>
		protected NZCreateDelegate _NZCreate { get { return (NZCreateDelegate)GetProcAddress( "NZ_Create", typeof(NZCreateDelegate) ); } }
		protected NZCreateExDelegate _NZCreateEx { get { return (NZCreateExDelegate)GetProcAddress( "NZ_CreateEx", typeof(NZCreateExDelegate) ); } }
		protected NZDeleteDelegate _NZDelete { get { return (NZDeleteDelegate)GetProcAddress( "NZ_Delete", typeof(NZDeleteDelegate) ); } }
		protected NZCommandDelegate _NZCommand { get { return (NZCommandDelegate)GetProcAddress( "NZ_Command", typeof(NZCommandDelegate) ); } }

		protected NZVMSCreateDelegate _NZVMSCreate { get { return (NZVMSCreateDelegate)GetProcAddress( "NZ_VMS_Create", typeof(NZVMSCreateDelegate) ); } }
		protected NZVMSDeleteDelegate _NZVMSDelete { get { return (NZVMSDeleteDelegate)GetProcAddress( "NZ_VMS_Delete", typeof(NZVMSDeleteDelegate) ); } }
		protected NZVMSGetLastErrorDelegate _NZVMSGetLastError { get { return (NZVMSGetLastErrorDelegate)GetProcAddress( "NZ_VMS_GetLastError", typeof(NZVMSGetLastErrorDelegate) ); } }
		protected NZVMSReleaseDataDelegate _NZVMSReleaseData { get { return (NZVMSReleaseDataDelegate)GetProcAddress( "NZ_VMS_ReleaseData", typeof(NZVMSReleaseDataDelegate) ); } }
		protected NZVMSCommandDelegate _NZVMSCommand { get { return (NZVMSCommandDelegate)GetProcAddress( "NZ_VMS_Command", typeof(NZVMSCommandDelegate) ); } }

		#endregion
		
		
		#region ctor, dtor, property


		/// <summary>
		/// If Load returns false, Create is skipped and ptrHandle stays zero.
		/// </summary>
		public NZSDK( SDKKinds kind )
		{
			sdkKind = kind;

			releaseFileName = "NZSDK.dll";
			if ( Load() )
				Create();
		}

		/// <summary>
		/// Reports only whether a handle exists right now. A later Command call can still create
		/// one through SdkHandle.
		/// </summary>
		public bool IsCreated { get { return ( ptrHandle != IntPtr.Zero ) ? true : false; } }
		public SDKKinds SDKKind { get { return sdkKind; } }

		#endregion

		#region create, release

		/// <summary>
		/// Creates the session on first use when none exists, using the same kind-to-function
		/// mapping as Create. Later reads return the cached handle.
		/// </summary>
		protected IntPtr SdkHandle
		{
			get
			{
				if ( ptrHandle != IntPtr.Zero )
					return ptrHandle;

				switch ( sdkKind )
				{
					case SDKKinds.RHINO: ptrHandle = _NZCreateEx( SessionTypes.Live, Models.Rhino ); break;
					case SDKKinds.NRS: ptrHandle = _NZCreateEx( SessionTypes.Live, Models.Leopard ); break;
					case SDKKinds.NVR: ptrHandle = _NZVMSCreate(); break;
				}
				return ptrHandle;
			}
		}

		/// <summary>
		/// Releases any existing session first, so the old handle is disconnected and deleted
		/// before it is replaced.
		/// </summary>
		protected void Create()
		{
			Release();

			switch ( sdkKind )
			{
				case SDKKinds.RHINO: ptrHandle = _NZCreateEx( SessionTypes.Live, Models.Rhino ); break;
				case SDKKinds.NRS: ptrHandle = _NZCreateEx( SessionTypes.Live, Models.Leopard ); break;
				case SDKKinds.NVR: ptrHandle = _NZVMSCreate(); break;
			}
		}

		/// <summary>
		/// Disconnect must come before the delete, while the handle is still valid. The handle is
		/// non-zero here, so Disconnect's trip through SdkHandle does not create a new session.
		/// </summary>
		protected void Release()
		{
			if ( ptrHandle == IntPtr.Zero )
				return;

			Disconnect();

			// The delete function must belong to the same set as the create function, so the
			// switch mirrors the one in Create.
			switch ( sdkKind )
			{
				case SDKKinds.RHINO:
				case SDKKinds.NRS: _NZDelete( ptrHandle ); break;
				case SDKKinds.NVR: _NZVMSDelete( ptrHandle ); break;
			}
			ptrHandle = IntPtr.Zero;
		}
		#endregion

		#region command


		/// <summary>
		/// The shorter overloads fill the unused argument slots with IntPtr.Zero and forward to the
		/// five-argument form.
		/// </summary>
		protected bool Command( Commands command )
		{
			return Command( command, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero );
		}

		protected bool Command( Commands command, IntPtr arg1 )
		{
			return Command( command, arg1, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero );
		}

		protected bool Command( Commands command, IntPtr arg1, IntPtr arg2 )
		{
			return Command( command, arg1, arg2, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero );
		}

		protected bool Command( Commands command, IntPtr arg1, IntPtr arg2, IntPtr arg3 )
		{
			return Command( command, arg1, arg2, arg3, IntPtr.Zero, IntPtr.Zero );
		}

		protected bool Command( Commands command, IntPtr arg1, IntPtr arg2, IntPtr arg3, IntPtr arg4 )
		{
			return Command( command, arg1, arg2, arg3, arg4, IntPtr.Zero );
		}

		/// <summary>
		/// RHINO and NRS go through NZ_Command and NVR goes through NZ_VMS_Command. Reading
		/// SdkHandle here may create the session first.
		/// </summary>
		protected bool Command( Commands command, IntPtr arg1, IntPtr arg2, IntPtr arg3, IntPtr arg4, IntPtr arg5 )
		{
			switch ( sdkKind )
			{
				case SDKKinds.RHINO:
				case SDKKinds.NRS: return _NZCommand( SdkHandle, command, arg1, arg2, arg3, arg4, arg5 );
				case SDKKinds.NVR: return _NZVMSCommand( SdkHandle, command, arg1, arg2, arg3, arg4, arg5 );
			}

			// Reached only for an SDKKinds value outside the three named members; no native call
			// is made.
			return false;
		}
		#endregion
		
		#region method


		// connect
		public bool Connect( string address, string port, string loginId, string password )
		{
			// NVR takes the port as a number packed into the pointer argument, so a non-numeric port
			// throws FormatException here, before any buffer is allocated or native call made.
			IntPtr nvrPort = ( sdkKind == SDKKinds.NVR ) ? new IntPtr( int.Parse( port ) ) : IntPtr.Zero;
			// UTF-16 copies in unmanaged memory; each one is freed after the Command call returns.
			IntPtr ptrAddress = Marshal.StringToHGlobalUni( address );
			IntPtr ptrLoginId = Marshal.StringToHGlobalUni( loginId );
			IntPtr ptrPassword = Marshal.StringToHGlobalUni( password );
			bool ret = false;

			// RHINO and NRS take the port as a wide string; NVR takes the number read above.
			switch ( sdkKind )
			{
				case SDKKinds.RHINO:
				case SDKKinds.NRS:
					IntPtr ptrPort = Marshal.StringToHGlobalUni( port );
					ret = Command( Commands.Connect, ptrAddress, ptrPort, ptrLoginId, ptrPassword );
					Marshal.FreeHGlobal( ptrPort );
					break;

				case SDKKinds.NVR:
					// For example, port "8080" arrives here as IntPtr(8080), not as a string
					// pointer.
					ret = Command( Commands.Connect, ptrAddress, nvrPort, ptrLoginId, ptrPassword );
					break;
			}
			Marshal.FreeHGlobal( ptrAddress );
			Marshal.FreeHGlobal( ptrLoginId );
			Marshal.FreeHGlobal( ptrPassword );
			return ret;
		}

		// disconnect
		public void Disconnect()
		{
			// The boolean result of the command is discarded.
			Command( Commands.Disconnect );
		}

		// get vms datas
		public bool GetDatas( VmsDataTypes type, ref string data )
		{
			// out : xmlBuffer length
			IntPtr ptrXmlLength = Marshal.AllocHGlobal( 4 );
			// Starts the length at zero so a failed call leaves a defined value in place; the
			// string is taken up to its terminator, not by this length.
			Marshal.WriteInt32( ptrXmlLength, 0 );

			// out : xmlBuffer address, starting as a null address of pointer size
			GCHandle gc = GCHandle.Alloc( IntPtr.Zero, GCHandleType.Pinned );
			IntPtr ptrXmlBuffer = gc.AddrOfPinnedObject();


			// method
			bool ret = Command( Commands.GetDatas, new IntPtr( (int)type ), ptrXmlBuffer, ptrXmlLength );

			// release xmlBuffer data buffer
			// The native call writes the address of its own buffer into the pinned slot; that
			// buffer is read as an ANSI string and must go back through NZ_VMS_ReleaseData, not
			// FreeHGlobal. A call that writes no address leaves the slot null: a null string
			// here, and NULL to NZ_VMS_ReleaseData.
			IntPtr ptrXmlData = Marshal.ReadIntPtr( ptrXmlBuffer );
			data = Marshal.PtrToStringAnsi( ptrXmlData );
			_NZVMSReleaseData( ptrXmlData );

			// release arguments buffer
			gc.Free();
			// The pinned slot and the length cell are the managed side's own allocations and are
			// freed here, after the native buffer has been released.
			Marshal.FreeHGlobal( ptrXmlLength );
			return ret;
		}

		// video stream
		public bool OpenVideo( int channel, int streamNumber, IntPtr ptrWindowHandle )
		{
			// The third argument is 1 when a window handle is given and 0 for IntPtr.Zero; the
			// handle itself goes in the fourth.
			return Command( Commands.OpenVideo, new IntPtr( channel ), new IntPtr( streamNumber ), new IntPtr( ( ptrWindowHandle == IntPtr.Zero ) ? 0 : 1 ), ptrWindowHandle );
		}

		public void CloseVideo( int channel, int streamNumber )
		{
			Command( Commands.CloseVideo, new IntPtr( channel ), new IntPtr( streamNumber ) );
		}

		public void ViewResize( int channel, int streamNumber )
		{
			Command( Commands.ViewResize, new IntPtr( channel ), new IntPtr( streamNumber ) );
		}

		public void ViewShowSelection( int channel, int streamNumber, bool visible )
		{
			// Convert.ToInt32 maps true to 1 and false to 0.
			Command( Commands.ViewShowSelection, new IntPtr( channel ), new IntPtr( streamNumber ), new IntPtr( Convert.ToInt32( visible ) ) );
		}

		public void ViewShowName( int channel, int streamNumber, string name, int fontHeight )
		{
			// The name goes over as a UTF-16 string and fontHeight as a plain integer. The string
			// buffer is freed once the call returns.
			IntPtr ptrName = Marshal.StringToHGlobalUni( name );

			Command( Commands.ViewShowName, new IntPtr( channel ), new IntPtr( streamNumber ), ptrName, new IntPtr( fontHeight ) );

			Marshal.FreeHGlobal( ptrName );
		}

		// pan/tilt
		public void PanTiltControl( PtzDirection direction, int channel, int speed )
		{
			// All eight cases send the same argument pattern: channel, the constant 1, speed, and
			// a fourth flag that is 1 only when speed is 0. For example, speed 5 gives flag 0 and
			// speed 0 gives flag 1. A direction value with no case sends nothing.
			switch ( direction )
			{
				case PtzDirection.LeftUp: Command( Commands.PtzMoveLeftUp, new IntPtr( channel ), new IntPtr( 1 ), new IntPtr( speed ), new IntPtr( ( speed == 0 ) ? 1 : 0 ) ); break;
				case PtzDirection.Up: Command( Commands.PtzMoveUp, new IntPtr( channel ), new IntPtr( 1 ), new IntPtr( speed ), new IntPtr( ( speed == 0 ) ? 1 : 0 ) ); break;
				case PtzDirection.RightUp: Command( Commands.PtzMoveRightUp, new IntPtr( channel ), new IntPtr( 1 ), new IntPtr( speed ), new IntPtr( ( speed == 0 ) ? 1 : 0 ) ); break;
				case PtzDirection.Left: Command( Commands.PtzMoveLeft, new IntPtr( channel ), new IntPtr( 1 ), new IntPtr( speed ), new IntPtr( ( speed == 0 ) ? 1 : 0 ) ); break;
				case PtzDirection.Right: Command( Commands.PtzMoveRight, new IntPtr( channel ), new IntPtr( 1 ), new IntPtr( speed ), new IntPtr( ( speed == 0 ) ? 1 : 0 ) ); break;
				case PtzDirection.LeftDown: Command( Commands.PtzMoveLeftDown, new IntPtr( channel ), new IntPtr( 1 ), new IntPtr( speed ), new IntPtr( ( speed == 0 ) ? 1 : 0 ) ); break;
				case PtzDirection.Down: Command( Commands.PtzMoveDown, new IntPtr( channel ), new IntPtr( 1 ), new IntPtr( speed ), new IntPtr( ( speed == 0 ) ? 1 : 0 ) ); break;
				case PtzDirection.RightDown: Command( Commands.PtzMoveRightDown, new IntPtr( channel ), new IntPtr( 1 ), new IntPtr( speed ), new IntPtr( ( speed == 0 ) ? 1 : 0 ) ); break;
			}
		}

		// zoom
		public void ZoomControl( ZoomMethod method, int channel, int speed )
		{
			// Uses the same argument pattern as PanTiltControl, including flag 1 when speed is 0.
			switch ( method )
			{
				case ZoomMethod.Tele: Command( Commands.PtzZoomTele, new IntPtr( channel ), new IntPtr( 1 ), new IntPtr( speed ), new IntPtr( ( speed == 0 ) ? 1 : 0 ) ); break;
				case ZoomMethod.Wide: Command( Commands.PtzZoomWide, new IntPtr( channel ), new IntPtr( 1 ), new IntPtr( speed ), new IntPtr( ( speed == 0 ) ? 1 : 0 ) ); break;
			}
		}

		// preset
		public void SetPtzPreset( int channel, int preset )
		{
			// The preset number goes in the third argument after the same constant 1 used by the
			// other PTZ calls.
			Command( Commands.PtzSetPreset, new IntPtr( channel ), new IntPtr( 1 ), new IntPtr( preset ) );
		}

		public void MovePtzPreset( int channel, int preset )
		{
			Command( Commands.PtzMovePreset, new IntPtr( channel ), new IntPtr( 1 ), new IntPtr( preset ) );
		}

		public void StartPresetTour( int channel )
		{
			Command( Commands.PtzTourStart, new IntPtr( channel ), new IntPtr( 1 ) );
		}

		public void StopPresetTour( int channel )
		{
			Command( Commands.PtzTourStop, new IntPtr( channel ), new IntPtr( 1 ) );
		}

		// audio
		public bool OpenAudio( int channel, int streamNumber, bool play )
		{
			return Command( Commands.OpenAudio, new IntPtr( channel ), new IntPtr( streamNumber ), new IntPtr( Convert.ToInt32( play ) ) );
		}

		public void CloseAudio( int channel, int streamNumber )
		{
			Command( Commands.CloseAudio, new IntPtr( channel ), new IntPtr( streamNumber ) );
		}

		public PtzPositionSpecification GetPtzPositionSpecification( int channel )
		{
			PtzPositionSpecification data = new PtzPositionSpecification();
			// Sized by Marshal.SizeOf, so the buffer matches the marshalled layout, including the
			// 4-byte BOOL fields.
			IntPtr ptrPositionInfoBuffer = Marshal.AllocHGlobal( Marshal.SizeOf( data ) );

			bool result = Command( Commands.PtzGetPositionSpecification, new IntPtr( channel ), new IntPtr( 1 ), ptrPositionInfoBuffer );
			// On failure the default struct is returned, with both Support flags false and all
			// ranges zero.
			if ( result )
				data = (PtzPositionSpecification)Marshal.PtrToStructure( ptrPositionInfoBuffer, typeof( PtzPositionSpecification ) );
			Marshal.FreeHGlobal( ptrPositionInfoBuffer );

			return data;
		}

		public PtzPosition GetPtzPosition( int channel )
		{
			PtzPosition data = new PtzPosition();
			IntPtr ptrPositionBuffer = Marshal.AllocHGlobal( Marshal.SizeOf( data ) );

			bool result = Command( Commands.PtzGetPosition, new IntPtr( channel ), new IntPtr( 1 ), ptrPositionBuffer );
			// On failure all three positions stay 0.0, which a caller cannot tell apart from a
			// real zero position.
			if ( result )
				data = (PtzPosition)Marshal.PtrToStructure( ptrPositionBuffer, typeof( PtzPosition ) );
			Marshal.FreeHGlobal( ptrPositionBuffer );

			return data;
		}

		public void SetPtzPosition( int channel, PtzPosition position )
		{
			IntPtr ptrPositionBuffer = Marshal.AllocHGlobal( Marshal.SizeOf( position ) );
			// The struct is copied into unmanaged memory before the call, because the native side
			// receives only its address.
			Marshal.StructureToPtr( position, ptrPositionBuffer, true );

			Command( Commands.PtzSetPosition, new IntPtr( channel ), new IntPtr( 1 ), ptrPositionBuffer );
			Marshal.FreeHGlobal( ptrPositionBuffer );
		}

		// event
		public void OpenEvent( string channels )
		{
			// The channel list is passed as a UTF-16 string and freed after the call.
			IntPtr ptrChannels = Marshal.StringToHGlobalUni( channels );
			Command( Commands.OpenEvent, ptrChannels );
			Marshal.FreeHGlobal( ptrChannels );
		}

		public void CloseEvent()
		{
			Command( Commands.CloseEvent );
		}

		// stream
		public bool GetStream( SessionTypes session, int nrsId, IntPtr ptrStream )
		{
			// The NVR form needs the nrsId and session type. For any other kind it returns false
			// without making a native call.
			return ( SDKKind == SDKKinds.NVR ) ? Command( Commands.GetStream, new IntPtr( nrsId ), new IntPtr( (int)session ), ptrStream ) : false;
		}
		public bool GetStream( IntPtr ptrStream )
		{
			// The inverse of the overload above: NVR gets false without a call, and the other
			// kinds pass only the stream pointer.
			return ( SDKKind == SDKKinds.NVR ) ? false : Command( Commands.GetStream, ptrStream );
		}

		public void ReleaseStream( IntPtr ptrStream )
		{
			Command( Commands.ReleaseStream, ptrStream );
		}

		// talk
		public bool StartTalk( int channel, int streamNumber )
		{
			return Command( Commands.StartTalk, new IntPtr( channel ), new IntPtr( streamNumber ) );
		}

		public void StopTalk( int channel, int streamNumber )
		{
			Command( Commands.StopTalk, new IntPtr( channel ), new IntPtr( streamNumber ) );
		}

		public bool StartSendWave( int channel, int streamNumber, string waveFilePath )
		{
			IntPtr ptrWaveFilePath = Marshal.StringToHGlobalUni( waveFilePath );
			// The fourth argument set to 1 with a file path starts the send. StopSendWave uses the
			// same command with 0 and an empty string.
			bool result = Command( Commands.SendWave, new IntPtr( channel ), new IntPtr( streamNumber ), ptrWaveFilePath, new IntPtr( 1 ) );
			Marshal.FreeHGlobal( ptrWaveFilePath );
			return result;
		}

		public void StopSendWave( int channel, int streamNumber )
		{
			// An empty string is allocated instead of IntPtr.Zero, so the third argument is still
			// a valid string pointer.
			IntPtr ptrEmptyString = Marshal.StringToHGlobalUni( string.Empty );
			Command( Commands.SendWave, new IntPtr( channel ), new IntPtr( streamNumber ), ptrEmptyString, new IntPtr( 0 ) );
			Marshal.FreeHGlobal( ptrEmptyString );
		}

		// playback
		public bool OpenPlaybackVideo( int deviceId, IntPtr ptrWindowHandle )
		{
			// The second argument is always zero here; the window flag and handle follow the same
			// rule as in OpenVideo.
			return Command( Commands.PlaybackOpenVideo, new IntPtr( deviceId ), IntPtr.Zero, new IntPtr( ( ptrWindowHandle != IntPtr.Zero ) ? 1 : 0 ), ptrWindowHandle );
		}

		public void ClosePlaybackVideo( int deviceId )
		{
			Command( Commands.PlaybackCloseVideo, new IntPtr( deviceId ) );
		}

		public void PlaybackPause( int deviceId )
		{
			Command( Commands.PlaybackPause, new IntPtr( deviceId ) );
		}

		public bool PlaybackPlayForward( int deviceId, DateTime playTime, int speed, bool refresh )
		{
			// Builds a query-style string: refresh as 1 or 0, speed passed through unchanged, the
			// date as yyyy-MM-dd, and the time as HH-mm-ss with hyphens rather than colons.
			string strCommand = string.Format
			(
				"refresh={0}&speed={1}&method=forward&date={2}&time={3}",
				( refresh ? 1 : 0 ), speed, playTime.ToString( "yyyy-MM-dd" ), playTime.ToString( "HH-mm-ss" )
			);
			IntPtr ptrString = Marshal.StringToHGlobalUni( strCommand );
			bool result = Command( Commands.PlaybackPlay, new IntPtr( deviceId ), IntPtr.Zero, ptrString );
			Marshal.FreeHGlobal( ptrString );
			return result;
		}

		public bool PlaybackPlayBackward( int deviceId, DateTime playTime, int speed, bool refresh )
		{
			// Identical to PlaybackPlayForward except for method=backward.
			string strCommand = string.Format
			(
				"refresh={0}&speed={1}&method=backward&date={2}&time={3}",
				( refresh ? 1 : 0 ), speed, playTime.ToString( "yyyy-MM-dd" ), playTime.ToString( "HH-mm-ss" )
			);
			IntPtr ptrString = Marshal.StringToHGlobalUni( strCommand );
			bool result = Command( Commands.PlaybackPlay, new IntPtr( deviceId ), IntPtr.Zero, ptrString );
			Marshal.FreeHGlobal( ptrString );
			return result;
		}
		public bool StartExportVideo( int deviceId, ExportVideoFormat format, DateTime fromTime, DateTime toTime, string path, IntPtr ptrHandler, IntPtr ptrHandlerParam )
		{
			// converting csharp parameters to native
			string sdkOptions = "<Export>\r\n";
			// ExportKind is the enum's integer value, so Avi sends 0 and Exe sends 1; reordering
			// ExportVideoFormat changes what is sent.
			sdkOptions += string.Format( "\t<ExportKind>{0}</ExportKind>\r\n", (int)format );
			sdkOptions += string.Format( "\t<FromTime>{0}</FromTime>\r\n", fromTime.ToString( "yyyyMMddHHmmss" ) );
			sdkOptions += string.Format( "\t<ToTime>{0}</ToTime>\r\n", toTime.ToString( "yyyyMMddHHmmss" ) );
			// Characters such as '<' or '&' in the path are escaped for the XML.
			sdkOptions += string.Format( "\t<Path>{0}</Path>\r\n", System.Security.SecurityElement.Escape( path ) );
			sdkOptions += "\t<MaxSize>2104533975</MaxSize>\r\n";
			sdkOptions += "\t<Timeout>60</Timeout>\r\n";
			// The file name joins the camera ID with both times in yyyyMMddHHmmss form, so for
			// deviceId 3 it reads Camera_3_<from>_<to>.
			sdkOptions += string.Format( "\t<Cameras><Camera><CameraID>{0}</CameraID><FileName>Camera_{0}_{1}_{2}</FileName></Camera></Cameras>\r\n",
					deviceId, fromTime.ToString( "yyyyMMddHHmmss" ), toTime.ToString( "yyyyMMddHHmmss" ) );
			sdkOptions += "</Export>\r\n";

			// The options, handler and handler parameter go in arg1 to arg3; the options buffer is
			// freed as soon as the command returns.
			IntPtr ptrOptions = Marshal.StringToHGlobalUni( sdkOptions );

			// export video
			bool result = Command( Commands.ExportVideo, ptrOptions, ptrHandler, ptrHandlerParam );

			// release memories
			Marshal.FreeHGlobal( ptrOptions );

			return result;
		}

		public void StopExportVideo()
		{
			// Takes no arguments, so it applies to whatever export the session has running.
			Command( Commands.CancelExportVideo );
		}

		public bool ExportImage( int deviceId, ExportImageFormat format, DateTime fromTime, DateTime toTime, string path, IntPtr ptrHandler, IntPtr ptrHandlerParam )
		{
			string sdkOptions = "<Export>\r\n";
			sdkOptions += string.Format( "\t<FromTime>{0}</FromTime>\r\n", fromTime.ToString( "yyyyMMddHHmmss" ) );
			sdkOptions += string.Format( "\t<ToTime>{0}</ToTime>\r\n", toTime.ToString( "yyyyMMddHHmmss" ) );
			sdkOptions += string.Format( "\t<Path>{0}</Path>\r\n", System.Security.SecurityElement.Escape( path ) );
			// Sends the lower-cased enum name, so Png becomes "png". Unlike video export, there is
			// no ExportKind, MaxSize or Timeout, and the file name carries only the start time.
			sdkOptions += string.Format( "\t<ImageFormat>{0}</ImageFormat>\r\n", format.ToString().ToLower() );
			sdkOptions += string.Format( "\t<Cameras><Camera><CameraID>{0}</CameraID><FileName>Camera_{0}_{1}</FileName></Camera></Cameras>\r\n",
					deviceId, fromTime.ToString( "yyyyMMddHHmmss" ) );
			sdkOptions += "</Export>\r\n";

			IntPtr ptrOptions = Marshal.StringToHGlobalUni( sdkOptions );
			bool result = Command( Commands.ExportImage, ptrOptions, ptrHandler, ptrHandlerParam );
			Marshal.FreeHGlobal( ptrOptions );

			return result;
		}

		#endregion

		/// <summary>
		/// Release must run first, while the native functions it calls through GetProcAddress are
		/// still reachable, and before the base loader's own disposal.
		/// </summary>
		public override void Dispose()
		{
			Release();
			base.Dispose();
		}
	}


}
