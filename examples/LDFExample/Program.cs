/*
 * Parses the single LDF file named on the command line and prints one console line for each event
 * the parser raises. Main attaches a formatting handler to every adapter event, calls ParseFile,
 * and turns the returned code into the exit code. Join, Pairs and the two Describe overloads build
 * the text of list-valued event arguments. Join turns a null sequence into an empty string, so
 * handlers can pass `?.Select` results straight in.
 */
namespace torneTec.Common.BusData.ParserAdapter.LDF.Example
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Parses the LDF file named on the command line and prints one line per event.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            // Exactly one argument is accepted; anything else prints usage to standard error and
            // exits with 2, kept apart from the parse-failure code 1.
            if (args.Length != 1)
            {
                Console.Error.WriteLine("usage: LDFExample <file.ldf>");
                return 2;
            }

            // Handlers are attached before ParseFile because the events fire during that call; the
            // using block disposes the adapter after the result is taken.
            using (LDFParserAdapter adapter = new LDFParserAdapter())
            {
                adapter.ConversionFailed += (sender, message) => Console.WriteLine($"conversion failed: {message}");
                adapter.OnError += (sender, e) => Console.WriteLine($"error: {e.ErrorCode}: {e.Message}");
                adapter.OnDescriptionFile += (sender, e) => Console.WriteLine($"description file: {e.Info}");
                adapter.OnProtocolVersion += (sender, e) => Console.WriteLine($"protocol version: {e.Version}");
                adapter.OnLanguageVersion += (sender, e) => Console.WriteLine($"language version: {e.Version}");
                adapter.OnSpeed += (sender, e) => Console.WriteLine($"speed: {e.Speed} {e.Unit}");
                adapter.OnChannelName += (sender, e) => Console.WriteLine($"channel name: {e.Name}");
                adapter.OnMaster += (sender, e) => Console.WriteLine($"master: {e.Name}, time base {e.TimeBase} ms, jitter {e.Jitter} ms");
                adapter.OnSlaves += (sender, e) => Console.WriteLine($"slaves: {Join(e.SlaveNames)}");
                adapter.OnNodeDiagAddress += (sender, e) => Console.WriteLine($"diagnostic address: {e.NodeName} 0x{e.DiagnosticAddress:X2}");
                // The tripled braces print literal braces around the initial values, e.g. `initial
                // {0, 1}`; IsScalar only picks the wording.
                adapter.OnSignal += (sender, e) => Console.WriteLine(
                    $"signal: {e.Name}, {e.Size} bits, {(e.IsScalar ? "scalar" : "byte array")} initial {{{Join(e.InitialValues)}}}, from {e.Sender} to {Join(e.Receivers)}");
                adapter.OnDiagnosticSignals += (sender, e) => Console.WriteLine(
                    $"diagnostic signals: {Join(e.Signals?.Select(s => $"{s.Name} {s.Size} bits initial {s.InitialValue}"))}");
                adapter.OnFrame += (sender, e) => Console.WriteLine($"frame: {e.Name} 0x{e.ID:X2}, {e.Size} bytes from {e.Sender}: {Pairs(e.Signals)}");
                adapter.OnSporadicFrames += (sender, e) => Console.WriteLine($"sporadic frame: {e.Name}: {Join(e.Frames)}");
                adapter.OnEventTriggeredFrame += (sender, e) => Console.WriteLine(
                    $"event triggered frame: {e.Name} 0x{e.ID:X2}, collision resolver {e.CollisionResolver ?? "none"}: {Join(e.Frames)}");
                adapter.OnDiagFrames += (sender, e) => Console.WriteLine(
                    $"diagnostic frames: {Join(e.DiagnosticFrames?.Select(f => $"{f.Name} 0x{f.ID:X2} ({Pairs(f.Signals)})"))}");
                adapter.OnSignalGroups += (sender, e) => Console.WriteLine($"signal group: {e.Name}, {e.Size} bits: {Pairs(e.Signals)}");
                adapter.OnNodeAttributes += (sender, e) => Console.WriteLine($"node attributes: {Join(e.Attributes?.Select(Describe))}");
                adapter.OnScheduleTables += (sender, e) => Console.WriteLine(
                    $"schedule table: {e.Name}: {Join(e.ScheduleTableEntries?.Select(s => $"{s.ScheduleTableEntryType} {Describe(s)} {s.FrameTime} ms"))}");
                // Logical values print as `value "text"` and physical ranges as `min..max * scale
                // + offset "text"`; the BCD and ASCII parts are only counts.
                adapter.OnSignalEncodings += (sender, e) => Console.WriteLine(
                    $"signal encoding: {e.Name}: logical {Join(e.EncodingEntry.LogicalValues?.Select(v => $"{v.Value} \"{v.Text}\""))}; "
                    + $"physical {Join(e.EncodingEntry.PhysicalRanges?.Select(r => $"{r.Min}..{r.Max} * {r.Scale} + {r.Offset} \"{r.Text}\""))}; "
                    + $"bcd {e.EncodingEntry.NumberOfBCDRanges}, ascii {e.EncodingEntry.NumberOfASCIIRanges}");
                adapter.OnSignalRepresentation += (sender, e) => Console.WriteLine($"signal representation: {e.EncodingTypeName}: {Join(e.SignalNames)}");

                // Exit code 0 only for OK; every other parser code exits with 1.
                LDFParserErrorCode result = adapter.ParseFile(args[0]);
                Console.WriteLine($"result: {result}");
                return result == LDFParserErrorCode.OK ? 0 : 1;
            }
        }

        private static string Join<T>(IEnumerable<T> items)
        {
            // Null gives the empty string, otherwise items are comma separated: {1, 2} becomes "1,
            // 2".
            return items == null ? string.Empty : string.Join(", ", items);
        }

        private static string Pairs(IEnumerable<AbstractNameValueEntry> entries)
        {
            // Each name/value entry prints as "Name Value", and the pairs are then joined with
            // commas.
            return Join(entries?.Select(e => $"{e.Name} {e.Value}"));
        }

        private static string Describe(NodeAttribute node)
        {
            // The initial NAD and product ID parts are appended only when their availability flags
            // are set; NADs print as two hex digits and supplier and function IDs as four, e.g.
            // 0x4E4E.
            return $"{node.Name} (LIN {node.Version}, NAD 0x{node.ConfiguredNAD:X2}"
                + (node.IsInitialNADAvailable ? $", initial NAD 0x{node.InitialNAD:X2}" : string.Empty)
                + (node.IsProductIDAvailable ? $", product 0x{node.SupplierID:X4} 0x{node.FunctionID:X4} {node.VariantID}" : string.Empty)
                + $", response error {node.ResponseErrorSignalName}, frames {Pairs(node.ConfigurableFrames)})";
        }

        private static string Describe(ScheduleTableEntry entry)
        {
            // Frame slots print the bare frame name and commands print their arguments in braces;
            // AssignID and UnassignID share one record, and any type not listed prints nothing.
            switch (entry.ScheduleTableEntryType)
            {
                case EScheduleTableEntryType.Frame:
                    return entry.FrameName;
                case EScheduleTableEntryType.AssignNAD:
                    return $"{{{entry.AssignNAD.NodeName}}}";
                case EScheduleTableEntryType.AssignID:
                case EScheduleTableEntryType.UnassignID:
                    return $"{{{entry.AssignID.NodeName}, {entry.AssignID.FrameName}}}";
                case EScheduleTableEntryType.AssignIDRange:
                    // PIDs stays null when the file gives none, so the comma is dropped: "{LSM,
                    // 0}" versus "{LSM, 1, 16, 17, 18, 19}" with decimal PIDs.
                    string pids = entry.AssignIDRange.PIDs == null ? string.Empty : ", " + Join(entry.AssignIDRange.PIDs);
                    return $"{{{entry.AssignIDRange.NodeName}, {entry.AssignIDRange.StartIndex}{pids}}}";
                case EScheduleTableEntryType.ConditionalChangeNAD:
                    ConditionalChangeNADEntry c = entry.ConditionalChangeNAD;
                    // The six fields are printed in the order they are read from the record.
                    return $"{{{Join(new[] { c.NAD, c.ID, c.Byte, c.Mask, c.Invert, c.NewNAD })}}}";
                case EScheduleTableEntryType.DataDump:
                    return $"{{{entry.DataDump.NodeName}, {Join(entry.DataDump.Data)}}}";
                case EScheduleTableEntryType.SaveConfiguration:
                    return $"{{{entry.SaveConfigurationNodeName}}}";
                case EScheduleTableEntryType.FreeFormat:
                    return $"{{{Join(entry.FreeFormat)}}}";
                default:
                    return string.Empty;
            }
        }
    }
}
