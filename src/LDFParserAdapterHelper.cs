namespace torneTec.Common.BusData.ParserAdapter.LDF
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Translates native parser return codes into LDFParserErrorCode.
    /// </summary>
    internal class LDFParserAdapterHelper
    {
        /*
         * @brief     Converts the base parser error codes in file parser adapter errors codes.
         * 
         * @param    baseParserErrorCode    Base parser error code.
         * @return                          The parser adapter error code.
         */
        public static LDFParserErrorCode HandleErrorCode(int baseParserErrorCode)
        {
            // Unlisted codes, including 0, map to OK, so an unknown native failure is reported as
            // success.
            LDFParserErrorCode parserErrorCode = LDFParserErrorCode.OK; // In case of error this will change internally

            switch (baseParserErrorCode)
            {
                // Each adapter error has two native spellings, a negative code and a positive one,
                // and both must stay listed.
                case -3:
                case 42:
                    parserErrorCode = LDFParserErrorCode.CommonError;
                    break;

                case -2:
                case 62:
                    parserErrorCode = LDFParserErrorCode.MemoryFail;
                    break;

                case -1:
                case 82:
                    parserErrorCode = LDFParserErrorCode.FileNotFound;
                    break;

                // Only positive code 1 maps to StackOverflow; there is no negative counterpart.
                case 1:
                    parserErrorCode = LDFParserErrorCode.StackOverflow;
                    break;
            }

            return parserErrorCode;
        }

        /*
         * @brief    Reads count native names of 0x200 bytes each; null when the array is null.
         */
        internal static ICollection<string> ReadNames(IntPtr names, int count)
        {
            if (names == IntPtr.Zero)
            {
                return null;
            }
            List<string> result = new List<string>();
            for (int i = 0; i < count; i++)
            {
                result.Add(Marshal.PtrToStringAnsi(names + (i * 0x200)));
            }
            return result;
        }

        /*
         * @brief    Reads a native name value list record (array pointer, count); null when the
         *           record or its array is null.
         */
        internal static ICollection<AbstractNameValueEntry> ReadNameValueList(IntPtr list)
        {
            return list == IntPtr.Zero ? null : ReadNameValues(Marshal.ReadIntPtr(list), Marshal.ReadInt32(list, 8));
        }

        /*
         * @brief    Reads count native name value records of 0x204 bytes each; null when the array
         *           is null.
         */
        internal static ICollection<AbstractNameValueEntry> ReadNameValues(IntPtr entries, int count)
        {
            if (entries == IntPtr.Zero)
            {
                return null;
            }
            List<AbstractNameValueEntry> result = new List<AbstractNameValueEntry>();
            for (int i = 0; i < count; i++)
            {
                result.Add(new AbstractNameValueEntry(entries + (i * 0x204)));
            }
            return result;
        }
    }
}
