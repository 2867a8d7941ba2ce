/*
 * Declares the managed side of one native parse call: an error-code enum, a callback delegate type
 * for each kind of parsed item, and a single P/Invoke entry point that takes all of those
 * callbacks at once. Managed code builds one delegate of each type and passes them with a file
 * name to ParseFile. The parsed data then arrives through those callbacks as pointers to native
 * structures.
 */
using System.Runtime.InteropServices;


/// <summary>
/// OK is 0, three codes are negative, and StackOverflow is the only positive code, so a sign test
/// alone does not tell every failure from success.
/// </summary>
public enum LDFParserErrorCode
{
	OK = 0,
	StackOverflow = 1,
	FileNotFound = -1,
	MemoryFail = -2,
	CommonError = -3
}

namespace torneTec.Common.BusData.ParserAdapter.LDF.Interop
{
	/// <summary>
	/// Cdecl must match the native caller's convention or the stack is left unbalanced on return.
	/// Every callback below receives a pointer owned by the native side, valid only for the call.
	/// </summary>
	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	internal unsafe delegate void InternalChannelNameOccurredHandler(ldf_parser_channel_name_t* channelName);

	/// <summary>
	/// Every delegate here is unsafe because its parameter is a raw native struct pointer that the
	/// handler must dereference in an unsafe context.
	/// </summary>
	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	internal unsafe delegate void InternalDescriptionFileOccurredHandler(ldf_parser_description_file_t* descriptionFile);

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	internal unsafe delegate void InternalDiagFramesOccurredHandler(ldf_parser_diag_frames_list_t* diagFrames);

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	internal unsafe delegate void InternalDiagnosticSignalsOccurredHandler(ldf_parser_diagnostic_signals_t* diagnosticSignals);

	/// <summary>
	/// ParseFile takes this callback ahead of all the content callbacks.
	/// </summary>
	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	internal unsafe delegate void InternalErrorOccurredHandler(ldf_parser_error_t* error);

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	internal unsafe delegate void InternalEventTriggeredFrameOccurredHandler(ldf_parser_evt_trig_frm_entries_t* eventTriggeredFrame);

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	internal unsafe delegate void InternalFrameOccurredHandler(ldf_parser_frame_entries_t* frame);

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	internal unsafe delegate void InternalLanguageVersionOccurredHandler(ldf_parser_lang_version_t* languageVersion);

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	internal unsafe delegate void InternalMasterOccurredHandler(ldf_parser_node_master_t* master);

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	internal unsafe delegate void InternalNodeAttributesOccurredHandler(ldf_parser_node_attributes_t* nodeAttributes);

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	internal unsafe delegate void InternalNodeDiagAddressOccurredHandler(ldf_parser_node_diag_addr_entries_t* nodeDiagAddress);

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	internal unsafe delegate void InternalProtocolVersionOccurredHandler(ldf_parser_prot_version_t* protocolVersion);

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	internal unsafe delegate void InternalScheduleTablesOccurredHandler(ldf_parser_schedule_table_lists_t* scheduleTables);

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	internal unsafe delegate void InternalSignalEncodingsOccurredHandler(ldf_parser_signal_encoding_lists_t* signalEncodings);

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	internal unsafe delegate void InternalSignalGroupsOccurredHandler(ldf_parser_signal_group_lists_t* signalGroups);

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	internal unsafe delegate void InternalSignalOccurredHandler(ldf_parser_signal_entries_t* signal);

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	internal unsafe delegate void InternalSignalRepresentationOccurredHandler(ldf_parser_signal_representation_entries_t* signalRepresentation);

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	internal unsafe delegate void InternalSlavesOccurredHandler(ldf_parser_node_slaves_t* slaves);

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	internal unsafe delegate void InternalSpeedOccurredHandler(ldf_parser_speed_t* speed);

	/// <summary>
	/// Adding a callback kind needs a new delegate here and a new ParseFile parameter in the
	/// position the native function expects.
	/// </summary>
	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	internal unsafe delegate void InternalSporadicFramesOccurredHandler(ldf_parser_sporadic_frames_entries_t* sporadicFrames);

	/// <summary>
	/// The native LDF parser: parses the file and calls back once per section or item, in file
	/// order; returns 0 on success or a negative code after calling the error callback.
	/// </summary>
	internal static class NativeMethods
	{
		/// <summary>
		/// Arguments bind by position, so reordering these parameters still compiles but hands
		/// native code the wrong callbacks. No CharSet is given, so the file name is marshaled with
		/// the default string conversion. The result is a plain int that callers can compare with
		/// LDFParserErrorCode values.
		/// </summary>
		[DllImport("ldfparser", EntryPoint = "ldf_parser_parse_file", CallingConvention = CallingConvention.Cdecl)]
		internal static extern int ParseFile(
			string fileName,
			InternalErrorOccurredHandler error,
			InternalDescriptionFileOccurredHandler descriptionFile,
			InternalSpeedOccurredHandler speed,
			InternalProtocolVersionOccurredHandler protocolVersion,
			InternalLanguageVersionOccurredHandler languageVersion,
			InternalMasterOccurredHandler master,
			InternalSlavesOccurredHandler slaves,
			InternalNodeDiagAddressOccurredHandler nodeDiagAddress,
			InternalSignalOccurredHandler signal,
			InternalFrameOccurredHandler frame,
			InternalEventTriggeredFrameOccurredHandler eventTriggeredFrame,
			InternalDiagFramesOccurredHandler diagFrames,
			InternalScheduleTablesOccurredHandler scheduleTables,
			InternalSignalGroupsOccurredHandler signalGroups,
			InternalSignalEncodingsOccurredHandler signalEncodings,
			InternalSignalRepresentationOccurredHandler signalRepresentation,
			InternalSporadicFramesOccurredHandler sporadicFrames,
			InternalNodeAttributesOccurredHandler nodeAttributes,
			InternalDiagnosticSignalsOccurredHandler diagnosticSignals,
			InternalChannelNameOccurredHandler channelName);
	}
}
