namespace SmartCardAccess {
    using System;
    using DeviceIo;
    using Framing;
    using FrameLayout;
    using Packets;

    /// <summary>
    /// Holds the one DeviceSession and carries a request to the device: the TlvRecord goes out
    /// in an output report, the 530-byte reply frame comes back in an input report.
    /// </summary>
    internal class TagAccessor {

        // DES key of the reply frames.
        private static readonly byte[] FrameKey = { 0x3A, 0x51, 0x7C, 0x12, 0xE4, 0x9B, 0x26, 0xD8 };
        private const int ReplyTimeout = 2000;

        private DeviceSession session = new DeviceSession();
        private byte seq;

        internal DeviceSession Session {
            get { return session; }
        }

        /// <summary>
        /// Returns 0 when the device answered 90 00, 1 if the exchange failed, 2 if the reply frame
        /// could not be decoded and 3 for any other status (then codec.StatusWord() gives it).
        /// </summary>
        internal long Transact(long deviceId, byte cmd, byte[] data, out FrameCodec codec) {
            TlvRecord record = new TlvRecord(cmd, 0, seq++, 1);
            record.SetPayload(data, 0);
            byte[] request = new byte[FrameConstants.FrameLength];
            byte[] encoded = record.Encode();
            Array.Copy(encoded, request, encoded.Length);

            byte[] frame = new byte[FrameConstants.FrameLength];
            codec = new FrameCodec();
            if (0 != session.SendData(deviceId, request, frame, ReplyTimeout)) {
                return 1;
            }
            if (0 != codec.ParseFrame(frame, FrameKey)) {
                return 2;
            }
            return codec.IsErrorStatus() ? 3 : 0;
        }
    }
}
