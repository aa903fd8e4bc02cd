namespace eKTeld1JZbh7SRiMtm {
    internal class SessionGuard {
    }
}
