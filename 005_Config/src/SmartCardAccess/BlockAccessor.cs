namespace SmartCardAccess {
    using System;
    using DeviceAccess;
    using Framing;

    /// <summary>
    /// Sector, segment and header access. Each command goes to the device as an ATA-style task
    /// file: the registers are set on the channel, packed into its 8-byte command block, and the
    /// block leads the request, followed by the data to write.
    /// </summary>
    internal class BlockAccessor {

        internal const byte TaskFileCommand = 0x10;
        internal const byte LabelCommand = 0x04;
        internal const int ReadSector = 0x20;
        internal const int WriteSector = 0x30;
        internal const int FetchBuffer = 0xE4;
        internal const int WriteBuffer = 0xE8;
        internal const int IdentifyDevice = 0xEC;
        internal const int WriteHeaderBlock = 0xFA;

        private TagAccessor tagAccessor;

        public BlockAccessor(TagAccessor tagAccessor) {
            this.tagAccessor = tagAccessor;
        }

        internal long WriteRaw(long deviceId, long lba, byte[] buffer) {
            return Write(deviceId, WriteSector, 0, (int)lba, buffer);
        }

        internal long ReadRaw(long deviceId, long lba, byte[] buffer) {
            return Read(deviceId, ReadSector, (int)lba, buffer);
        }

        internal long WriteSegment(long deviceId, byte controlRegister, int lba, byte[] buffer) {
            return Write(deviceId, WriteBuffer, controlRegister, lba, buffer);
        }

        internal long WriteHeader(long deviceId, byte controlRegister, int lba, byte[] buffer) {
            return Write(deviceId, WriteHeaderBlock, controlRegister, lba, buffer);
        }

        internal long Identify(long deviceId, byte[] buffer) {
            return Read(deviceId, IdentifyDevice, 0, buffer);
        }

        internal long Fetch(long deviceId, byte[] buffer) {
            return Read(deviceId, FetchBuffer, 0, buffer);
        }

        internal long ReadLabel(long deviceId, byte[] buffer) {
            FrameCodec codec;
            if (0 != tagAccessor.Transact(deviceId, LabelCommand, null, out codec)) {
                return 1;
            }
            return codec.CopyPayload(buffer);
        }

        /// <summary>
        /// Returns 2 when the device is not open for writing.
        /// </summary>
        private long Write(long deviceId, int command, int features, int lba, byte[] buffer) {
            if (0 != tagAccessor.Session.ValidateAccessMode(deviceId, AccessMode.ReadWrite)) {
                return 2;
            }
            FrameCodec codec;
            return Execute(deviceId, command, features, lba, buffer, out codec);
        }

        private long Read(long deviceId, int command, int lba, byte[] buffer) {
            FrameCodec codec;
            if (0 != Execute(deviceId, command, 0, lba, null, out codec)) {
                return 1;
            }
            return codec.CopyPayload(buffer);
        }

        private long Execute(long deviceId, int command, int features, int lba, byte[] data, out FrameCodec codec) {
            codec = null;
            if (0 != tagAccessor.Session.SetParameters(deviceId, features, 1, command, lba)) {
                return 1;
            }
            int sectorCount = 0;
            tagAccessor.Session.GetParameters(deviceId, ref features, ref sectorCount, ref command, ref lba);
            byte[] block = { (byte)features, (byte)sectorCount, (byte)lba, (byte)(lba >> 8), (byte)(lba >> 16), (byte)(lba >> 24), 0, (byte)command };
            tagAccessor.Session.SetPayload(deviceId, block);

            byte[] taskFile = tagAccessor.Session.GetPayload(deviceId);
            byte[] request = new byte[taskFile.Length + (data == null ? 0 : data.Length)];
            Array.Copy(taskFile, request, taskFile.Length);
            if (data != null) {
                Array.Copy(data, 0, request, taskFile.Length, data.Length);
            }
            return tagAccessor.Transact(deviceId, TaskFileCommand, request, out codec);
        }
    }
}
