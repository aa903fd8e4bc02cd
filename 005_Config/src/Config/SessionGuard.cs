namespace Config {
    internal class SessionGuard {
    }
}
