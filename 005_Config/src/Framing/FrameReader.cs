namespace Framing {
    /// <summary>
    /// The payload of a reply frame: data bytes followed by the two status bytes SW1 SW2.
    /// </summary>
    internal class FrameReader {

        private byte[] payload = new byte[0];
        private byte sw1;
        private byte sw2;

        internal void Load(byte[] frame, int offset, short length) {
            int end = offset + System.Math.Min((int)length, frame.Length - offset);
            if (end - offset < 2) {
                payload = new byte[0];
                sw1 = sw2 = 0;
                return;
            }
            payload = new byte[end - offset - 2];
            System.Array.Copy(frame, offset, payload, 0, payload.Length);
            sw1 = frame[end - 2];
            sw2 = frame[end - 1];
        }

        internal byte Sw1() {
            return sw1;
        }

        internal byte Sw2() {
            return sw2;
        }

        internal int PayloadCapacity() {
            return payload.Length;
        }

        internal byte[] PayloadBuffer() {
            return payload;
        }
    }
}
