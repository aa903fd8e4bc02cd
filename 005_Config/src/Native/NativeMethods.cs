namespace Native {
    using System;
    using System.Runtime.InteropServices;

    internal sealed class NativeMethods {

        internal const int GenericWrite = 0x40000000;           // GENERIC_WRITE
        internal const int ShareRead = 1;                       // FILE_SHARE_READ
        internal const int ShareWrite = 2;                      // FILE_SHARE_WRITE
        internal const uint GenericRead = 0x80000000;           // GENERIC_READ
        internal const uint GenericWriteAccess = 0x40000000;    // GENERIC_WRITE
        internal const int InvalidHandleValue = -1;
        internal const int OpenExisting = 3;
        internal const int WaitTimeout = 258;
        internal const int NoFlags = 0;

        [System.Runtime.InteropServices.DllImport("kernel32.dll", SetLastError = true)]
        internal static extern int CancelIo(IntPtr handle);

        [System.Runtime.InteropServices.DllImport("kernel32.dll", SetLastError = true, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        internal static extern IntPtr CreateEvent(IntPtr eventAttributes, bool manualReset, bool initialState, string name);

        [System.Runtime.InteropServices.DllImport("kernel32.dll", SetLastError = true, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        internal static extern IntPtr CreateFile(string fileName, uint desiredAccess, int shareMode, IntPtr securityAttributes, int creationDisposition, int flagsAndAttributes, int templateFile);

        [System.Runtime.InteropServices.DllImport("kernel32.dll", SetLastError = true, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        internal static extern bool GetOverlappedResult(IntPtr handle, IntPtr overlapped, ref int bytesTransferred, bool wait);

        [System.Runtime.InteropServices.DllImport("kernel32.dll", SetLastError = true)]
        internal static extern bool ReadFile(IntPtr handle, IntPtr buffer, int bytesToRead, ref int bytesRead, IntPtr overlapped);

        [System.Runtime.InteropServices.DllImport("kernel32.dll", SetLastError = true)]
        internal static extern int WaitForSingleObject(IntPtr handle, int milliseconds);

        [System.Runtime.InteropServices.DllImport("kernel32.dll", SetLastError = true)]
        internal static extern bool WriteFile(IntPtr handle, byte[] buffer, int bytesToWrite, ref int bytesWritten, IntPtr overlapped);

        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential)]
        internal class NativeTriple {
            internal int Count;
            internal int Index;
            internal int Mode;
        }

    }
}
