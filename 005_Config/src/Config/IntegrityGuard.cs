// Stand-in: the program keeps its own strings hidden behind GetString(n). They are not decoded
// here; every call returns an empty string (no hidden text). See README.
namespace Config {
    internal static class IntegrityGuard {
        internal static string GetString(int index) {
            return string.Empty;
        }
    }
}
