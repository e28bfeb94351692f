/*
 * Delivers the outcome of the PrinterDiscoveryService proxy's asynchronous calls to their
 * completion handlers. Each class keeps the results array passed to its internal constructor, and
 * AsyncCompletedEventArgs keeps the error, cancel flag and user state. Result reads the first
 * element of that array and casts it to the call's return type.
 */
namespace Galdevia.SBCC.Services.printerDiscoveryService {

    /// <summary>
    /// Results of the asynchronous proxy calls of PrinterDiscoveryService.
    /// </summary>
    public class FindPrintersCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        private object[] results;

        internal FindPrintersCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public string[] Result {
            get {
                // RaiseExceptionIfNecessary throws when the call failed or was cancelled, so
                // Result only returns a value for a call that succeeded.
                this.RaiseExceptionIfNecessary();
                return ((string[])(this.results[0]));
            }
        }
    }

    public class VerifySchedulerTaskCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        private object[] results;

        internal VerifySchedulerTaskCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public bool Result {
            get {
                // The cast unboxes element 0, so that element must hold a bool.
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }

    public class GetEventLogCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        private object[] results;

        internal GetEventLogCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public byte[][] Result {
            get {
                this.RaiseExceptionIfNecessary();
                // Each element of the returned jagged array is one byte array; nothing here reads
                // their contents.
                return ((byte[][])(this.results[0]));
            }
        }
    }
}
