namespace Framing {
    internal class FrameCodec {

        private FrameReader reader;

        private byte[] responseBytes;
        private byte[] crcBytes;

        private byte tag;
        private byte command;
        private byte lengthByte1;
        private byte lengthByte2;

        public byte Tag() {
            return tag;
        }

        public void SetTag(byte value) {
            tag = value;
        }

        public byte Command() {
            return command;
        }

        public void SetCommand(byte value) {
            command = value;
        }

        public byte LengthByte1() {
            return lengthByte1;
        }

        public void SetLengthByte1(byte value) {
            lengthByte1 = value;
        }

        public byte LengthByte2() {
            return lengthByte2;
        }

        public void SetLengthByte2(byte value) {
            lengthByte2 = value;
        }

        public byte[] ResponseBytes() {
            return responseBytes;
        }

        internal long ParseFrame(byte[] frame, byte[] key) {
            long length = frame.Length;
            int index = 0;

            if (length != FrameLayout.FrameConstants.FrameLength) {
                // special command frame length is fixed value 530 bytes
                return 1;
            }

            if (0 != DecryptFrame(frame, key)) {
                // special command frame could not be decrypted
                return 2;
            }

            short crc;
            Checksum checksum = new Checksum();
            crc = (short)checksum.Compute(frame, length - 2);

            // special command frame crc
            crcBytes[0] = ByteUtil.ByteConverter.GetHighByte(crc);
            crcBytes[1] = ByteUtil.ByteConverter.GetLowByte(crc);

            SetTag(frame[index++]);
            SetCommand(frame[index++]);

            SetLengthByte1(frame[index++]);
            SetLengthByte2(frame[index++]);

            short payloadLength = ByteUtil.ByteConverter.MakeWord(LengthByte2(), LengthByte1());
            reader.Load(frame, index, payloadLength);

            // special command frame crc low byte (offset 526)
            ResponseBytes()[0] = frame[FrameLayout.FrameConstants.CrcLowOffset];
            // special command frame crc high byte (offset 527)
            ResponseBytes()[1] = frame[FrameLayout.FrameConstants.CrcHighOffset];

            return 0;
        }

        internal bool IsErrorStatus() {
            if (0x90 == reader.Sw1() && 0x00 == reader.Sw2()) {
                return false;
            }
            if (0x61 == reader.Sw1()) {
                return false;
            }
            return true;
        }

        internal short StatusWord() {
            return ByteUtil.ByteConverter.MakeWord(reader.Sw2(), reader.Sw1());
        }

        internal long CopyPayload(byte[] payload) {
            if (payload.Length > reader.PayloadCapacity()) {
                return 1;
            }

            ByteUtil.ByteConverter.CopyBytesAt(payload, 0, reader.PayloadBuffer(), 0, payload.Length);
            return 0;
        }

        private long DecryptFrame(byte[] frame, byte[] key) {
            byte[] iv = new byte[8];

            if (0 != Crypto.DesCipher.Decrypt(frame, key, iv)) {
                return 1;
            }
            return 0;
        }

        public FrameCodec() {
            reader = new FrameReader();

            responseBytes = new byte[2];
            crcBytes = new byte[2];
        }
    }
}
