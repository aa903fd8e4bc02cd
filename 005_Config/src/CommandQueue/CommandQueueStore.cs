namespace eg5s8I3D6Q8xeTIIDT {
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
}

namespace e4r5xio368L8OOf9aX {
    // Ordered so that a larger value asks for more access.
    internal enum AccessMode {
        None,
        ReadWrite
    }
}

namespace CommandQueue {
    using System.Collections.Generic;
    using eg5s8I3D6Q8xeTIIDT;

    /// <summary>
    /// Keeps the outcome codes of the device calls in the order they happened.
    /// </summary>
    internal static class CommandQueueStore {

        private static readonly Queue<LogCode> codes = new Queue<LogCode>();

        internal static void ProcessCommand(LogCode code) {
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
