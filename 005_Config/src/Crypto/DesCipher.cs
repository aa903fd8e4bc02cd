namespace Crypto {
    using System;
    using System.Security.Cryptography;

    internal static class DesCipher {

        /// <summary>
        /// DES-CBC without padding, in place, over the whole 8-byte blocks of "data"; the bytes
        /// past the last whole block stay as they are. Returns 0, or 1 if the cipher failed.
        /// </summary>
        internal static long Decrypt(byte[] data, byte[] key, byte[] iv) {
            try {
                using (DES des = DES.Create()) {
                    des.Mode = CipherMode.CBC;
                    des.Padding = PaddingMode.None;
                    using (ICryptoTransform transform = des.CreateDecryptor(key, iv)) {
                        int length = data.Length - data.Length % 8;
                        transform.TransformBlock(data, 0, length, data, 0);
                    }
                }
                return 0;
            } catch (CryptographicException) {
                return 1;
            }
        }
    }
}
