namespace SmartCardAccess {
    using Framing;

    /// <summary>
    /// The device enciphers and deciphers blocks in place; Initialize gives it the 16-byte IV,
    /// and its cipher runs on from one block to the next until the next Initialize.
    /// </summary>
    internal class BlockCipher {

        internal const byte InitializeCommand = 0x20;
        internal const byte EncodeCommand = 0x21;
        internal const byte DecodeCommand = 0x22;

        private TagAccessor tagAccessor;

        public BlockCipher(TagAccessor tagAccessor) {
            this.tagAccessor = tagAccessor;
        }

        internal long Initialize(long deviceId, byte[] iv) {
            FrameCodec codec;
            return tagAccessor.Transact(deviceId, InitializeCommand, iv, out codec);
        }

        internal long EncodeBlock(long deviceId, byte[] block) {
            return Transform(deviceId, EncodeCommand, block);
        }

        internal long DecodeBlock(long deviceId, byte[] block) {
            return Transform(deviceId, DecodeCommand, block);
        }

        private long Transform(long deviceId, byte command, byte[] block) {
            FrameCodec codec;
            if (0 != tagAccessor.Transact(deviceId, command, block, out codec)) {
                return 1;
            }
            return codec.CopyPayload(block);
        }
    }
}
