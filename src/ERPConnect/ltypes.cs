using System;
using System.Runtime.InteropServices;


namespace ERPConnect
{
	#region Types
		/// <summary>
		/// Member values are the numeric error groups reported by the native call library, so they
		/// must stay as written; casting an unlisted number yields an unnamed value rather than
		/// failing.
		/// </summary>
		internal enum RFC_ERROR_GROUP
		{
			RFC_NO_ERROR = 0,					// no error occurred, return code is RFC_OK
			RFC_ERROR_PROGRAM = 101,				// Although the function call was syntactically correct, errors occurred during runtime.
			//		 Possible reasons are a corrupted connection handle (e.g. pointing to already freed data)
			//		 or incorrect invocation of the function (e.g. trying to execute a function from a Unicode program
			//		 onto a non-Unicode SAP system)
			RFC_ERROR_COMMUNICATION = 102,	// Error while sending data. The error can be a network error,
			//		 a missing gateway on the target system, a missing function handler on the target host or similar problems.
			//		 See the accompanying error data for more details.
			RFC_ERROR_LOGON_FAILURE = 103,	// The logon to the target system failed, see error data for details.
			//		 Only valid if the connection was initiated using RfcOpenConnection (or RfcReopenConnection)
			RFC_ERROR_SYSTEM_FAILURE = 104,	// The target system reported a serious (system) problem, e.g. database error
			//		 Use error structure data for more details
			RFC_ERROR_APPLICATION_EXCEPTION = 105,	// The target system reported an exceptional condition when executing the remote function
			//		 Raise an ABAP Exception object using data from the error structure,
			//       in case of ABAP exception, use RFC_SetException functions
			RFC_ERROR_RESOURCE = 106,		// The system was unable to allocate a resource (in most cases memory)
			//		 needed to finish the operation. Use error structure data for details
			RFC_ERROR_PROTOCOL = 107,		// The protocol version is either out of date or not supported by the other communication partner
			//		 Please check rfc.ini for version of the RFCPROTOCOL
			RFC_ERROR_INTERNAL = 108,		// Another undefined error occurred. Use error structure data for more details
			RFC_ERROR_CANCELLED = 109,		// An RFC API function was cancelled by the cancellation thread
			//		 (perhaps someone clicked on a cancel button or the application uses RfcCancel)
			//		 Use error structure data for more details
			RFC_ERROR_BUSY = 110,			// Error inside busy waiting
		};

		/// <summary>
		/// Field order and sizes define the layout the native library fills in, so reordering or
		/// resizing fields breaks the marshalled data.
		/// </summary>
		internal struct RFC_ERROR_INFO_EX
		{
			/// <summary>
			/// Marshalled as a 4-byte integer; a group value is read as unsigned and compared
			/// against RFC_ERROR_GROUP after a cast.
			/// </summary>
			[MarshalAs(UnmanagedType.I4)]
			public uint group;
			/// <summary>
			/// SizeConst counts characters including the terminator, so at most 32 usable
			/// characters of key arrive.
			/// </summary>
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 33)]
			public string key;
			/// <summary>
			/// Inline buffer of 513 characters, leaving 512 for message text; longer native text is
			/// cut off.
			/// </summary>
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 513)]
			public string message;
		};

		/// <summary>
		/// Return codes of the native calls; RFC_OK (0) is the only success value, and numbers must
		/// match the library exactly.
		/// </summary>
		internal enum RFC_RC
		{
			RFC_OK = 0,		// Everything o.k. The API call was executed successfully
			RFC_FAILURE = 1,				// Error inside API, look in log file for further details
			RFC_EXCEPTION = 2,				// An ABAP Exception was raised inside the ABAP function module
			//		 Use RfcGetException to retrieve the exception key
			RFC_SYS_EXCEPTION = 3,			// An ABAP/4 System Error occurred (raise SYSTEM_FAILURE)
			//		 Use RfcGetSystemInfo() to retrieve detailed information about the system error situation
			RFC_CALL = 4,					// error when trying to make a synchronous RFC call
			RFC_INTERNAL_COM = 5,		// undefined communication error when trying to make an RFC call
			RFC_CLOSED = 6,					// The communication channel was closed
			//		 (a timeout occurred while watching for incoming RFC requests
			//		  and the timeout interval was exceeded)
			RFC_RETRY = 7,					// A temporary error occurred (may be used for tRFC to set the SYSTEM_FAILURE
			//		 state in the tRFC queue instead of the RETRY state, if desired)
			RFC_NO_TID = 8,					// tRFC failure: No TID available when trying to carry out an SAP transaction
			/// <summary>
			/// Kept so the numbering of later codes stays aligned with the library.
			/// </summary>
			RFC_EXECUTED = 9,				// deprecated, is no longer used
			RFC_SYNCHRONIZE = 10,			// deprecated, is no longer used
			RFC_MEMORY_INSUFFICIENT = 11,	// Insufficient memory (e.g. when trying to read function call parameters)
			RFC_VERSION_MISMATCH = 12,		// Protocol version conflict
			//		 (different versions of RFCPROTOCOL or ITABLE protocol part of RFC header)
			RFC_NOT_FOUND = 13,				// Could not find a parameter with this name
			RFC_CALL_NOT_SUPPORTED = 14,	// An invalid RFC function type was specified
			RFC_NOT_OWNER = 15,				// The connection was owned by a different RFC_CONNECTION_HANDLE
			RFC_NOT_INITIALIZED = 16,		// The appl. has forgotten to call RfcAccept or RfcGetRequest
			RFC_SYSTEM_CALLED = 17,			// You (i.e. RfmSystem) tried to read parameters of a system call from RfcAccept
			RFC_INVALID_HANDLE = 18,		// The specified RFC_CONNECTION_HANDLE was invalid
			RFC_INVALID_PARAMETER = 19,		// One of the provided parameters was undefined, not set or unexpected (NULL)
			RFC_CANCELED = 20,				// An RFC API function was cancelled by the cancellation thread
			//		 (perhaps someone clicked on a cancel button or the application uses RfcCancel)
		};


		/// <summary>
		/// Mirrors the native binary string: length counts bytes at content, and content points to
		/// memory owned by the native side, so bytes must be copied out before that memory is
		/// released.
		/// </summary>
		internal struct RFC_XSTRING
		{
			internal int length;					/* length of content              */
			internal IntPtr content;				/* pointer to xstring             */
		}

	#endregion
}
