/*
 * STAND-IN for the native LDF parser library that the adapter wraps (see ldfparser.h): a small
 * recursive descent parser for LDF text, written for this repository. It reads the file, fills one
 * record per section or item and hands it to the matching callback, then frees it.
 */
#include "ldfparser.h"

#include <cctype>
#include <cstdlib>
#include <cstring>
#include <filesystem>
#include <fstream>
#include <locale>
#include <new>
#include <sstream>
#include <stdexcept>
#include <string>
#include <vector>

static_assert(sizeof(ldf_parser_name_value_t) == 0x204, "name value stride");
static_assert(sizeof(ldf_parser_logical_value_t) == 0x204, "logical value stride");
static_assert(sizeof(ldf_parser_physical_range_t) == 0x218, "physical range stride");
static_assert(sizeof(ldf_parser_diagnostic_signal_t) == 520, "diagnostic signal stride");
static_assert(sizeof(ldf_parser_diag_frame_t) == 0x20c, "diagnostic frame stride");
static_assert(sizeof(ldf_parser_node_attribute_t) == 0x690, "node attribute stride");
static_assert(sizeof(ldf_parser_schedule_table_entry_t) == 1036, "schedule table entry stride");

namespace {

struct Callbacks {
    ldf_parser_error_cb error;
    ldf_parser_description_file_cb descriptionFile;
    ldf_parser_speed_cb speed;
    ldf_parser_prot_version_cb protocolVersion;
    ldf_parser_lang_version_cb languageVersion;
    ldf_parser_node_master_cb master;
    ldf_parser_node_slaves_cb slaves;
    ldf_parser_node_diag_addr_cb nodeDiagAddress;
    ldf_parser_signal_cb signal;
    ldf_parser_frame_cb frame;
    ldf_parser_evt_trig_frm_cb eventTriggeredFrame;
    ldf_parser_diag_frames_cb diagFrames;
    ldf_parser_schedule_tables_cb scheduleTables;
    ldf_parser_signal_groups_cb signalGroups;
    ldf_parser_signal_encodings_cb signalEncodings;
    ldf_parser_signal_representation_cb signalRepresentation;
    ldf_parser_sporadic_frames_cb sporadicFrames;
    ldf_parser_node_attributes_cb nodeAttributes;
    ldf_parser_diagnostic_signals_cb diagnosticSignals;
    ldf_parser_channel_name_cb channelName;
};

template <typename R>
void emit(void (*callback)(R *), R &record)
{
    if (callback) {
        callback(&record);
    }
}

struct SyntaxError : std::runtime_error {
    SyntaxError(int line, const std::string &what)
        : std::runtime_error("line " + std::to_string(line) + ": expected " + what) {}
};

enum Kind { END, NAME, NUMBER, STRING, PUNCT };

struct Token {
    Kind kind;
    std::string text;
    int line;
};

bool isHex(const std::string &number)
{
    size_t digits = number[0] == '-' || number[0] == '+';
    return number.size() > digits + 2 && number[digits] == '0' && (number[digits + 1] == 'x' || number[digits + 1] == 'X') &&
           isxdigit((unsigned char)number[digits + 2]);
}

std::vector<Token> tokenize(const std::string &text)
{
    std::vector<Token> tokens;
    size_t i = 0, n = text.size();
    int line = 1;
    for (;;) {
        while (i < n) {
            if (text[i] == '\n') {
                line++;
                i++;
            } else if (isspace((unsigned char)text[i])) {
                i++;
            } else if (text.compare(i, 2, "//") == 0) {
                while (i < n && text[i] != '\n') i++;
            } else if (text.compare(i, 2, "/*") == 0) {
                size_t end = text.find("*/", i + 2);
                if (end == std::string::npos) throw SyntaxError(line, "'*/' closing the comment");
                for (; i < end + 2; i++) line += text[i] == '\n';
            } else {
                break;
            }
        }
        if (i >= n) {
            tokens.push_back({END, "end of file", line});
            return tokens;
        }
        char c = text[i];
        size_t start = i;
        bool sign = (c == '-' || c == '+') && i + 1 < n;
        if (isalpha((unsigned char)c) || c == '_') {
            while (i < n && (isalnum((unsigned char)text[i]) || text[i] == '_')) i++;
            tokens.push_back({NAME, text.substr(start, i - start), line});
        } else if (isdigit((unsigned char)c) || (sign && (isdigit((unsigned char)text[i + 1]) || text[i + 1] == '.'))) {
            i += sign;
            if (isHex(text.substr(i, 3))) {
                for (i += 2; i < n && isxdigit((unsigned char)text[i]); i++) {}
            } else {
                while (i < n && (isdigit((unsigned char)text[i]) || text[i] == '.')) i++;
                if (i < n && (text[i] == 'e' || text[i] == 'E')) {
                    i += i + 1 < n && (text[i + 1] == '-' || text[i + 1] == '+') ? 2 : 1;
                    while (i < n && isdigit((unsigned char)text[i])) i++;
                }
            }
            tokens.push_back({NUMBER, text.substr(start, i - start), line});
        } else if (c == '"') {
            size_t end = text.find('"', i + 1);
            if (end == std::string::npos) throw SyntaxError(line, "'\"' closing the string");
            tokens.push_back({STRING, text.substr(i + 1, end - i - 1), line});
            for (; i <= end; i++) line += text[i] == '\n';
        } else {
            tokens.push_back({PUNCT, std::string(1, c), line});
            i++;
        }
    }
}

void copyName(char *destination, const std::string &source)
{
    strncpy(destination, source.c_str(), sizeof(ldf_parser_name_t) - 1);
}

// A list of names laid out as fixed 512 byte buffers; null when empty.
struct Names {
    std::vector<char> names;

    explicit Names(const std::vector<std::string> &list) : names(list.size() * sizeof(ldf_parser_name_t))
    {
        for (size_t i = 0; i < list.size(); i++) copyName(&names[i * sizeof(ldf_parser_name_t)], list[i]);
    }
    ldf_parser_name_t *data() { return names.empty() ? nullptr : reinterpret_cast<ldf_parser_name_t *>(names.data()); }
    int count() const { return (int)(names.size() / sizeof(ldf_parser_name_t)); }
};

class Parser {
public:
    Parser(const std::string &text, const Callbacks &callbacks, const char *fileName)
        : tokens(tokenize(text)), cb(callbacks), fileName(fileName) {}

    void run()
    {
        while (peek().kind != END) {
            if (accept("LIN_description_file")) {
                expect(";");
                ldf_parser_description_file_t record{fileName};
                emit(cb.descriptionFile, record);
            } else if (accept("LIN_protocol_version")) {
                ldf_parser_prot_version_t record{assignedString().c_str()};
                emit(cb.protocolVersion, record);
            } else if (accept("LIN_language_version")) {
                ldf_parser_lang_version_t record{assignedString().c_str()};
                emit(cb.languageVersion, record);
            } else if (accept("Channel_name")) {
                ldf_parser_channel_name_t record{assignedString().c_str()};
                emit(cb.channelName, record);
            } else if (accept("LIN_speed")) {
                expect("=");
                double speed = real();
                std::string unit = name();
                expect(";");
                ldf_parser_speed_t record{speed, unit.c_str()};
                emit(cb.speed, record);
            } else if (accept("Nodes")) {
                nodes();
            } else if (accept("Diagnostic_addresses")) {
                diagnosticAddresses();
            } else if (accept("Signals")) {
                signals();
            } else if (accept("Diagnostic_signals")) {
                diagnosticSignals();
            } else if (accept("Frames")) {
                frames();
            } else if (accept("Sporadic_frames")) {
                nameLists(cb.sporadicFrames);
            } else if (accept("Event_triggered_frames")) {
                eventTriggeredFrames();
            } else if (accept("Diagnostic_frames")) {
                diagnosticFrames();
            } else if (accept("Node_attributes")) {
                nodeAttributes();
            } else if (accept("Schedule_tables")) {
                scheduleTables();
            } else if (accept("Signal_groups")) {
                signalGroups();
            } else if (accept("Signal_encoding_types")) {
                signalEncodingTypes();
            } else if (accept("Signal_representation")) {
                nameLists(cb.signalRepresentation);
            } else if (accept("Node_composition") || accept("Dynamic_frames")) {
                skip();
            } else {
                fail("a section");
            }
        }
    }

private:
    std::vector<Token> tokens;
    size_t pos = 0;
    std::string value;  // keeps the string of a header record alive for its callback
    const Callbacks &cb;
    const char *fileName;

    const Token &peek() const { return tokens[pos]; }

    const Token &next()
    {
        const Token &token = tokens[pos];
        if (token.kind != END) pos++;
        return token;
    }

    [[noreturn]] void fail(const std::string &what)
    {
        throw SyntaxError(peek().line, what + ", found '" + peek().text + "'");
    }

    bool is(const char *text) const { return peek().kind != STRING && peek().text == text; }

    bool accept(const char *text)
    {
        if (!is(text)) return false;
        pos++;
        return true;
    }

    void expect(const char *text)
    {
        if (!accept(text)) fail(std::string("'") + text + "'");
    }

    std::string name()
    {
        if (peek().kind != NAME) fail("a name");
        return next().text;
    }

    std::string string()
    {
        if (peek().kind != STRING) fail("a string");
        return next().text;
    }

    int integer()
    {
        const std::string &text = peek().text;
        char *end = nullptr;
        long number = peek().kind == NUMBER ? strtol(text.c_str(), &end, isHex(text) ? 16 : 10) : 0;
        if (end == nullptr || *end != '\0') fail("an integer");
        next();
        return (int)number;
    }

    double real()
    {
        if (peek().kind != NUMBER) fail("a number");
        if (isHex(peek().text)) return integer();
        // the classic locale reads '.' as decimal point whatever the process locale is
        std::istringstream number(next().text);
        number.imbue(std::locale::classic());
        double value = 0;
        number >> value;
        return value;
    }

    const std::string &assignedString()
    {
        expect("=");
        value = string();
        expect(";");
        return value;
    }

    std::vector<std::string> nameList()
    {
        std::vector<std::string> list{name()};
        while (accept(",")) list.push_back(name());
        return list;
    }

    void integers(int *values, int count)
    {
        for (int i = 0; i < count; i++) {
            if (i > 0) expect(",");
            values[i] = integer();
        }
    }

    // { name, value; ... }: signals with their offsets
    std::vector<ldf_parser_name_value_t> pairs()
    {
        std::vector<ldf_parser_name_value_t> list;
        expect("{");
        while (!accept("}")) {
            ldf_parser_name_value_t entry{};
            copyName(entry.name, name());
            expect(",");
            entry.value = integer();
            expect(";");
            list.push_back(entry);
        }
        return list;
    }

    // { ... } of a section that the adapter has no event for
    void skip()
    {
        expect("{");
        for (int depth = 1; depth > 0; next()) {
            if (peek().kind == END) fail("'}'");
            depth += is("{") - is("}");
        }
    }

    void nodes()
    {
        expect("{");
        while (!accept("}")) {
            if (accept("Master")) {
                expect(":");
                std::string master = name();
                expect(",");
                double timeBase = real();
                expect("ms");
                expect(",");
                double jitter = real();
                expect("ms");
                if (accept(",")) {  // LIN 2.2: bit length and tolerant
                    real();
                    expect("bits");
                    expect(",");
                    real();
                    expect("%");
                }
                expect(";");
                ldf_parser_node_master_t record{master.c_str(), timeBase, jitter};
                emit(cb.master, record);
            } else if (accept("Slaves")) {
                expect(":");
                Names slaves(nameList());
                expect(";");
                ldf_parser_node_slaves_t record{slaves.data(), slaves.count()};
                emit(cb.slaves, record);
            } else {
                fail("Master or Slaves");
            }
        }
    }

    void diagnosticAddresses()
    {
        expect("{");
        while (!accept("}")) {
            std::string node = name();
            expect(":");
            int address = integer();
            expect(";");
            ldf_parser_node_diag_addr_entries_t record{node.c_str(), address};
            emit(cb.nodeDiagAddress, record);
        }
    }

    void signals()
    {
        expect("{");
        while (!accept("}")) {
            std::string signal = name();
            expect(":");
            int size = integer();
            expect(",");
            std::vector<int> initialValues;
            bool scalar = !accept("{");
            initialValues.push_back(integer());
            if (!scalar) {
                while (accept(",")) initialValues.push_back(integer());
                expect("}");
            }
            expect(",");
            std::string sender = name();
            std::vector<std::string> receivers;
            while (accept(",")) receivers.push_back(name());
            expect(";");
            Names receiverNames(receivers);
            ldf_parser_signal_entries_t record{signal.c_str(), size, scalar, initialValues.data(),
                                               (int)initialValues.size(), sender.c_str(),
                                               receiverNames.data(), receiverNames.count()};
            emit(cb.signal, record);
        }
    }

    void diagnosticSignals()
    {
        std::vector<ldf_parser_diagnostic_signal_t> list;
        expect("{");
        while (!accept("}")) {
            ldf_parser_diagnostic_signal_t signal{};
            copyName(signal.name, name());
            expect(":");
            signal.size = integer();
            expect(",");
            signal.initialValue = integer();
            expect(";");
            list.push_back(signal);
        }
        ldf_parser_diagnostic_signals_t record{list.data(), (int)list.size()};
        emit(cb.diagnosticSignals, record);
    }

    void frames()
    {
        expect("{");
        while (!accept("}")) {
            std::string frame = name();
            expect(":");
            int id = integer();
            expect(",");
            std::string sender = name();
            expect(",");
            int size = integer();
            std::vector<ldf_parser_name_value_t> list = pairs();
            ldf_parser_frame_entries_t record{frame.c_str(), id, sender.c_str(), size, list.data(), (int)list.size()};
            emit(cb.frame, record);
        }
    }

    // { Name: name, name; ... }: one record per line, of its name and its list of names
    template <typename R>
    void nameLists(void (*callback)(R *))
    {
        expect("{");
        while (!accept("}")) {
            std::string head = name();
            expect(":");
            Names list(nameList());
            expect(";");
            R record{head.c_str(), list.data(), list.count()};
            emit(callback, record);
        }
    }

    void eventTriggeredFrames()
    {
        expect("{");
        while (!accept("}")) {
            std::string frame = name();
            expect(":");
            std::string resolver;
            bool hasResolver = peek().kind == NAME;
            if (hasResolver) {
                resolver = name();
                expect(",");
            }
            int id = integer();
            std::vector<std::string> frames;
            while (accept(",")) frames.push_back(name());
            expect(";");
            Names list(frames);
            ldf_parser_evt_trig_frm_entries_t record{frame.c_str(), hasResolver ? resolver.c_str() : nullptr, id,
                                                     list.data(), list.count()};
            emit(cb.eventTriggeredFrame, record);
        }
    }

    void diagnosticFrames()
    {
        std::vector<ldf_parser_diag_frame_t> frames;
        std::vector<std::vector<ldf_parser_name_value_t>> signals;
        expect("{");
        while (!accept("}")) {
            ldf_parser_diag_frame_t frame{};
            copyName(frame.name, name());
            expect(":");
            frame.id = integer();
            signals.push_back(pairs());
            frames.push_back(frame);
        }
        std::vector<ldf_parser_name_value_list_t> lists(frames.size());
        for (size_t i = 0; i < frames.size(); i++) {
            lists[i] = {signals[i].data(), (int)signals[i].size()};
            frames[i].signals = &lists[i];
        }
        ldf_parser_diag_frames_list_t record{frames.data(), (int)frames.size()};
        emit(cb.diagFrames, record);
    }

    bool attribute(const char *key)
    {
        if (!accept(key)) return false;
        expect("=");
        return true;
    }

    void nodeAttributes()
    {
        std::vector<ldf_parser_node_attribute_t> attributes;
        std::vector<std::vector<ldf_parser_name_value_t>> frames;
        expect("{");
        while (!accept("}")) {
            ldf_parser_node_attribute_t node{};
            std::vector<ldf_parser_name_value_t> configurable;
            copyName(node.name, name());
            expect("{");
            while (!accept("}")) {
                if (accept("configurable_frames")) {
                    expect("{");
                    while (!accept("}")) {
                        ldf_parser_name_value_t frame{};
                        copyName(frame.name, name());
                        if (accept("=")) frame.value = integer();
                        expect(";");
                        configurable.push_back(frame);
                    }
                    continue;
                }
                if (attribute("LIN_protocol")) {
                    if (peek().kind != STRING && peek().kind != NUMBER) fail("a protocol version");
                    copyName(node.version, next().text);
                } else if (attribute("configured_NAD")) {
                    node.configuredNAD = integer();
                } else if (attribute("initial_NAD")) {
                    node.initialNAD = integer();
                    node.isInitialNADAvailable = 1;
                } else if (attribute("product_id")) {
                    node.supplierID = integer();
                    expect(",");
                    node.functionID = integer();
                    if (accept(",")) node.variantID = integer();
                    node.isProductIDAvailable = 1;
                } else if (attribute("response_error")) {
                    copyName(node.responseErrorSignalName, name());
                } else if (attribute("fault_state_signals")) {
                    nameList();
                } else if (attribute("P2_min") || attribute("ST_min") || attribute("N_As_timeout") ||
                           attribute("N_Cr_timeout")) {
                    real();
                    expect("ms");
                } else {
                    fail("a node attribute");
                }
                expect(";");
            }
            attributes.push_back(node);
            frames.push_back(configurable);
        }
        std::vector<ldf_parser_name_value_list_t> lists(attributes.size());
        for (size_t i = 0; i < attributes.size(); i++) {
            lists[i] = {frames[i].data(), (int)frames[i].size()};
            attributes[i].configurableFrames = &lists[i];
        }
        ldf_parser_node_attributes_t record{attributes.data(), (int)attributes.size()};
        emit(cb.nodeAttributes, record);
    }

    void command(ldf_parser_schedule_table_entry_t &entry)
    {
        std::string command = name();
        if (command == "MasterReq") {
            entry.type = LDF_ENTRY_MASTER_REQUEST;
        } else if (command == "SlaveResp") {
            entry.type = LDF_ENTRY_SLAVE_RESPONSE;
        } else if (command == "AssignNAD" || command == "SaveConfiguration") {
            entry.type = command == "AssignNAD" ? LDF_ENTRY_ASSIGN_NAD : LDF_ENTRY_SAVE_CONFIGURATION;
            expect("{");
            copyName(entry.command.name, name());
            expect("}");
        } else if (command == "AssignFrameId" || command == "UnassignFrameId") {
            entry.type = command == "AssignFrameId" ? LDF_ENTRY_ASSIGN_ID : LDF_ENTRY_UNASSIGN_ID;
            expect("{");
            copyName(entry.command.assignID.nodeName, name());
            expect(",");
            copyName(entry.command.assignID.frameName, name());
            expect("}");
        } else if (command == "AssignFrameIdRange") {
            entry.type = LDF_ENTRY_ASSIGN_ID_RANGE;
            expect("{");
            copyName(entry.command.assignIDRange.nodeName, name());
            expect(",");
            entry.command.assignIDRange.startIndex = integer();
            if (accept(",")) {
                integers(entry.command.assignIDRange.pids, 4);
                entry.command.assignIDRange.pidCount = 4;
            }
            expect("}");
        } else if (command == "ConditionalChangeNAD") {
            entry.type = LDF_ENTRY_CONDITIONAL_CHANGE_NAD;
            expect("{");
            integers(&entry.command.conditionalChangeNAD.nad, 6);
            expect("}");
        } else if (command == "DataDump") {
            entry.type = LDF_ENTRY_DATA_DUMP;
            expect("{");
            copyName(entry.command.dataDump.nodeName, name());
            expect(",");
            integers(entry.command.dataDump.data, 5);
            expect("}");
        } else if (command == "FreeFormat") {
            entry.type = LDF_ENTRY_FREE_FORMAT;
            expect("{");
            integers(entry.command.freeFormat, 8);
            expect("}");
        } else {
            entry.type = LDF_ENTRY_FRAME;
            copyName(entry.command.name, command);
        }
    }

    void scheduleTables()
    {
        expect("{");
        while (!accept("}")) {
            std::string table = name();
            std::vector<ldf_parser_schedule_table_entry_t> entries;
            expect("{");
            while (!accept("}")) {
                ldf_parser_schedule_table_entry_t entry{};
                command(entry);
                expect("delay");
                entry.frameTime = real();
                expect("ms");
                expect(";");
                entries.push_back(entry);
            }
            ldf_parser_schedule_table_lists_t record{table.c_str(), entries.data(), (int)entries.size()};
            emit(cb.scheduleTables, record);
        }
    }

    void signalGroups()
    {
        expect("{");
        while (!accept("}")) {
            std::string group = name();
            expect(":");
            int size = integer();
            std::vector<ldf_parser_name_value_t> list = pairs();
            ldf_parser_signal_group_lists_t record{group.c_str(), size, list.data(), (int)list.size()};
            emit(cb.signalGroups, record);
        }
    }

    void signalEncodingTypes()
    {
        expect("{");
        while (!accept("}")) {
            std::string type = name();
            std::vector<ldf_parser_logical_value_t> logical;
            std::vector<ldf_parser_physical_range_t> physical;
            int bcd = 0, ascii = 0;
            expect("{");
            while (!accept("}")) {
                if (accept("logical_value")) {
                    ldf_parser_logical_value_t entry{};
                    expect(",");
                    entry.value = integer();
                    if (accept(",")) copyName(entry.text, string());
                    logical.push_back(entry);
                } else if (accept("physical_value")) {
                    ldf_parser_physical_range_t entry{};
                    expect(",");
                    integers(&entry.min, 2);
                    expect(",");
                    entry.scale = real();
                    expect(",");
                    entry.offset = real();
                    if (accept(",")) copyName(entry.text, string());
                    physical.push_back(entry);
                } else if (accept("bcd_value")) {
                    bcd++;
                } else if (accept("ascii_value")) {
                    ascii++;
                } else {
                    fail("an encoding value");
                }
                expect(";");
            }
            ldf_parser_signal_encoding_lists_t record{
                type.c_str(),
                {bcd, ascii, logical.data(), (int)logical.size(), physical.data(), (int)physical.size()}};
            emit(cb.signalEncodings, record);
        }
    }
};

}  // namespace

extern "C" int ldf_parser_parse_file(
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
    ldf_parser_channel_name_cb channelName)
{
    Callbacks callbacks{error, descriptionFile, speed, protocolVersion, languageVersion, master, slaves,
                        nodeDiagAddress, signal, frame, eventTriggeredFrame, diagFrames, scheduleTables,
                        signalGroups, signalEncodings, signalRepresentation, sporadicFrames, nodeAttributes,
                        diagnosticSignals, channelName};
    int code = 0;
    std::string message;
    try {
        std::ifstream file(fileName ? fileName : "", std::ios::binary);
        std::error_code unused;
        if (!file || std::filesystem::is_directory(fileName, unused)) {
            code = -1;
            message = std::string("cannot open file '") + (fileName ? fileName : "") + "'";
        } else {
            std::stringstream text;
            text << file.rdbuf();
            Parser(text.str(), callbacks, fileName).run();
        }
    } catch (const SyntaxError &exception) {
        code = -3;
        message = exception.what();
    } catch (const std::bad_alloc &) {
        code = -2;
        message = "out of memory";
    }
    if (code != 0) {
        ldf_parser_error_t record{code, message.c_str()};
        emit(callbacks.error, record);
    }
    return code;
}
