namespace ByteUtil {
    internal static class ByteConverter {

        internal static byte GetHighByte(short value) {
            return (byte)((value >> 8) & 0xFF);
        }

        internal static byte GetLowByte(short value) {
            return (byte)(value & 0xFF);
        }

        internal static short MakeWord(byte low, byte high) {
            return (short)((high << 8) | low);
        }

        internal static void CopyBytes(byte[] destination, byte[] source) {
            System.Array.Copy(source, destination, destination.Length);
        }

        internal static void CopyBytesAt(byte[] destination, long destinationIndex, byte[] source, long sourceIndex, long count) {
            System.Array.Copy(source, sourceIndex, destination, destinationIndex, count);
        }
    }
}
