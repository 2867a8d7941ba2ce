/*
 * STAND-IN for the native LDF parser library that the adapter wraps; that library is not in this
 * repository and no registry serves it. This small replacement really parses LDF text and hands
 * each section to the adapter through the same records and callbacks (src/LDFParserRecords.cs,
 * src/LDFParserAdapter_Interop.cs). It is not the original library.
 *
 * Every record handed to a callback is valid for that call only. Records are packed to 4 bytes so
 * that the list elements keep the strides the adapter walks.
 */
#ifndef LDFPARSER_H
#define LDFPARSER_H

#pragma pack(push, 4)

typedef char ldf_parser_name_t[512];

typedef struct { int code; const char *message; } ldf_parser_error_t;
typedef struct { const char *File; } ldf_parser_description_file_t;
typedef struct { double speed; const char *unit; } ldf_parser_speed_t;
typedef struct { const char *version; } ldf_parser_prot_version_t;
typedef struct { const char *version; } ldf_parser_lang_version_t;
typedef struct { const char *name; } ldf_parser_channel_name_t;
typedef struct { const char *name; double timeBase; double jitter; } ldf_parser_node_master_t;
typedef struct { ldf_parser_name_t *names; int count; } ldf_parser_node_slaves_t;
typedef struct { const char *nodeName; int diagnosticAddress; } ldf_parser_node_diag_addr_entries_t;

/* A signal reference with its offset, or a configurable frame with its message ID: 0x204 bytes. */
typedef struct { int value; ldf_parser_name_t name; } ldf_parser_name_value_t;
typedef struct { ldf_parser_name_value_t *entries; int count; } ldf_parser_name_value_list_t;

typedef struct {
    const char *name;
    int size;
    int isScalar;
    int *initialValues;
    int initialValuesCount;
    const char *sender;
    ldf_parser_name_t *receivers;
    int receiversCount;
} ldf_parser_signal_entries_t;

typedef struct {
    const char *name;
    int id;
    const char *sender;
    int size;
    ldf_parser_name_value_t *signals;
    int count;
} ldf_parser_frame_entries_t;

typedef struct {
    const char *name;
    const char *collisionResolver;
    int id;
    ldf_parser_name_t *frames;
    int count;
} ldf_parser_evt_trig_frm_entries_t;

typedef struct { const char *name; ldf_parser_name_t *frames; int count; } ldf_parser_sporadic_frames_entries_t;

/* 0x20c bytes */
typedef struct { int id; ldf_parser_name_t name; ldf_parser_name_value_list_t *signals; } ldf_parser_diag_frame_t;
typedef struct { ldf_parser_diag_frame_t *frames; int count; } ldf_parser_diag_frames_list_t;

/* 520 bytes */
typedef struct { int size; int initialValue; ldf_parser_name_t name; } ldf_parser_diagnostic_signal_t;
typedef struct { ldf_parser_diagnostic_signal_t *signals; int count; } ldf_parser_diagnostic_signals_t;

/* 0x690 bytes */
typedef struct {
    ldf_parser_name_t name;
    ldf_parser_name_t version;
    ldf_parser_name_t responseErrorSignalName;
    int configuredNAD;
    int initialNAD;
    int isInitialNADAvailable;
    ldf_parser_name_value_list_t *configurableFrames;
    int supplierID;
    int functionID;
    int variantID;
    int isProductIDAvailable;
    char reserved[108]; /* pads the record to 0x690 bytes */
} ldf_parser_node_attribute_t;
typedef struct { ldf_parser_node_attribute_t *attributes; int count; } ldf_parser_node_attributes_t;

/* Schedule table entry types, as EScheduleTableEntryType. */
enum {
    LDF_ENTRY_FRAME = 1, LDF_ENTRY_MASTER_REQUEST = 2, LDF_ENTRY_SLAVE_RESPONSE = 3,
    LDF_ENTRY_ASSIGN_ID = 4, LDF_ENTRY_UNASSIGN_ID = 5, LDF_ENTRY_ASSIGN_NAD = 6,
    LDF_ENTRY_FREE_FORMAT = 7, LDF_ENTRY_ASSIGN_ID_RANGE = 8, LDF_ENTRY_CONDITIONAL_CHANGE_NAD = 9,
    LDF_ENTRY_DATA_DUMP = 10, LDF_ENTRY_SAVE_CONFIGURATION = 11
};

/* 1036 bytes: the command holds the arguments that the type selects. */
typedef struct {
    int type;
    double frameTime;
    union {
        ldf_parser_name_t name; /* frame name, or node name of SaveConfiguration */
        struct { ldf_parser_name_t nodeName; } assignNAD;
        struct { ldf_parser_name_t nodeName; ldf_parser_name_t frameName; } assignID;
        struct { ldf_parser_name_t nodeName; int startIndex; int pidCount; int pids[4]; } assignIDRange;
        struct { ldf_parser_name_t nodeName; int data[5]; } dataDump;
        struct { int nad; int id; int byteIndex; int mask; int invert; int newNAD; } conditionalChangeNAD;
        int freeFormat[8];
    } command;
} ldf_parser_schedule_table_entry_t;
typedef struct { const char *name; ldf_parser_schedule_table_entry_t *entries; int count; } ldf_parser_schedule_table_lists_t;

typedef struct {
    const char *name;
    int size;
    ldf_parser_name_value_t *signals;
    int count;
} ldf_parser_signal_group_lists_t;

/* 0x204 and 0x218 bytes */
typedef struct { int value; ldf_parser_name_t text; } ldf_parser_logical_value_t;
typedef struct { int min; int max; double scale; double offset; ldf_parser_name_t text; } ldf_parser_physical_range_t;

typedef struct {
    int numberOfBCDRanges;
    int numberOfASCIIRanges;
    ldf_parser_logical_value_t *logicalValueEntries;
    int count;
    ldf_parser_physical_range_t *physicalRangesListConvStartAddr;
    int physicalRangesListNbElements;
} ldf_parser_signal_encoding_entries_t;
typedef struct { const char *name; ldf_parser_signal_encoding_entries_t entry; } ldf_parser_signal_encoding_lists_t;

typedef struct { const char *encodingTypeName; ldf_parser_name_t *signalNames; int count; } ldf_parser_signal_representation_entries_t;

#pragma pack(pop)

typedef void (*ldf_parser_error_cb)(ldf_parser_error_t *);
typedef void (*ldf_parser_description_file_cb)(ldf_parser_description_file_t *);
typedef void (*ldf_parser_speed_cb)(ldf_parser_speed_t *);
typedef void (*ldf_parser_prot_version_cb)(ldf_parser_prot_version_t *);
typedef void (*ldf_parser_lang_version_cb)(ldf_parser_lang_version_t *);
typedef void (*ldf_parser_node_master_cb)(ldf_parser_node_master_t *);
typedef void (*ldf_parser_node_slaves_cb)(ldf_parser_node_slaves_t *);
typedef void (*ldf_parser_node_diag_addr_cb)(ldf_parser_node_diag_addr_entries_t *);
typedef void (*ldf_parser_signal_cb)(ldf_parser_signal_entries_t *);
typedef void (*ldf_parser_frame_cb)(ldf_parser_frame_entries_t *);
typedef void (*ldf_parser_evt_trig_frm_cb)(ldf_parser_evt_trig_frm_entries_t *);
typedef void (*ldf_parser_diag_frames_cb)(ldf_parser_diag_frames_list_t *);
typedef void (*ldf_parser_schedule_tables_cb)(ldf_parser_schedule_table_lists_t *);
typedef void (*ldf_parser_signal_groups_cb)(ldf_parser_signal_group_lists_t *);
typedef void (*ldf_parser_signal_encodings_cb)(ldf_parser_signal_encoding_lists_t *);
typedef void (*ldf_parser_signal_representation_cb)(ldf_parser_signal_representation_entries_t *);
typedef void (*ldf_parser_sporadic_frames_cb)(ldf_parser_sporadic_frames_entries_t *);
typedef void (*ldf_parser_node_attributes_cb)(ldf_parser_node_attributes_t *);
typedef void (*ldf_parser_diagnostic_signals_cb)(ldf_parser_diagnostic_signals_t *);
typedef void (*ldf_parser_channel_name_cb)(ldf_parser_channel_name_t *);

#ifdef __cplusplus
extern "C" {
#endif

/*
 * Parses fileName and calls back once per section or item, in file order. Returns 0 on success,
 * -1 when the file cannot be opened, -2 when memory runs out, -3 on a syntax error; before a
 * failure it calls the error callback with that code and a message.
 */
__attribute__((visibility("default"))) int ldf_parser_parse_file(
    const char *fileName,
    ldf_parser_error_cb error,
    ldf_parser_description_file_cb descriptionFile,
    ldf_parser_speed_cb speed,
    ldf_parser_prot_version_cb protocolVersion,
    ldf_parser_lang_version_cb languageVersion,
    ldf_parser_node_master_cb master,
    ldf_parser_node_slaves_cb slaves,
    ldf_parser_node_diag_addr_cb nodeDiagAddress,
    ldf_parser_signal_cb signal,
    ldf_parser_frame_cb frame,
    ldf_parser_evt_trig_frm_cb eventTriggeredFrame,
    ldf_parser_diag_frames_cb diagFrames,
    ldf_parser_schedule_tables_cb scheduleTables,
    ldf_parser_signal_groups_cb signalGroups,
    ldf_parser_signal_encodings_cb signalEncodings,
    ldf_parser_signal_representation_cb signalRepresentation,
    ldf_parser_sporadic_frames_cb sporadicFrames,
    ldf_parser_node_attributes_cb nodeAttributes,
    ldf_parser_diagnostic_signals_cb diagnosticSignals,
    ldf_parser_channel_name_cb channelName);

#ifdef __cplusplus
}
#endif

#endif
