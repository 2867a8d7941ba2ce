namespace torneTec.Common.BusData.ParserAdapter.LDF
{
    using System;
    using System.Runtime.InteropServices;

    // Records written by the native LDF parser and handed to the Interop callbacks. They are laid
    // out with 4 byte packing, as the native side's #pragma pack(4), so that the list records that
    // the event args walk keep their fixed strides on 64-bit targets. Strings are ANSI char
    // pointers here; inside list elements they are fixed 512 byte buffers.

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct ldf_parser_error_t
    {
        public int code;
        public IntPtr message;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct ldf_parser_description_file_t
    {
        public IntPtr File;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct ldf_parser_speed_t
    {
        public double speed;
        public IntPtr unit;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct ldf_parser_prot_version_t
    {
        public IntPtr version;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct ldf_parser_lang_version_t
    {
        public IntPtr version;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct ldf_parser_channel_name_t
    {
        public IntPtr name;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct ldf_parser_node_master_t
    {
        public IntPtr name;
        public double timeBase;
        public double jitter;
    }

    /// <summary>names: count names of 0x200 bytes each.</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct ldf_parser_node_slaves_t
    {
        public IntPtr names;
        public int count;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct ldf_parser_node_diag_addr_entries_t
    {
        public IntPtr nodeName;
        public int diagnosticAddress;
    }

    /// <summary>initialValues: int array; receivers: names of 0x200 bytes each.</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct ldf_parser_signal_entries_t
    {
        public IntPtr name;
        public int size;
        public int isScalar;
        public IntPtr initialValues;
        public int initialValuesCount;
        public IntPtr sender;
        public IntPtr receivers;
        public int receiversCount;
    }

    /// <summary>signals: name value records (int value, 512 byte name), 0x204 bytes each.</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct ldf_parser_frame_entries_t
    {
        public IntPtr name;
        public int id;
        public IntPtr sender;
        public int size;
        public IntPtr signals;
        public int count;
    }

    /// <summary>collisionResolver is null when the file names none; frames: names of 0x200 bytes.</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct ldf_parser_evt_trig_frm_entries_t
    {
        public IntPtr name;
        public IntPtr collisionResolver;
        public int id;
        public IntPtr frames;
        public int count;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct ldf_parser_sporadic_frames_entries_t
    {
        public IntPtr name;
        public IntPtr frames;
        public int count;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct ldf_parser_diag_frames_list_t
    {
        public IntPtr frames;
        public int count;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct ldf_parser_diagnostic_signals_t
    {
        public IntPtr signals;
        public int count;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct ldf_parser_node_attributes_t
    {
        public IntPtr attributes;
        public int count;
    }

    /// <summary>entries: schedule table entry records, 1036 bytes each.</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct ldf_parser_schedule_table_lists_t
    {
        public IntPtr name;
        public IntPtr entries;
        public int count;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct ldf_parser_signal_group_lists_t
    {
        public IntPtr name;
        public int size;
        public IntPtr signals;
        public int count;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct ldf_parser_signal_encoding_lists_t
    {
        public IntPtr name;
        public ldf_parser_signal_encoding_entries_t entry;
    }

    /// <summary>count is the number of logical values.</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct ldf_parser_signal_encoding_entries_t
    {
        public int numberOfBCDRanges;
        public int numberOfASCIIRanges;
        public IntPtr logicalValueEntries;
        public int count;
        public IntPtr physicalRangesListConvStartAddr;
        public int physicalRangesListNbElements;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct ldf_parser_signal_representation_entries_t
    {
        public IntPtr encodingTypeName;
        public IntPtr signalNames;
        public int count;
    }
}
