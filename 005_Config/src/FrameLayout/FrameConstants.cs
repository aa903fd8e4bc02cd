namespace FrameLayout {
    internal class FrameConstants {

        internal const int FrameLength = 530;
        internal const byte Marker = 0xBF;
        internal const int ResultOffset = 528;
        internal const int ResultStatusOffset = 529;
        internal const int CrcLowOffset = 526;
        internal const int CrcHighOffset = 527;

    }
}
