using System;
using System.Runtime.ExceptionServices;

namespace torneTec.Common.BusData.ParserAdapter.LDF
{
    // <summary>
    // Delegate which references a method that is called after the LDF content has been parsed.
    // 
    // This delegate is automatically called when the native parser library calls the predefined 
    // method that is placed in its assembly.
    // In this method, the event delegates are forwarded to the registered callback methods 
    // (eventhandler), registered by events.
    // </summary>
    // <param name="error">LDF parser error</param>
    unsafe internal delegate ErrorEventArgs InternalErrorOccurredHandler(ldf_parser_error_t** error);

    // <summary>
    // Delegate which references a method that is called after the LDF content has been parsed.
    // 
    // This delegate is automatically called when the native parser library calls the predefined 
    // method that is placed in its assembly.
    // In this method, the event delegates are forwarded to the registered callback methods 
    // (eventhandler), registered by events.
    // </summary>
    // <param name="descriptionFile">file name of the LDF file</param>
    unsafe internal delegate DescriptionFileEventArgs InternalDescriptionFileOccurredHandler(ldf_parser_description_file_t** descriptionFile);

    // <summary>
    // Delegate which references a method that is called after the LDF content has been parsed.
    // 
    // This delegate is automatically called when the native parser library calls the predefined 
    // method that is placed in its assembly.
    // In this method, the event delegates are forwarded to the registered callback methods 
    // (eventhandler), registered by events.
    // </summary>
    // <param name="speed">LDF speed definition</param>
    unsafe internal delegate SpeedEventArgs InternalSpeedOccurredHandler(ldf_parser_speed_t** speed);

    // <summary>
    // Delegate which references a method that is called after the LDF content has been parsed.
    // 
    // This delegate is automatically called when the native parser library calls the predefined 
    // method that is placed in its assembly.
    // In this method, the event delegates are forwarded to the registered callback methods 
    // (eventhandler), registered by events.
    // </summary>
    // <param name="protocolVersion">protocol version definition</param>
    unsafe internal delegate ProtocolVersionEventArgs InternalProtocolVersionOccurredHandler(ldf_parser_prot_version_t** protocolVersion);

    // <summary>
    // Delegate which references a method that is called after the LDF content has been parsed.
    // 
    // This delegate is automatically called when the native parser library calls the predefined 
    // method that is placed in its assembly.
    // In this method, the event delegates are forwarded to the registered callback methods 
    // (eventhandler), registered by events.
    // </summary>
    // <param name="languageVersion">language definition</param>
    unsafe internal delegate LanguageVersionEventArgs InternalLanguageVersionOccurredHandler(ldf_parser_lang_version_t** languageVersion);

    // <summary>
    // Delegate which references a method that is called after the LDF content has been parsed.
    // 
    // This delegate is automatically called when the native parser library calls the predefined 
    // method that is placed in its assembly.
    // In this method, the event delegates are forwarded to the registered callback methods 
    // (eventhandler), registered by events.
    // </summary>
    // <param name="master">name of LDF master node</param>
    unsafe internal delegate MasterEventArgs InternalMasterOccurredHandler(ldf_parser_node_master_t** master);

    // <summary>
    // Delegate which references a method that is called after the LDF content has been parsed.
    // 
    // This delegate is automatically called when the native parser library calls the predefined 
    // method that is placed in its assembly.
    // In this method, the event delegates are forwarded to the registered callback methods 
    // (eventhandler), registered by events.
    // </summary>
    // <param name="slaves">slaves data defintion</param>
    unsafe internal delegate SlavesEventArgs InternalSlavesOccurredHandler(ldf_parser_node_slaves_t** slaves);

    // <summary>
    // Delegate which references a method that is called after the LDF content has been parsed.
    // 
    // This delegate is automatically called when the native parser library calls the predefined 
    // method that is placed in its assembly.
    // In this method, the event delegates are forwarded to the registered callback methods 
    // (eventhandler), registered by events.
    // </summary>
    // <param name="nodeDiagAddress">list of node diagnostic addresses</param>
    unsafe internal delegate NodeDiagAddressEventArgs InternalNodeDiagAddressOccurredHandler(ldf_parser_node_diag_addr_entries_t** nodeDiagAddress);

    // <summary>
    // Delegate which references a method that is called after the LDF content has been parsed.
    // 
    // This delegate is automatically called when the native parser library calls the predefined 
    // method that is placed in its assembly.
    // In this method, the event delegates are forwarded to the registered callback methods 
    // (eventhandler), registered by events.
    // </summary>
    // <param name="signal">list of LDF signals</param>
    unsafe internal delegate SignalEventArgs InternalSignalOccurredHandler(ldf_parser_signal_entries_t** signal);

    // <summary>
    // Delegate which references a method that is called after the LDF content has been parsed.
    // 
    // This delegate is automatically called when the native parser library calls the predefined 
    // method that is placed in its assembly.
    // In this method, the event delegates are forwarded to the registered callback methods 
    // (eventhandler), registered by events.
    // </summary>
    // <param name="frame">list of LDF frames</param>
    unsafe internal delegate FrameEventArgs InternalFrameOccurredHandler(ldf_parser_frame_entries_t** frame);

    // <summary>
    // Delegate which references a method that is called after the LDF content has been parsed.
    // 
    // This delegate is automatically called when the native parser library calls the predefined 
    // method that is placed in its assembly.
    // In this method, the event delegates are forwarded to the registered callback methods 
    // (eventhandler), registered by events.
    // </summary>
    // <param name="eventTriggeredFrame">list of event triggered frames</param>
    unsafe internal delegate EventTriggeredFrameEventArgs InternalEventTriggeredFrameOccurredHandler(ldf_parser_evt_trig_frm_entries_t** eventTriggeredFrame);

    // <summary>
    // Delegate which references a method that is called after the LDF content has been parsed.
    // 
    // This delegate is automatically called when the native parser library calls the predefined 
    // method that is placed in its assembly.
    // In this method, the event delegates are forwarded to the registered callback methods 
    // (eventhandler), registered by events.
    // </summary>
    // <param name="diagFrames">list of LDF diagnostic frames</param>
    unsafe internal delegate DiagFramesEventArgs InternalDiagFramesOccurredHandler(ldf_parser_diag_frames_list_t** diagFrames);

    // <summary>
    // Delegate which references a method that is called after the LDF content has been parsed.
    // 
    // This delegate is automatically called when the native parser library calls the predefined 
    // method that is placed in its assembly.
    // In this method, the event delegates are forwarded to the registered callback methods 
    // (eventhandler), registered by events.
    // </summary>
    // <param name="scheduleTables">list of LDF schedule tables</param>
    unsafe internal delegate ScheduleTablesEventArgs InternalScheduleTablesOccurredHandler(ldf_parser_schedule_table_lists_t** scheduleTables);

    // <summary>
    // Delegate which references a method that is called after the LDF content has been parsed.
    // 
    // This delegate is automatically called when the native parser library calls the predefined 
    // method that is placed in its assembly.
    // In this method, the event delegates are forwarded to the registered callback methods 
    // (eventhandler), registered by events.
    // </summary>
    // <param name="signalGroups">list of LDF signal groups</param>
    unsafe internal delegate SignalGroupsEventArgs InternalSignalGroupsOccurredHandler(ldf_parser_signal_group_lists_t** signalGroups);

    // <summary>
    // Delegate which references a method that is called after the LDF content has been parsed.
    // 
    // This delegate is automatically called when the native parser library calls the predefined 
    // method that is placed in its assembly.
    // In this method, the event delegates are forwarded to the registered callback methods 
    // (eventhandler), registered by events.
    // </summary>
    // <param name="signalEncodings">list of LDF signal encoding types</param>
    unsafe internal delegate SignalEncodingsEventArgs InternalSignalEncodingsOccurredHandler(ldf_parser_signal_encoding_lists_t** signalEncodings);

    // <summary>
    // Delegate which references a method that is called after the LDF content has been parsed.
    // 
    // This delegate is automatically called when the native parser library calls the predefined 
    // method that is placed in its assembly.
    // In this method, the event delegates are forwarded to the registered callback methods 
    // (eventhandler), registered by events.
    // </summary>
    // <param name="signalRepresentation">list of signal representations</param>
    unsafe internal delegate SignalRepresentationEventArgs InternalSignalRepresentationOccurredHandler(ldf_parser_signal_representation_entries_t** signalRepresentation);

    // <summary>
    // Delegate which references a method that is called after the LDF content has been parsed.
    // 
    // This delegate is automatically called when the native parser library calls the predefined 
    // method that is placed in its assembly.
    // In this method, the event delegates are forwarded to the registered callback methods 
    // (eventhandler), registered by events.
    // </summary>
    // <param name="sporadicFrames">list of sporadic frames</param>
    unsafe internal delegate SporadicFramesEventArgs InternalSporadicFramesOccurredHandler(ldf_parser_sporadic_frames_entries_t** sporadicFrames);

    // <summary>
    // Delegate which references a method that is called after the LDF content has been parsed.
    // 
    // This delegate is automatically called when the native parser library calls the predefined 
    // method that is placed in its assembly.
    // In this method, the event delegates are forwarded to the registered callback methods 
    // (eventhandler), registered by events.
    // </summary>
    // <param name="nodeAttributes">node attributes definition</param>
    unsafe internal delegate NodeAttributesEventArgs InternalNodeAttributesOccurredHandler(ldf_parser_node_attributes_t** nodeAttributes);

    // <summary>
    // Delegate which references a method that is called after the LDF content has been parsed.
    // 
    // This delegate is automatically called when the native parser library calls the predefined 
    // method that is placed in its assembly.
    // In this method, the event delegates are forwarded to the registered callback methods 
    // (eventhandler), registered by events.
    // </summary>
    // <param name="diagnosticSignals">diagnostic signals defintion</param>
    unsafe internal delegate DiagnosticSignalsEventArgs InternalDiagnosticSignalsOccurredHandler(ldf_parser_diagnostic_signals_t** diagnosticSignals);

    // <summary>
    // Delegate which references a method that is called after the LDF content has been parsed.
    // 
    // This delegate is automatically called when the native parser library calls the predefined 
    // method that is placed in its assembly.
    // In this method, the event delegates are forwarded to the registered callback methods 
    // (eventhandler), registered by events.
    // </summary>
    // <param name="channelName">channel name definition</param>
    unsafe internal delegate ChannelNameEventArgs InternalChannelNameOccurredHandler(ldf_parser_channel_name_t** channelName);



    // <summary>
    // Delegate which references a method which can be registered by events.
    // 
    // This delegate is user for all events that are used to notify the LDF file parser 
    // adapter client that LDF parser results are available.
    // As a client usually is the bus database client application, the data is converted to 
    // the BusDatabase parser adapter DTO structures.
    // </summary>
    // <typeparam name="TLdfType">Type of the LDF description data that results from a LDF parser run</typeparam>
    // <param name="sender">This parameter is unused, but exists because it is an .NET event mechanism ;)</param>
    // <param name="eventargs">Container for the data that is sent with the event</param>
    public delegate void ExternalEventDelegate<TLdfType>(object sender, TLdfType eventargs);



    // <summary>
    // Class which is publicly accessible from the LDF parser adapter DLL.
    // 
    // It wraps the C++ LDF parser library native functions and encapsulates the complete access 
    // to the LDF description file parser.
    // </summary>
    // <remarks>
    // <para>
    // This class is the main class of the LDF parser adapter.
    // 
    // It wraps the C++ LDF parser library native functions and encapsulates the complete access 
    // to the LDF description file parser.
    // 
    // Note that this class has a standard constructor and disposable interface.
    // </para>
    // <para>
    // Steps for using the LDF parser adapter are:
    // <list type="">
    // <item>Create an instance of the LDFParserAdapter</item>
    // <item>Use an using section to automatically dispose of the unmanaged resources once you're done</item>
    // <item>Register for the events you need</item>
    // <item>Call a LDF parser method which results in calling the external methods</item>
    // </list>
    // </para>
    // </remarks>
    public class LDFParserAdapter : IDisposable
    {

        /// <summary>
        /// Each callback delegate lives in a field, so it stays referenced as long as this adapter
        /// instance does. Code that hands these delegates to the native parser relies on them not
        /// being collected while it may still call back.
        /// </summary>
        private InternalErrorOccurredHandler internalErrorOccurredHandler;
        private InternalDescriptionFileOccurredHandler internalDescriptionFileOccurredHandler;
        private InternalSpeedOccurredHandler internalSpeedOccurredHandler;
        private InternalProtocolVersionOccurredHandler internalProtocolVersionOccurredHandler;
        private InternalLanguageVersionOccurredHandler internalLanguageVersionOccurredHandler;
        private InternalMasterOccurredHandler internalMasterOccurredHandler;
        private InternalSlavesOccurredHandler internalSlavesOccurredHandler;
        private InternalNodeDiagAddressOccurredHandler internalNodeDiagAddressOccurredHandler;
        private InternalSignalOccurredHandler internalSignalOccurredHandler;
        private InternalFrameOccurredHandler internalFrameOccurredHandler;
        private InternalEventTriggeredFrameOccurredHandler internalEventTriggeredFrameOccurredHandler;
        private InternalDiagFramesOccurredHandler internalDiagFramesOccurredHandler;
        private InternalScheduleTablesOccurredHandler internalScheduleTablesOccurredHandler;
        private InternalSignalGroupsOccurredHandler internalSignalGroupsOccurredHandler;
        private InternalSignalEncodingsOccurredHandler internalSignalEncodingsOccurredHandler;
        private InternalSignalRepresentationOccurredHandler internalSignalRepresentationOccurredHandler;
        private InternalSporadicFramesOccurredHandler internalSporadicFramesOccurredHandler;
        private InternalNodeAttributesOccurredHandler internalNodeAttributesOccurredHandler;
        private InternalDiagnosticSignalsOccurredHandler internalDiagnosticSignalsOccurredHandler;
        private InternalChannelNameOccurredHandler internalChannelNameOccurredHandler;


        /// <summary>
        /// These are the backing fields for the public On... events. Each one is null until the
        /// first subscriber is added, and it becomes null again once the last subscriber is
        /// removed.
        /// </summary>
        private ExternalEventDelegate<ErrorEventArgs> onError;
        private ExternalEventDelegate<DescriptionFileEventArgs> onDescriptionFile;
        private ExternalEventDelegate<SpeedEventArgs> onSpeed;
        private ExternalEventDelegate<ProtocolVersionEventArgs> onProtocolVersion;
        private ExternalEventDelegate<LanguageVersionEventArgs> onLanguageVersion;
        private ExternalEventDelegate<MasterEventArgs> onMaster;
        private ExternalEventDelegate<SlavesEventArgs> onSlaves;
        private ExternalEventDelegate<NodeDiagAddressEventArgs> onNodeDiagAddress;
        private ExternalEventDelegate<SignalEventArgs> onSignal;
        private ExternalEventDelegate<FrameEventArgs> onFrame;
        private ExternalEventDelegate<EventTriggeredFrameEventArgs> onEventTriggeredFrame;
        private ExternalEventDelegate<DiagFramesEventArgs> onDiagFrames;
        private ExternalEventDelegate<ScheduleTablesEventArgs> onScheduleTables;
        private ExternalEventDelegate<SignalGroupsEventArgs> onSignalGroups;
        private ExternalEventDelegate<SignalEncodingsEventArgs> onSignalEncodings;
        private ExternalEventDelegate<SignalRepresentationEventArgs> onSignalRepresentation;
        private ExternalEventDelegate<SporadicFramesEventArgs> onSporadicFrames;
        private ExternalEventDelegate<NodeAttributesEventArgs> onNodeAttributes;
        private ExternalEventDelegate<DiagnosticSignalsEventArgs> onDiagnosticSignals;
        private ExternalEventDelegate<ChannelNameEventArgs> onChannelName;


        // <summary>
        // Constructor of the class LDFParserAdapter.
        // 
        // Instantiates all private members which contain the callback delegates 
        // that are needed by the native LDF parser DLL.
        // </summary>
        public unsafe LDFParserAdapter()
        {
            // <remarks>
            // Creates a new instance of this class, and instantiates all callback methods.
            // </remarks>


            internalErrorOccurredHandler = new InternalErrorOccurredHandler(Callback_Error);
            // Every internal delegate is created once per instance and bound to the matching
            // Callback_ method. Replacing a field later would leave any earlier copy of the
            // delegate pointing at the old instance.
            internalDescriptionFileOccurredHandler = new InternalDescriptionFileOccurredHandler(Callback_DescriptionFile);
            internalSpeedOccurredHandler = new InternalSpeedOccurredHandler(Callback_Speed);
            internalProtocolVersionOccurredHandler = new InternalProtocolVersionOccurredHandler(Callback_ProtocolVersion);
            internalLanguageVersionOccurredHandler = new InternalLanguageVersionOccurredHandler(Callback_LanguageVersion);
            internalMasterOccurredHandler = new InternalMasterOccurredHandler(Callback_Master);
            internalSlavesOccurredHandler = new InternalSlavesOccurredHandler(Callback_Slaves);
            internalNodeDiagAddressOccurredHandler = new InternalNodeDiagAddressOccurredHandler(Callback_NodeDiagAddress);
            internalSignalOccurredHandler = new InternalSignalOccurredHandler(Callback_Signal);
            internalFrameOccurredHandler = new InternalFrameOccurredHandler(Callback_Frame);
            internalEventTriggeredFrameOccurredHandler = new InternalEventTriggeredFrameOccurredHandler(Callback_EventTriggeredFrame);
            internalDiagFramesOccurredHandler = new InternalDiagFramesOccurredHandler(Callback_DiagFrames);
            internalScheduleTablesOccurredHandler = new InternalScheduleTablesOccurredHandler(Callback_ScheduleTables);
            internalSignalGroupsOccurredHandler = new InternalSignalGroupsOccurredHandler(Callback_SignalGroups);
            internalSignalEncodingsOccurredHandler = new InternalSignalEncodingsOccurredHandler(Callback_SignalEncodings);
            internalSignalRepresentationOccurredHandler = new InternalSignalRepresentationOccurredHandler(Callback_SignalRepresentation);
            internalSporadicFramesOccurredHandler = new InternalSporadicFramesOccurredHandler(Callback_SporadicFrames);
            internalNodeAttributesOccurredHandler = new InternalNodeAttributesOccurredHandler(Callback_NodeAttributes);
            internalDiagnosticSignalsOccurredHandler = new InternalDiagnosticSignalsOccurredHandler(Callback_DiagnosticSignals);
            internalChannelNameOccurredHandler = new InternalChannelNameOccurredHandler(Callback_ChannelName);

        }


        /// <summary>
        /// Parses the LDF file. The native parser calls back once per section or item; each call
        /// is converted by the matching Callback_ method and raised as the matching On... event
        /// with this adapter as sender.
        /// </summary>
        /// <param name="fileName">Path of the LDF file</param>
        /// <returns>The native parser's result as adapter error code</returns>
        public unsafe LDFParserErrorCode ParseFile(string fileName)
        {
            // An exception thrown by a handler cannot pass through the native parser, so the first
            // one is kept, no further events are raised, and it is rethrown once the parser returns.
            ExceptionDispatchInfo handlerFailure = null;
            void Raise<T>(Action<object, T> raise, T eventargs)
            {
                try
                {
                    if (handlerFailure == null)
                    {
                        raise(this, eventargs);
                    }
                }
                catch (Exception exception)
                {
                    handlerFailure = ExceptionDispatchInfo.Capture(exception);
                }
            }

            int result = Interop.NativeMethods.ParseFile(
                fileName,
                error => Raise(raise_OnError, internalErrorOccurredHandler(&error)),
                descriptionFile => Raise(raise_OnDescriptionFile, internalDescriptionFileOccurredHandler(&descriptionFile)),
                speed => Raise(raise_OnSpeed, internalSpeedOccurredHandler(&speed)),
                protocolVersion => Raise(raise_OnProtocolVersion, internalProtocolVersionOccurredHandler(&protocolVersion)),
                languageVersion => Raise(raise_OnLanguageVersion, internalLanguageVersionOccurredHandler(&languageVersion)),
                master => Raise(raise_OnMaster, internalMasterOccurredHandler(&master)),
                slaves => Raise(raise_OnSlaves, internalSlavesOccurredHandler(&slaves)),
                nodeDiagAddress => Raise(raise_OnNodeDiagAddress, internalNodeDiagAddressOccurredHandler(&nodeDiagAddress)),
                signal => Raise(raise_OnSignal, internalSignalOccurredHandler(&signal)),
                frame => Raise(raise_OnFrame, internalFrameOccurredHandler(&frame)),
                eventTriggeredFrame => Raise(raise_OnEventTriggeredFrame, internalEventTriggeredFrameOccurredHandler(&eventTriggeredFrame)),
                diagFrames => Raise(raise_OnDiagFrames, internalDiagFramesOccurredHandler(&diagFrames)),
                scheduleTables => Raise(raise_OnScheduleTables, internalScheduleTablesOccurredHandler(&scheduleTables)),
                signalGroups => Raise(raise_OnSignalGroups, internalSignalGroupsOccurredHandler(&signalGroups)),
                signalEncodings => Raise(raise_OnSignalEncodings, internalSignalEncodingsOccurredHandler(&signalEncodings)),
                signalRepresentation => Raise(raise_OnSignalRepresentation, internalSignalRepresentationOccurredHandler(&signalRepresentation)),
                sporadicFrames => Raise(raise_OnSporadicFrames, internalSporadicFramesOccurredHandler(&sporadicFrames)),
                nodeAttributes => Raise(raise_OnNodeAttributes, internalNodeAttributesOccurredHandler(&nodeAttributes)),
                diagnosticSignals => Raise(raise_OnDiagnosticSignals, internalDiagnosticSignalsOccurredHandler(&diagnosticSignals)),
                channelName => Raise(raise_OnChannelName, internalChannelNameOccurredHandler(&channelName)));

            handlerFailure?.Throw();
            return LDFParserAdapterHelper.HandleErrorCode(result);
        }

        // <summary>
        // Callback method that is called after the LDF content has been parsed.
        // 
        // Converts the native LDF parser data to the event data container.
        // </summary>
        // <param name="parameter">LDF parser error</param>
        unsafe private ErrorEventArgs Callback_Error(ldf_parser_error_t** parameter)
        {
            // Callback_Error sets the pattern that every Callback_ method below follows. It reads
            // the pointer that the parameter points to and returns null when that pointer is zero.
            // Otherwise it wraps the pointer's value in an event args object. If anything throws,
            // it reports the message through ConversionFailed and does not rethrow.
            ldf_parser_error_t* ldfParserError;
            ErrorEventArgs nativeLdfParserError = null;

            // No exception may leave this method, because the native parser is the caller. A
            // failure is turned into a ConversionFailed notification plus a null result.
            try
            {
                // Convert event data from native objects to extern (.NET, C#) objects
                ldfParserError = *parameter;
                // A zero pointer means this section has no data, so the method returns null and
                // creates no ErrorEventArgs. Callers must handle a null result.
                if (ldfParserError != null)
                {
                    // The event args receive the pointer, not the structure it refers to.
                    // Reading the native data is left to the ErrorEventArgs constructor.
                    nativeLdfParserError = new ErrorEventArgs(ldfParserError);
                }
            }
            catch (Exception exception)
            {
                // Only the exception message is passed on. The exception type and stack trace are
                // dropped. If no one has subscribed to ConversionFailed, the failure is silent and
                // the method still returns null.
                raise_ConversionFailed(this, exception.Message);
            }

            // The result is null when the pointer was zero and also when conversion threw.
            // Subscribers cannot tell these two cases apart from the return value alone.
            return (nativeLdfParserError);
        }

        // <summary>
        // Callback method that is called after the LDF content has been parsed.
        // 
        // Converts the native LDF parser data to the event data container.
        // </summary>
        // <param name="parameter">file name of the LDF file</param>
        unsafe private DescriptionFileEventArgs Callback_DescriptionFile(ldf_parser_description_file_t** parameter)
        {
            ldf_parser_description_file_t* ldfParserDescriptionFile;
            DescriptionFileEventArgs nativeLdfParserDescriptionFile = null;

            try
            {
                // Convert event data from native objects to extern (.NET, C#) objects
                ldfParserDescriptionFile = *parameter;
                // A zero pointer means no description file data. The result stays null.
                if (ldfParserDescriptionFile != null)
                {
                    nativeLdfParserDescriptionFile = new DescriptionFileEventArgs(ldfParserDescriptionFile);
                }
            }
            catch (Exception exception)
            {
                // The message is reported through ConversionFailed, and the method returns null
                // instead of rethrowing into native code.
                raise_ConversionFailed(this, exception.Message);
            }

            return (nativeLdfParserDescriptionFile);
        }

        // <summary>
        // Callback method that is called after the LDF content has been parsed.
        // 
        // Converts the native LDF parser data to the event data container.
        // </summary>
        // <param name="parameter">LDF speed definition</param>
        unsafe private SpeedEventArgs Callback_Speed(ldf_parser_speed_t** parameter)
        {
            ldf_parser_speed_t* ldfParserSpeed;
            SpeedEventArgs nativeLdfParserSpeed = null;

            try
            {
                // Convert event data from native objects to extern (.NET, C#) objects
                ldfParserSpeed = *parameter;
                // A zero pointer means no speed section. The result stays null.
                if (ldfParserSpeed != null)
                {
                    nativeLdfParserSpeed = new SpeedEventArgs(ldfParserSpeed);
                }
            }
            catch (Exception exception)
            {
                // The message is reported through ConversionFailed, and the method returns null
                // instead of rethrowing into native code.
                raise_ConversionFailed(this, exception.Message);
            }

            return (nativeLdfParserSpeed);
        }

        // <summary>
        // Callback method that is called after the LDF content has been parsed.
        // 
        // Converts the native LDF parser data to the event data container.
        // </summary>
        // <param name="parameter">protocol version definition</param>
        unsafe private ProtocolVersionEventArgs Callback_ProtocolVersion(ldf_parser_prot_version_t** parameter)
        {
            ldf_parser_prot_version_t* ldfParserProtocolVersion;
            ProtocolVersionEventArgs nativeLdfParserProtocolVersion = null;

            try
            {
                // Convert event data from native objects to extern (.NET, C#) objects
                ldfParserProtocolVersion = *parameter;
                // A zero pointer means no protocol version. The result stays null.
                if (ldfParserProtocolVersion != null)
                {
                    nativeLdfParserProtocolVersion = new ProtocolVersionEventArgs(ldfParserProtocolVersion);
                }
            }
            catch (Exception exception)
            {
                // The message is reported through ConversionFailed, and the method returns null
                // instead of rethrowing into native code.
                raise_ConversionFailed(this, exception.Message);
            }

            return (nativeLdfParserProtocolVersion);
        }

        // <summary>
        // Callback method that is called after the LDF content has been parsed.
        // 
        // Converts the native LDF parser data to the event data container.
        // </summary>
        // <param name="parameter">language definition</param>
        unsafe private LanguageVersionEventArgs Callback_LanguageVersion(ldf_parser_lang_version_t** parameter)
        {
            ldf_parser_lang_version_t* ldfParserLanguageVersion;
            LanguageVersionEventArgs nativeLdfParserLanguageVersion = null;

            try
            {
                // Convert event data from native objects to extern (.NET, C#) objects
                ldfParserLanguageVersion = *parameter;
                // A zero pointer means no language version. The result stays null.
                if (ldfParserLanguageVersion != null)
                {
                    nativeLdfParserLanguageVersion = new LanguageVersionEventArgs(ldfParserLanguageVersion);
                }
            }
            catch (Exception exception)
            {
                // The message is reported through ConversionFailed, and the method returns null
                // instead of rethrowing into native code.
                raise_ConversionFailed(this, exception.Message);
            }

            return (nativeLdfParserLanguageVersion);
        }

        // <summary>
        // Callback method that is called after the LDF content has been parsed.
        // 
        // Converts the native LDF parser data to the event data container.
        // </summary>
        // <param name="parameter">name of LDF master node</param>
        unsafe private MasterEventArgs Callback_Master(ldf_parser_node_master_t** parameter)
        {
            ldf_parser_node_master_t* ldfParserMaster;
            MasterEventArgs nativeLdfParserMaster = null;

            try
            {
                // Convert event data from native objects to extern (.NET, C#) objects
                ldfParserMaster = *parameter;
                // A zero pointer means no master node. The result stays null.
                if (ldfParserMaster != null)
                {
                    nativeLdfParserMaster = new MasterEventArgs(ldfParserMaster);
                }
            }
            catch (Exception exception)
            {
                // The message is reported through ConversionFailed, and the method returns null
                // instead of rethrowing into native code.
                raise_ConversionFailed(this, exception.Message);
            }

            return (nativeLdfParserMaster);
        }

        // <summary>
        // Callback method that is called after the LDF content has been parsed.
        // 
        // Converts the native LDF parser data to the event data container.
        // </summary>
        // <param name="parameter">slaves data defintion</param>
        unsafe private SlavesEventArgs Callback_Slaves(ldf_parser_node_slaves_t** parameter)
        {
            ldf_parser_node_slaves_t* ldfParserSlaves;
            SlavesEventArgs nativeLdfParserSlaves = null;

            try
            {
                // Convert event data from native objects to extern (.NET, C#) objects
                ldfParserSlaves = *parameter;
                // A zero pointer means no slaves section. The result stays null.
                if (ldfParserSlaves != null)
                {
                    nativeLdfParserSlaves = new SlavesEventArgs(ldfParserSlaves);
                }
            }
            catch (Exception exception)
            {
                // The message is reported through ConversionFailed, and the method returns null
                // instead of rethrowing into native code.
                raise_ConversionFailed(this, exception.Message);
            }

            return (nativeLdfParserSlaves);
        }

        // <summary>
        // Callback method that is called after the LDF content has been parsed.
        // 
        // Converts the native LDF parser data to the event data container.
        // </summary>
        // <param name="parameter">list of node diagnostic addresses</param>
        unsafe private NodeDiagAddressEventArgs Callback_NodeDiagAddress(ldf_parser_node_diag_addr_entries_t** parameter)
        {
            ldf_parser_node_diag_addr_entries_t* ldfParserNodeDiagAddress;
            NodeDiagAddressEventArgs nativeLdfParserNodeDiagAddress = null;

            try
            {
                // Convert event data from native objects to extern (.NET, C#) objects
                ldfParserNodeDiagAddress = *parameter;
                // A zero pointer means no node diagnostic address list. The result stays null.
                if (ldfParserNodeDiagAddress != null)
                {
                    nativeLdfParserNodeDiagAddress = new NodeDiagAddressEventArgs(ldfParserNodeDiagAddress);
                }
            }
            catch (Exception exception)
            {
                // The message is reported through ConversionFailed, and the method returns null
                // instead of rethrowing into native code.
                raise_ConversionFailed(this, exception.Message);
            }

            return (nativeLdfParserNodeDiagAddress);
        }

        // <summary>
        // Callback method that is called after the LDF content has been parsed.
        // 
        // Converts the native LDF parser data to the event data container.
        // </summary>
        // <param name="parameter">list of LDF signals</param>
        unsafe private SignalEventArgs Callback_Signal(ldf_parser_signal_entries_t** parameter)
        {
            ldf_parser_signal_entries_t* ldfParserSignal;
            SignalEventArgs nativeLdfParserSignal = null;

            try
            {
                // Convert event data from native objects to extern (.NET, C#) objects
                ldfParserSignal = *parameter;
                // A zero pointer means no signal list. The result stays null.
                if (ldfParserSignal != null)
                {
                    nativeLdfParserSignal = new SignalEventArgs(ldfParserSignal);
                }
            }
            catch (Exception exception)
            {
                // The message is reported through ConversionFailed, and the method returns null
                // instead of rethrowing into native code.
                raise_ConversionFailed(this, exception.Message);
            }

            return (nativeLdfParserSignal);
        }

        // <summary>
        // Callback method that is called after the LDF content has been parsed.
        // 
        // Converts the native LDF parser data to the event data container.
        // </summary>
        // <param name="parameter">list of LDF frames</param>
        unsafe private FrameEventArgs Callback_Frame(ldf_parser_frame_entries_t** parameter)
        {
            ldf_parser_frame_entries_t* ldfParserFrame;
            FrameEventArgs nativeLdfParserFrame = null;

            try
            {
                // Convert event data from native objects to extern (.NET, C#) objects
                ldfParserFrame = *parameter;
                // A zero pointer means no frame list. The result stays null.
                if (ldfParserFrame != null)
                {
                    nativeLdfParserFrame = new FrameEventArgs(ldfParserFrame);
                }
            }
            catch (Exception exception)
            {
                // The message is reported through ConversionFailed, and the method returns null
                // instead of rethrowing into native code.
                raise_ConversionFailed(this, exception.Message);
            }

            return (nativeLdfParserFrame);
        }

        // <summary>
        // Callback method that is called after the LDF content has been parsed.
        // 
        // Converts the native LDF parser data to the event data container.
        // </summary>
        // <param name="parameter">list of event triggered frames</param>
        unsafe private EventTriggeredFrameEventArgs Callback_EventTriggeredFrame(ldf_parser_evt_trig_frm_entries_t** parameter)
        {
            ldf_parser_evt_trig_frm_entries_t* ldfParserEventTriggeredFrame;
            EventTriggeredFrameEventArgs nativeLdfParserEventTriggeredFrame = null;

            try
            {
                // Convert event data from native objects to extern (.NET, C#) objects
                ldfParserEventTriggeredFrame = *parameter;
                // A zero pointer means no event triggered frames. The result stays null.
                if (ldfParserEventTriggeredFrame != null)
                {
                    nativeLdfParserEventTriggeredFrame = new EventTriggeredFrameEventArgs(ldfParserEventTriggeredFrame);
                }
            }
            catch (Exception exception)
            {
                // The message is reported through ConversionFailed, and the method returns null
                // instead of rethrowing into native code.
                raise_ConversionFailed(this, exception.Message);
            }

            return (nativeLdfParserEventTriggeredFrame);
        }

        // <summary>
        // Callback method that is called after the LDF content has been parsed.
        // 
        // Converts the native LDF parser data to the event data container.
        // </summary>
        // <param name="parameter">list of LDF diagnostic frames</param>
        unsafe private DiagFramesEventArgs Callback_DiagFrames(ldf_parser_diag_frames_list_t** parameter)
        {
            ldf_parser_diag_frames_list_t* ldfParserDiagFrames;
            DiagFramesEventArgs nativeLdfParserDiagFrames = null;

            try
            {
                // Convert event data from native objects to extern (.NET, C#) objects
                ldfParserDiagFrames = *parameter;
                // A zero pointer means no diagnostic frames. The result stays null.
                if (ldfParserDiagFrames != null)
                {
                    nativeLdfParserDiagFrames = new DiagFramesEventArgs(ldfParserDiagFrames);
                }
            }
            catch (Exception exception)
            {
                // The message is reported through ConversionFailed, and the method returns null
                // instead of rethrowing into native code.
                raise_ConversionFailed(this, exception.Message);
            }

            return (nativeLdfParserDiagFrames);
        }

        // <summary>
        // Callback method that is called after the LDF content has been parsed.
        // 
        // Converts the native LDF parser data to the event data container.
        // </summary>
        // <param name="parameter">list of LDF schedule tables</param>
        unsafe private ScheduleTablesEventArgs Callback_ScheduleTables(ldf_parser_schedule_table_lists_t** parameter)
        {
            ldf_parser_schedule_table_lists_t* ldfParserScheduleTables;
            ScheduleTablesEventArgs nativeLdfParserScheduleTables = null;

            try
            {
                // Convert event data from native objects to extern (.NET, C#) objects
                ldfParserScheduleTables = *parameter;
                // A zero pointer means no schedule tables. The result stays null.
                if (ldfParserScheduleTables != null)
                {
                    nativeLdfParserScheduleTables = new ScheduleTablesEventArgs(ldfParserScheduleTables);
                }
            }
            catch (Exception exception)
            {
                // The message is reported through ConversionFailed, and the method returns null
                // instead of rethrowing into native code.
                raise_ConversionFailed(this, exception.Message);
            }

            return (nativeLdfParserScheduleTables);
        }

        // <summary>
        // Callback method that is called after the LDF content has been parsed.
        // 
        // Converts the native LDF parser data to the event data container.
        // </summary>
        // <param name="parameter">list of LDF signal groups</param>
        unsafe private SignalGroupsEventArgs Callback_SignalGroups(ldf_parser_signal_group_lists_t** parameter)
        {
            ldf_parser_signal_group_lists_t* ldfParserSignalGroups;
            SignalGroupsEventArgs nativeLdfParserSignalGroups = null;

            try
            {
                // Convert event data from native objects to extern (.NET, C#) objects
                ldfParserSignalGroups = *parameter;
                // A zero pointer means no signal groups. The result stays null.
                if (ldfParserSignalGroups != null)
                {
                    nativeLdfParserSignalGroups = new SignalGroupsEventArgs(ldfParserSignalGroups);
                }
            }
            catch (Exception exception)
            {
                // The message is reported through ConversionFailed, and the method returns null
                // instead of rethrowing into native code.
                raise_ConversionFailed(this, exception.Message);
            }

            return (nativeLdfParserSignalGroups);
        }

        // <summary>
        // Callback method that is called after the LDF content has been parsed.
        // 
        // Converts the native LDF parser data to the event data container.
        // </summary>
        // <param name="parameter">list of LDF signal encoding types</param>
        unsafe private SignalEncodingsEventArgs Callback_SignalEncodings(ldf_parser_signal_encoding_lists_t** parameter)
        {
            ldf_parser_signal_encoding_lists_t* ldfParserSignalEncodings;
            SignalEncodingsEventArgs nativeLdfParserSignalEncodings = null;

            try
            {
                // Convert event data from native objects to extern (.NET, C#) objects
                ldfParserSignalEncodings = *parameter;
                // A zero pointer means no signal encodings. The result stays null.
                if (ldfParserSignalEncodings != null)
                {
                    nativeLdfParserSignalEncodings = new SignalEncodingsEventArgs(ldfParserSignalEncodings);
                }
            }
            catch (Exception exception)
            {
                // The message is reported through ConversionFailed, and the method returns null
                // instead of rethrowing into native code.
                raise_ConversionFailed(this, exception.Message);
            }

            return (nativeLdfParserSignalEncodings);
        }

        // <summary>
        // Callback method that is called after the LDF content has been parsed.
        // 
        // Converts the native LDF parser data to the event data container.
        // </summary>
        // <param name="parameter">list of signal representations</param>
        unsafe private SignalRepresentationEventArgs Callback_SignalRepresentation(ldf_parser_signal_representation_entries_t** parameter)
        {
            ldf_parser_signal_representation_entries_t* ldfParserSignalRepresentation;
            SignalRepresentationEventArgs nativeLdfParserSignalRepresentation = null;

            try
            {
                // Convert event data from native objects to extern (.NET, C#) objects
                ldfParserSignalRepresentation = *parameter;
                // A zero pointer means no signal representations. The result stays null.
                if (ldfParserSignalRepresentation != null)
                {
                    nativeLdfParserSignalRepresentation = new SignalRepresentationEventArgs(ldfParserSignalRepresentation);
                }
            }
            catch (Exception exception)
            {
                // The message is reported through ConversionFailed, and the method returns null
                // instead of rethrowing into native code.
                raise_ConversionFailed(this, exception.Message);
            }

            return (nativeLdfParserSignalRepresentation);
        }

        // <summary>
        // Callback method that is called after the LDF content has been parsed.
        // 
        // Converts the native LDF parser data to the event data container.
        // </summary>
        // <param name="parameter">list of sporadic frames</param>
        unsafe private SporadicFramesEventArgs Callback_SporadicFrames(ldf_parser_sporadic_frames_entries_t** parameter)
        {
            ldf_parser_sporadic_frames_entries_t* ldfParserSporadicFrames;
            SporadicFramesEventArgs nativeLdfParserSporadicFrames = null;

            try
            {
                // Convert event data from native objects to extern (.NET, C#) objects
                ldfParserSporadicFrames = *parameter;
                // A zero pointer means no sporadic frames. The result stays null.
                if (ldfParserSporadicFrames != null)
                {
                    nativeLdfParserSporadicFrames = new SporadicFramesEventArgs(ldfParserSporadicFrames);
                }
            }
            catch (Exception exception)
            {
                // The message is reported through ConversionFailed, and the method returns null
                // instead of rethrowing into native code.
                raise_ConversionFailed(this, exception.Message);
            }

            return (nativeLdfParserSporadicFrames);
        }

        // <summary>
        // Callback method that is called after the LDF content has been parsed.
        // 
        // Converts the native LDF parser data to the event data container.
        // </summary>
        // <param name="parameter">node attributes definition</param>
        unsafe private NodeAttributesEventArgs Callback_NodeAttributes(ldf_parser_node_attributes_t** parameter)
        {
            ldf_parser_node_attributes_t* ldfParserNodeAttributes;
            NodeAttributesEventArgs nativeLdfParserNodeAttributes = null;

            try
            {
                // Convert event data from native objects to extern (.NET, C#) objects
                ldfParserNodeAttributes = *parameter;
                // A zero pointer means no node attributes. The result stays null.
                if (ldfParserNodeAttributes != null)
                {
                    nativeLdfParserNodeAttributes = new NodeAttributesEventArgs(ldfParserNodeAttributes);
                }
            }
            catch (Exception exception)
            {
                // The message is reported through ConversionFailed, and the method returns null
                // instead of rethrowing into native code.
                raise_ConversionFailed(this, exception.Message);
            }

            return (nativeLdfParserNodeAttributes);
        }

        // <summary>
        // Callback method that is called after the LDF content has been parsed.
        // 
        // Converts the native LDF parser data to the event data container.
        // </summary>
        // <param name="parameter">diagnostic signals defintion</param>
        unsafe private DiagnosticSignalsEventArgs Callback_DiagnosticSignals(ldf_parser_diagnostic_signals_t** parameter)
        {
            ldf_parser_diagnostic_signals_t* ldfParserDiagnosticSignals;
            DiagnosticSignalsEventArgs nativeLdfParserDiagnosticSignals = null;

            try
            {
                // Convert event data from native objects to extern (.NET, C#) objects
                ldfParserDiagnosticSignals = *parameter;
                // A zero pointer means no diagnostic signals. The result stays null.
                if (ldfParserDiagnosticSignals != null)
                {
                    nativeLdfParserDiagnosticSignals = new DiagnosticSignalsEventArgs(ldfParserDiagnosticSignals);
                }
            }
            catch (Exception exception)
            {
                // The message is reported through ConversionFailed, and the method returns null
                // instead of rethrowing into native code.
                raise_ConversionFailed(this, exception.Message);
            }

            return (nativeLdfParserDiagnosticSignals);
        }

        // <summary>
        // Callback method that is called after the LDF content has been parsed.
        // 
        // Converts the native LDF parser data to the event data container.
        // </summary>
        // <param name="parameter">channel name definition</param>
        unsafe private ChannelNameEventArgs Callback_ChannelName(ldf_parser_channel_name_t** parameter)
        {
            ldf_parser_channel_name_t* ldfParserChannelName;
            ChannelNameEventArgs nativeLdfParserChannelName = null;

            try
            {
                // Convert event data from native objects to extern (.NET, C#) objects
                ldfParserChannelName = *parameter;
                // A zero pointer means no channel name. The result stays null.
                if (ldfParserChannelName != null)
                {
                    nativeLdfParserChannelName = new ChannelNameEventArgs(ldfParserChannelName);
                }
            }
            catch (Exception exception)
            {
                // The message is reported through ConversionFailed, and the method returns null
                // instead of rethrowing into native code.
                raise_ConversionFailed(this, exception.Message);
            }

            return (nativeLdfParserChannelName);
        }





        /// <summary>
        /// Occurs when native parser data cannot be converted into event args.
        /// </summary>
        public event ConversionFailedHandler ConversionFailed;
        /// <summary>
        /// Raises the ConversionFailed event.
        /// </summary>
        /// <param name="sender">The adapter that failed the conversion.</param>
        /// <param name="message">The message of the exception that the conversion threw.</param>
        protected void raise_ConversionFailed(object sender, string message)
        {
            // Copying the event into a local first means the null check and the call both use the
            // same delegate list. If the last handler is removed in between, the local copy is
            // still valid and the call does not hit null.
            ConversionFailedHandler ev = ConversionFailed;
            if (ev != null)
            {
                // Handlers run on the calling thread, in subscription order. This call sits inside
                // the Callback_ catch blocks, so an exception thrown by a handler here is not
                // caught by those blocks.
                ev(sender, message);
            }
        }


        /// <summary>
        /// Occurs when LDF parser error callback is available.
        /// </summary>
        public event ExternalEventDelegate<ErrorEventArgs> OnError
        {
            // Adding the same handler twice means it is called twice per raise. Each remove takes
            // away one occurrence.
            add { onError += value; }
            remove { onError -= value; }
        }

        /// <summary>
        /// Raises the OnError event.
        /// </summary>
        public void raise_OnError(object sender, ErrorEventArgs eventargs)
        {
            // When no one has subscribed, raising is a no-op. A null eventargs, as the matching
            // Callback_ method may return, is passed through to handlers unchanged.
            if (onError != null)
            {
                onError(sender, eventargs);
            }
        }


        /// <summary>
        /// Occurs when LDF parser description file callback is available.
        /// </summary>
        public event ExternalEventDelegate<DescriptionFileEventArgs> OnDescriptionFile
        {
            add { onDescriptionFile += value; }
            remove { onDescriptionFile -= value; }
        }

        /// <summary>
        /// Raises the OnDescriptionFile event.
        /// </summary>
        public void raise_OnDescriptionFile(object sender, DescriptionFileEventArgs eventargs)
        {
            // When no one has subscribed, raising is a no-op. The eventargs may be null when the
            // description file pointer was zero or conversion failed.
            if (onDescriptionFile != null)
            {
                onDescriptionFile(sender, eventargs);
            }
        }


        /// <summary>
        /// Occurs when LDF parser speed callback is available.
        /// </summary>
        public event ExternalEventDelegate<SpeedEventArgs> OnSpeed
        {
            add { onSpeed += value; }
            remove { onSpeed -= value; }
        }

        /// <summary>
        /// Raises the OnSpeed event.
        /// </summary>
        public void raise_OnSpeed(object sender, SpeedEventArgs eventargs)
        {
            // When no one has subscribed, raising is a no-op. The eventargs may be null when the
            // speed pointer was zero or conversion failed.
            if (onSpeed != null)
            {
                onSpeed(sender, eventargs);
            }
        }


        /// <summary>
        /// Occurs when LDF parser protocol version callback is available.
        /// </summary>
        public event ExternalEventDelegate<ProtocolVersionEventArgs> OnProtocolVersion
        {
            add { onProtocolVersion += value; }
            remove { onProtocolVersion -= value; }
        }

        /// <summary>
        /// Raises the OnProtocolVersion event.
        /// </summary>
        public void raise_OnProtocolVersion(object sender, ProtocolVersionEventArgs eventargs)
        {
            // When no one has subscribed, raising is a no-op. The eventargs may be null when there
            // was no protocol version or conversion failed.
            if (onProtocolVersion != null)
            {
                onProtocolVersion(sender, eventargs);
            }
        }


        /// <summary>
        /// Occurs when LDF parser language version callback is available.
        /// </summary>
        public event ExternalEventDelegate<LanguageVersionEventArgs> OnLanguageVersion
        {
            add { onLanguageVersion += value; }
            remove { onLanguageVersion -= value; }
        }

        /// <summary>
        /// Raises the OnLanguageVersion event.
        /// </summary>
        public void raise_OnLanguageVersion(object sender, LanguageVersionEventArgs eventargs)
        {
            // When no one has subscribed, raising is a no-op. The eventargs may be null when there
            // was no language version or conversion failed.
            if (onLanguageVersion != null)
            {
                onLanguageVersion(sender, eventargs);
            }
        }


        /// <summary>
        /// Occurs when LDF parser master defintion callback is available.
        /// </summary>
        public event ExternalEventDelegate<MasterEventArgs> OnMaster
        {
            add { onMaster += value; }
            remove { onMaster -= value; }
        }

        /// <summary>
        /// Raises the OnMaster event.
        /// </summary>
        public void raise_OnMaster(object sender, MasterEventArgs eventargs)
        {
            // When no one has subscribed, raising is a no-op. The eventargs may be null when there
            // was no master node or conversion failed.
            if (onMaster != null)
            {
                onMaster(sender, eventargs);
            }
        }


        /// <summary>
        /// Occurs when LDF parser slaves defintion callback is available.
        /// </summary>
        public event ExternalEventDelegate<SlavesEventArgs> OnSlaves
        {
            add { onSlaves += value; }
            remove { onSlaves -= value; }
        }

        /// <summary>
        /// Raises the OnSlaves event.
        /// </summary>
        public void raise_OnSlaves(object sender, SlavesEventArgs eventargs)
        {
            // When no one has subscribed, raising is a no-op. The eventargs may be null when there
            // was no slaves section or conversion failed.
            if (onSlaves != null)
            {
                onSlaves(sender, eventargs);
            }
        }


        /// <summary>
        /// Occurs when LDF parser node diagnostic addresses callback is available.
        /// </summary>
        public event ExternalEventDelegate<NodeDiagAddressEventArgs> OnNodeDiagAddress
        {
            add { onNodeDiagAddress += value; }
            remove { onNodeDiagAddress -= value; }
        }

        /// <summary>
        /// Raises the OnNodeDiagAddress event.
        /// </summary>
        public void raise_OnNodeDiagAddress(object sender, NodeDiagAddressEventArgs eventargs)
        {
            // When no one has subscribed, raising is a no-op. The eventargs may be null when there
            // was no address list or conversion failed.
            if (onNodeDiagAddress != null)
            {
                onNodeDiagAddress(sender, eventargs);
            }
        }


        /// <summary>
        /// Occurs when LDF parser signals callback is available.
        /// </summary>
        public event ExternalEventDelegate<SignalEventArgs> OnSignal
        {
            add { onSignal += value; }
            remove { onSignal -= value; }
        }

        /// <summary>
        /// Raises the OnSignal event.
        /// </summary>
        public void raise_OnSignal(object sender, SignalEventArgs eventargs)
        {
            // When no one has subscribed, raising is a no-op. The eventargs may be null when there
            // was no signal list or conversion failed.
            if (onSignal != null)
            {
                onSignal(sender, eventargs);
            }
        }


        /// <summary>
        /// Occurs when LDF parser frames callback is available.
        /// </summary>
        public event ExternalEventDelegate<FrameEventArgs> OnFrame
        {
            add { onFrame += value; }
            remove { onFrame -= value; }
        }

        /// <summary>
        /// Raises the OnFrame event.
        /// </summary>
        public void raise_OnFrame(object sender, FrameEventArgs eventargs)
        {
            // When no one has subscribed, raising is a no-op. The eventargs may be null when there
            // was no frame list or conversion failed.
            if (onFrame != null)
            {
                onFrame(sender, eventargs);
            }
        }


        /// <summary>
        /// Occurs when LDF parser event triggered frames callback is available.
        /// </summary>
        public event ExternalEventDelegate<EventTriggeredFrameEventArgs> OnEventTriggeredFrame
        {
            add { onEventTriggeredFrame += value; }
            remove { onEventTriggeredFrame -= value; }
        }

        /// <summary>
        /// Raises the OnEventTriggeredFrame event.
        /// </summary>
        public void raise_OnEventTriggeredFrame(object sender, EventTriggeredFrameEventArgs eventargs)
        {
            // When no one has subscribed, raising is a no-op. The eventargs may be null when there
            // were no event triggered frames or conversion failed.
            if (onEventTriggeredFrame != null)
            {
                onEventTriggeredFrame(sender, eventargs);
            }
        }


        /// <summary>
        /// Occurs when LDF parser diagnostic frames callback is available.
        /// </summary>
        public event ExternalEventDelegate<DiagFramesEventArgs> OnDiagFrames
        {
            add { onDiagFrames += value; }
            remove { onDiagFrames -= value; }
        }

        /// <summary>
        /// Raises the OnDiagFrames event.
        /// </summary>
        public void raise_OnDiagFrames(object sender, DiagFramesEventArgs eventargs)
        {
            // When no one has subscribed, raising is a no-op. The eventargs may be null when there
            // were no diagnostic frames or conversion failed.
            if (onDiagFrames != null)
            {
                onDiagFrames(sender, eventargs);
            }
        }


        /// <summary>
        /// Occurs when LDF parser schedule tables callback is available.
        /// </summary>
        public event ExternalEventDelegate<ScheduleTablesEventArgs> OnScheduleTables
        {
            add { onScheduleTables += value; }
            remove { onScheduleTables -= value; }
        }

        /// <summary>
        /// Raises the OnScheduleTables event.
        /// </summary>
        public void raise_OnScheduleTables(object sender, ScheduleTablesEventArgs eventargs)
        {
            // When no one has subscribed, raising is a no-op. The eventargs may be null when there
            // were no schedule tables or conversion failed.
            if (onScheduleTables != null)
            {
                onScheduleTables(sender, eventargs);
            }
        }


        /// <summary>
        /// Occurs when LDF parser signal groups callback is available.
        /// </summary>
        public event ExternalEventDelegate<SignalGroupsEventArgs> OnSignalGroups
        {
            add { onSignalGroups += value; }
            remove { onSignalGroups -= value; }
        }

        /// <summary>
        /// Raises the OnSignalGroups event.
        /// </summary>
        public void raise_OnSignalGroups(object sender, SignalGroupsEventArgs eventargs)
        {
            // When no one has subscribed, raising is a no-op. The eventargs may be null when there
            // were no signal groups or conversion failed.
            if (onSignalGroups != null)
            {
                onSignalGroups(sender, eventargs);
            }
        }


        /// <summary>
        /// Occurs when LDF parser signal encodings callback is available.
        /// </summary>
        public event ExternalEventDelegate<SignalEncodingsEventArgs> OnSignalEncodings
        {
            add { onSignalEncodings += value; }
            remove { onSignalEncodings -= value; }
        }

        /// <summary>
        /// Raises the OnSignalEncodings event.
        /// </summary>
        public void raise_OnSignalEncodings(object sender, SignalEncodingsEventArgs eventargs)
        {
            // When no one has subscribed, raising is a no-op. The eventargs may be null when there
            // were no signal encodings or conversion failed.
            if (onSignalEncodings != null)
            {
                onSignalEncodings(sender, eventargs);
            }
        }


        /// <summary>
        /// Occurs when LDF parser signal representations callback is available.
        /// </summary>
        public event ExternalEventDelegate<SignalRepresentationEventArgs> OnSignalRepresentation
        {
            add { onSignalRepresentation += value; }
            remove { onSignalRepresentation -= value; }
        }

        /// <summary>
        /// Raises the OnSignalRepresentation event.
        /// </summary>
        public void raise_OnSignalRepresentation(object sender, SignalRepresentationEventArgs eventargs)
        {
            // When no one has subscribed, raising is a no-op. The eventargs may be null when there
            // were no representations or conversion failed.
            if (onSignalRepresentation != null)
            {
                onSignalRepresentation(sender, eventargs);
            }
        }


        /// <summary>
        /// Occurs when LDF parser sporadic frames callback is available.
        /// </summary>
        public event ExternalEventDelegate<SporadicFramesEventArgs> OnSporadicFrames
        {
            add { onSporadicFrames += value; }
            remove { onSporadicFrames -= value; }
        }

        /// <summary>
        /// Raises the OnSporadicFrames event.
        /// </summary>
        public void raise_OnSporadicFrames(object sender, SporadicFramesEventArgs eventargs)
        {
            // When no one has subscribed, raising is a no-op. The eventargs may be null when there
            // were no sporadic frames or conversion failed.
            if (onSporadicFrames != null)
            {
                onSporadicFrames(sender, eventargs);
            }
        }


        /// <summary>
        /// Occurs when LDF parser node attributes callback is available.
        /// </summary>
        public event ExternalEventDelegate<NodeAttributesEventArgs> OnNodeAttributes
        {
            add { onNodeAttributes += value; }
            remove { onNodeAttributes -= value; }
        }

        /// <summary>
        /// Raises the OnNodeAttributes event.
        /// </summary>
        public void raise_OnNodeAttributes(object sender, NodeAttributesEventArgs eventargs)
        {
            // When no one has subscribed, raising is a no-op. The eventargs may be null when there
            // were no node attributes or conversion failed.
            if (onNodeAttributes != null)
            {
                onNodeAttributes(sender, eventargs);
            }
        }


        /// <summary>
        /// Occurs when LDF parser diagnostic signals callback is available.
        /// </summary>
        public event ExternalEventDelegate<DiagnosticSignalsEventArgs> OnDiagnosticSignals
        {
            add { onDiagnosticSignals += value; }
            remove { onDiagnosticSignals -= value; }
        }

        /// <summary>
        /// Raises the OnDiagnosticSignals event.
        /// </summary>
        public void raise_OnDiagnosticSignals(object sender, DiagnosticSignalsEventArgs eventargs)
        {
            // When no one has subscribed, raising is a no-op. The eventargs may be null when there
            // were no diagnostic signals or conversion failed.
            if (onDiagnosticSignals != null)
            {
                onDiagnosticSignals(sender, eventargs);
            }
        }


        /// <summary>
        /// Occurs when LDF parser channel name callback is available.
        /// </summary>
        public event ExternalEventDelegate<ChannelNameEventArgs> OnChannelName
        {
            add { onChannelName += value; }
            remove { onChannelName -= value; }
        }

        /// <summary>
        /// Raises the OnChannelName event.
        /// </summary>
        public void raise_OnChannelName(object sender, ChannelNameEventArgs eventargs)
        {
            // When no one has subscribed, raising is a no-op. The eventargs may be null when there
            // was no channel name or conversion failed.
            if (onChannelName != null)
            {
                onChannelName(sender, eventargs);
            }
        }





        /// <summary>
        /// Releases unmanaged and - optionally - managed resources.
        /// </summary>
        /// <param name="disposing">True to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected virtual void Dispose(bool disposing)
        {
        }


        /// <summary>
        /// Releases all resources used by this class.
        /// </summary>
        public void Dispose()
        {
            // release resources
            Dispose(true);

            // but the garbage collector does not need to worry about this library anymore ...
            GC.SuppressFinalize(this);
        }
    }
}
