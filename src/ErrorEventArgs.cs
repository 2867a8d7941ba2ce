/*
 * Turns a native parser error record into a managed error code and message. The integer code is
 * mapped through LDFParserAdapterHelper.HandleErrorCode rather than cast directly.
 */
namespace torneTec.Common.BusData.ParserAdapter.LDF
{
    using System;
    using System.Runtime.InteropServices;

    public class ErrorEventArgs : IDisposable
    {
        private LDFParserErrorCode errorCode;
        private string message;

        /// <summary>
        /// Reads the native error record; a null record leaves the defaults.
        /// </summary>
        public unsafe ErrorEventArgs(ldf_parser_error_t* error)
        {
            if (error != null)
            {
                // HandleErrorCode maps pairs of native codes onto one value: for example, both -2
                // and 62 become MemoryFail, and 1 becomes StackOverflow. Any code it does not
                // list, such as 0 or 7, becomes OK.
                this.errorCode = LDFParserAdapterHelper.HandleErrorCode(error->code);
                this.message = Marshal.PtrToStringAnsi(error->message);
            }
        }

        public LDFParserErrorCode ErrorCode
        {
            get
            {
                return this.errorCode;
            }
            set
            {
                this.errorCode = value;
            }
        }

        public string Message
        {
            get
            {
                return this.message;
            }
            set
            {
                this.message = value;
            }
        }

        protected virtual void Dispose(bool disposing)
        {
        }

        /// <summary>
        /// Runs the virtual overload with true, then suppresses finalization for this object.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
