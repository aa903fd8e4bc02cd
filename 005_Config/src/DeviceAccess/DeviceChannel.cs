using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Threading;
using System.IO;

namespace DeviceAccess
{
    /// <summary>
    /// Wraps one HID device path. Feature reports go through HidD_Get/SetFeature, input reports
    /// through an overlapped ReadFile, and output reports through a synchronous WriteFile. Every
    /// I/O method opens the device on demand and logs its outcome through CommandQueueStore.
    /// </summary>
    class DeviceChannel : IDisposable
    {
        #region - Dispose -
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Exceptions are swallowed so Dispose never throws. The event handle is closed before the
        /// device handle.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            try
            {
                HidDeviceInterop.NativeMethods.CloseHandle(eventHandle);
                Close();
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region - OpenFile -
        private uint inputReportLength;
        private uint outputReportLength;
        private uint featureReportLength;

        private IntPtr deviceHandle;

        private string devicePath;
        private long deviceId;
        private AccessMode status;
        private byte[] commandBlock;
        private Registers.TaskRegisters registers;
        private System.Threading.NativeOverlapped overlapped;
        private IntPtr eventHandle;

        /// <summary>
        /// The device id is only stored and returned through DeviceId. The event is auto-reset
        /// and starts unsignaled, so each wait consumes one completion.
        /// </summary>
        public DeviceChannel(String devicePath, long deviceId)
        {
            deviceHandle = HidDeviceInterop.NativeMethods.InvalidHandle;
            commandBlock = new byte[8];
            registers = new Registers.TaskRegisters();

            overlapped = new NativeOverlapped();
            eventHandle = Native.NativeMethods.CreateEvent(IntPtr.Zero, false, false, "");

            this.devicePath = devicePath;
            this.deviceId = deviceId;

            // The device is not a seekable file, so the overlapped offset stays zero. The read
            // completion is signalled through eventHandle.
            overlapped.OffsetLow = 0;
            overlapped.OffsetHigh = 0;
            overlapped.EventHandle = eventHandle;
        }

        /// <summary>
        /// Returns 0 on success, 1 if CreateFile failed and 2 if the preparsed data was
        /// unavailable. Close runs first so reopening does not leak the previous handle.
        /// </summary>
        public long Open()
        {
            Close();
            // 0x40000000 is FILE_FLAG_OVERLAPPED, so that ExecuteCommand's read can time out.
            deviceHandle = HidDeviceInterop.NativeMethods.CreateFile(devicePath, Native.NativeMethods.GenericRead | Native.NativeMethods.GenericWriteAccess, Native.NativeMethods.ShareRead | Native.NativeMethods.ShareWrite, IntPtr.Zero, Native.NativeMethods.OpenExisting, 0x40000000, IntPtr.Zero);
            if (deviceHandle == HidDeviceInterop.NativeMethods.InvalidHandle)
            {
                status = AccessMode.None;
                CommandQueue.CommandQueueStore.Log(CommandQueue.LogCode.OpenFailed);
                return 1;
            }

            IntPtr preparsedData;
            if (!HidDeviceInterop.NativeMethods.HidD_GetPreparsedData(deviceHandle, out preparsedData))
            {
                Close();
                return 2;
            }
            try
            {
                HidDeviceInterop.NativeMethods.HidCapabilities capabilities;
                // HID report lengths include the leading report ID byte. They stay zero until this
                // succeeds.
                HidDeviceInterop.NativeMethods.HidP_GetCaps(preparsedData, out capabilities);
                inputReportLength = (uint)capabilities.InputReportByteLength;
                outputReportLength = (uint)capabilities.OutputReportByteLength;
                featureReportLength = (uint)capabilities.FeatureReportByteLength;
            }
            catch (System.Exception ex)
            {
                throw new ApplicationException(
                    Config.IntegrityGuard.GetString(8) + System.Runtime.InteropServices.Marshal.GetLastWin32Error(), ex);
            }
            finally
            {
                // Runs even when HidP_GetCaps throws, so the preparsed data is always released.
                HidDeviceInterop.NativeMethods.HidD_FreePreparsedData(ref preparsedData);
            }

            status = AccessMode.ReadWrite;
            CommandQueue.CommandQueueStore.Log(CommandQueue.LogCode.Success);
            return 0;
        }

        /// <summary>
        /// Resetting to InvalidHandle makes repeated calls harmless and makes IsOpen report false.
        /// </summary>
        public long Close()
        {
            if (deviceHandle != HidDeviceInterop.NativeMethods.InvalidHandle)
            {
                HidDeviceInterop.NativeMethods.CloseHandle(deviceHandle);
                deviceHandle = HidDeviceInterop.NativeMethods.InvalidHandle;
            }
            return 0;
        }

        /// <summary>
        /// Returns the feature report without its report ID byte. "data" must already hold at least
        /// DataLength - 1 bytes and is then trimmed to exactly that size. For example, DataLength
        /// 65 gives 64 payload bytes. The 256-byte buffer assumes DataLength is at most 256.
        /// </summary>
        public long ReceiveData(ref byte[] data)
        {
            if (0 != EnsureOpen())
            {
                CommandQueue.CommandQueueStore.Log(CommandQueue.LogCode.DeviceNotOpen);
                return 1;
            }

            byte[] buf = new byte[256];

            for (int i = 0; i < 256; i++)
            {
                buf[i] = 0;
            }

            if (HidDeviceInterop.NativeMethods.ErrorState == HidDeviceInterop.NativeMethods.HidD_GetFeature(deviceHandle, buf, DataLength))
            {
                CommandQueue.CommandQueueStore.Log(CommandQueue.LogCode.GetFeatureFailed);
                return 2;
            }

            for (int i = 0; i < DataLength - 1; i++)
            {
                data[i] = buf[i + 1];
            }
            Array.Resize<byte>(ref data, (int)DataLength - 1);
            CommandQueue.CommandQueueStore.Log(CommandQueue.LogCode.Success);
            return 0;
        }

        /// <summary>
        /// Byte 0 is sent as report ID 0, followed by DataLength - 1 bytes taken from "data". "data"
        /// must be at least that long.
        /// </summary>
        public long SendData(byte[] data)
        {
            if (0 != EnsureOpen())
            {
                CommandQueue.CommandQueueStore.Log(CommandQueue.LogCode.DeviceNotOpen);
                return 1;
            }
            byte[] buffer = new byte[256];

            for (int index = 0; index < 256; index++)
            {
                buffer[index] = 0;
            }
            buffer[0] = 0;
            for (int index = 0; index < DataLength - 1; index++)
            {
                buffer[index + 1] = data[index];
            }
            if (HidDeviceInterop.NativeMethods.ErrorState == HidDeviceInterop.NativeMethods.HidD_SetFeature(deviceHandle, buffer, DataLength))
            {
                CommandQueue.CommandQueueStore.Log(CommandQueue.LogCode.SetFeatureFailed);
                return 2;
            }

            CommandQueue.CommandQueueStore.Log(CommandQueue.LogCode.Success);
            return 0;
        }

        /// <summary>
        /// Returns 0 when data was read, 1 on timeout and 2 if the wait failed. On success,
        /// InputLength - 1 bytes are copied into "data", skipping the report ID.
        /// </summary>
        public long ExecuteCommand(byte[] data, int timeoutMilliseconds)
        {
            if (0 != EnsureOpen())
            {
                CommandQueue.CommandQueueStore.Log(CommandQueue.LogCode.DeviceNotOpen);
                return 1;
            }
            int lpBytesReturned = 0;
            long returned = 0;

            IntPtr lpInBuffer = System.Runtime.InteropServices.Marshal.AllocHGlobal((int)InputLength);
            // The OVERLAPPED is copied into unmanaged memory so the kernel has a fixed address to
            // complete into. It carries eventHandle.
            IntPtr lpOverlapped = System.Runtime.InteropServices.Marshal.AllocHGlobal(System.Runtime.InteropServices.Marshal.SizeOf(overlapped));

            System.Runtime.InteropServices.Marshal.StructureToPtr(overlapped, lpOverlapped, false);
            bool readCompleted = Native.NativeMethods.ReadFile(deviceHandle, lpInBuffer, (int)InputLength, ref lpBytesReturned, lpOverlapped);

            if (!readCompleted)
            {
                // 0 is WAIT_OBJECT_0, meaning the event was signalled.
                switch (Native.NativeMethods.WaitForSingleObject(eventHandle, timeoutMilliseconds))
                {
                    case 0:
                        returned = 0;
                        Native.NativeMethods.GetOverlappedResult(deviceHandle, lpOverlapped, ref lpBytesReturned, false);
                        break;

                    case Native.NativeMethods.WaitTimeout:
                        // Cancels the pending read before the unmanaged buffers are freed below.
                        Native.NativeMethods.CancelIo(deviceHandle);
                        returned = 1;
                        CommandQueue.CommandQueueStore.Log(CommandQueue.LogCode.ReadTimeout);
                        break;

                    default:
                        Native.NativeMethods.CancelIo(deviceHandle);
                        returned = 2;
                        CommandQueue.CommandQueueStore.Log(CommandQueue.LogCode.ReadFailed);
                        break;
                }
            }

            if (returned == 0)
            {
                // The extra element lets index 1 onward supply InputLength - 1 bytes.
                byte[] buftmp = new byte[lpBytesReturned + 1];
                System.Runtime.InteropServices.Marshal.Copy(lpInBuffer, buftmp, 0, lpBytesReturned);
                System.Array.Copy(buftmp, 1, data, 0, (int)InputLength - 1);
                CommandQueue.CommandQueueStore.Log(CommandQueue.LogCode.Success);
            }

            System.Runtime.InteropServices.Marshal.FreeHGlobal(lpInBuffer);
            System.Runtime.InteropServices.Marshal.FreeHGlobal(lpOverlapped);
            return returned;
        }

        /// <summary>
        /// Byte 0 of the output report stays 0 as the report ID. OutputLength - 1 bytes are taken
        /// from "data", so it must be at least that long.
        /// </summary>
        public long WriteBuffer(byte[] data, long length)
        {
            if (0 != EnsureOpen())
            {
                CommandQueue.CommandQueueStore.Log(CommandQueue.LogCode.DeviceNotOpen);
                return 1;
            }
            byte[] outputBuffer = new byte[OutputLength];

            System.Array.Copy(data, 0, outputBuffer, 1, OutputLength - 1);
            int bytesWritten = 0;
            if (!Native.NativeMethods.WriteFile(deviceHandle, outputBuffer, outputBuffer.Length, ref bytesWritten, IntPtr.Zero))
            {
                CommandQueue.CommandQueueStore.Log(CommandQueue.LogCode.WriteFailed);
                return 1;
            }

            CommandQueue.CommandQueueStore.Log(CommandQueue.LogCode.Success);
            return 0;
        }

        private bool IsOpen()
        {
            return deviceHandle != HidDeviceInterop.NativeMethods.InvalidHandle;
        }

        /// <summary>
        /// Returns 0 if the handle is open or could be opened, otherwise 1.
        /// </summary>
        private long EnsureOpen()
        {
            if (!IsOpen() && 0 != Open())
                return 1;
            return 0;
        }

        public void SetRegisters(int features, int sectorCount, int command, int lbaLow)
        {
            registers.Features = features;
            registers.SectorCount = sectorCount;
            registers.Command = command;
            registers.LbaLow = lbaLow;
        }

        public void GetRegisters(ref int features, ref int sectorCount, ref int command, ref int lbaLow)
        {
            features = registers.Features;
            sectorCount = registers.SectorCount;
            command = registers.Command;
            lbaLow = registers.LbaLow;
        }

        /// <summary>
        /// Copies exactly 8 bytes, so "data" must hold at least 8.
        /// </summary>
        public void SetCommandBlock(byte[] data)
        {
            System.Array.Copy(data, commandBlock, commandBlock.Length);
        }

        /// <summary>
        /// These lengths are zero until Open has read the HID capabilities.
        /// </summary>
        public uint OutputLength
        {
            get { return outputReportLength; }
        }

        public uint InputLength
        {
            get { return inputReportLength; }
        }

        public uint DataLength
        {
            get { return featureReportLength; }
        }

        public string DevicePath
        {
            get { return devicePath; }
            set { devicePath = value; }
        }

        public long DeviceId
        {
            get { return deviceId; }
        }

        public byte[] CommandBlock
        {
            get { return commandBlock; }
        }

        public AccessMode Status
        {
            get { return status; }
            set { status = value; }
        }
        #endregion
    }
}
