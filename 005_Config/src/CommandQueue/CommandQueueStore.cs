namespace CommandQueue {
    using System.Collections.Generic;

    internal enum LogCode {
        Success,
        DeviceNotFound,
        DeviceNotOpen,
        OpenFailed,
        SendFailed,
        ReceiveFailed,
        WriteBufferFailed,
        ExecuteCommandFailed,
        GetFeatureFailed,
        SetFeatureFailed,
        WriteFailed,
        ReadTimeout,
        ReadFailed
    }

    /// <summary>
    /// Keeps the outcome codes of the device calls in the order they happened.
    /// </summary>
    internal static class CommandQueueStore {

        private static readonly Queue<LogCode> codes = new Queue<LogCode>();

        internal static void Log(LogCode code) {
            lock (codes) {
                codes.Enqueue(code);
            }
        }

        internal static long PeekFirst() {
            lock (codes) {
                return codes.Count > 0 ? (long)codes.Peek() : 0;
            }
        }
    }
}
