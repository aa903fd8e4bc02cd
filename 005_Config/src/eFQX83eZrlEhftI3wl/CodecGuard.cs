namespace eFQX83eZrlEhftI3wl {
    internal class CodecGuard {
    }
}
