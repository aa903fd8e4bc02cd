namespace Framing {
    /// <summary>
    /// CRC-16/CCITT (polynomial 0x1021, start 0xFFFF).
    /// </summary>
    internal class Checksum {

        internal int Compute(byte[] data, long length) {
            int crc = 0xFFFF;
            for (long i = 0; i < length; i++) {
                crc ^= data[i] << 8;
                for (int bit = 0; bit < 8; bit++) {
                    crc = (crc & 0x8000) != 0 ? ((crc << 1) ^ 0x1021) & 0xFFFF : (crc << 1) & 0xFFFF;
                }
            }
            return crc;
        }
    }
}
