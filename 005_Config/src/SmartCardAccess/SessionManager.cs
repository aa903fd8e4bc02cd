namespace SmartCardAccess {
    using System.Text;
    using DeviceAccess;
    using Framing;

    /// <summary>
    /// Finding and releasing devices, the device name, authentication and the security mode.
    /// </summary>
    internal class SessionManager {

        internal const byte NameCommand = 0x01;
        internal const byte DigestCommand = 0x02;
        internal const byte ModeCommand = 0x03;
        // The name is 40 characters, padded with zeros.
        private const int NameLength = 40;

        private TagAccessor tagAccessor;

        public SessionManager(TagAccessor tagAccessor) {
            this.tagAccessor = tagAccessor;
        }

        /// <summary>
        /// Lists the devices with this vendor and product id. Returns 1 when there is none.
        /// </summary>
        internal long QueryValues(uint vendorId, uint productId, out long[] deviceIds, ref long count) {
            count = tagAccessor.Session.FindRecords(vendorId, productId, out deviceIds);
            // A device found is open for reading and writing, as DeviceChannel.Open leaves it.
            for (int i = 0; i < count; i++) {
                tagAccessor.Session.SetAccessMode(deviceIds[i], AccessMode.ReadWrite);
            }
            return count > 0 ? 0 : 1;
        }

        internal long GetName(long deviceId, ref string name) {
            FrameCodec codec;
            if (0 != tagAccessor.Transact(deviceId, NameCommand, null, out codec)) {
                return 1;
            }
            byte[] text = new byte[NameLength];
            if (0 != codec.CopyPayload(text)) {
                return 1;
            }
            name = Encoding.ASCII.GetString(text).TrimEnd('\0');
            return 0;
        }

        /// <summary>
        /// The device grants read and write access when the digest matches; errorCode is the
        /// status it answered.
        /// </summary>
        internal long SendDigest(long deviceId, byte[] digest, ref int errorCode) {
            FrameCodec codec;
            long result = tagAccessor.Transact(deviceId, DigestCommand, digest, out codec);
            errorCode = (ushort)codec.StatusWord();
            tagAccessor.Session.SetAccessMode(deviceId, 0 == result ? AccessMode.ReadWrite : AccessMode.None);
            return 0 == result ? 0 : 1;
        }

        /// <summary>
        /// Any security level above 0 leaves the device read-only.
        /// </summary>
        internal long SetMode(long deviceId, int securityLevel) {
            FrameCodec codec;
            if (0 != tagAccessor.Transact(deviceId, ModeCommand, new byte[] { (byte)securityLevel }, out codec)) {
                return 1;
            }
            tagAccessor.Session.SetAccessMode(deviceId, securityLevel > 0 ? AccessMode.None : AccessMode.ReadWrite);
            return 0;
        }

        internal long Release(long deviceId) {
            if (0 != tagAccessor.Session.SetAccessMode(deviceId, AccessMode.None)) {
                return 1;
            }
            tagAccessor.Session.RemoveRecord(deviceId);
            return 0;
        }
    }
}
