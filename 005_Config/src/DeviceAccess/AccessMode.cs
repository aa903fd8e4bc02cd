namespace DeviceAccess {
    // Ordered so that a larger value asks for more access.
    internal enum AccessMode {
        None,
        ReadWrite
    }
}
