namespace Config {
    internal class CodecGuard {
    }
}
