/*
 * Stand-in for System.Security.Cryptography.ProtectedMemory, which Mono supports only on Windows.
 * eCrypt.csproj compiles it into eCrypt.exe only when the build does not run on Windows, so
 * FormHash and EnergieHash keep their calls. It encrypts a buffer in place with AES (no padding,
 * so the length stays a multiple of 16) under a key made once per process, and decrypts it in
 * place again.
 */
namespace System.Security.Cryptography
{
    public static class ProtectedMemory
    {
        /// <summary>
        /// AES with a random key and IV, made once per process.
        /// </summary>
        private static readonly Aes processKey = CreateProcessKey();

        public static void Protect(byte[] userData, MemoryProtectionScope scope)
        {
            Transform(userData, processKey.CreateEncryptor());
        }

        public static void Unprotect(byte[] userData, MemoryProtectionScope scope)
        {
            Transform(userData, processKey.CreateDecryptor());
        }

        private static Aes CreateProcessKey()
        {
            Aes aes = Aes.Create();
            aes.Mode = CipherMode.CBC;
            aes.Padding = PaddingMode.None;
            return aes;
        }

        private static void Transform(byte[] userData, ICryptoTransform transform)
        {
            // Without padding, the transform itself refuses a length that is not a multiple of 16.
            using (transform)
            {
                byte[] result = transform.TransformFinalBlock(userData, 0, userData.Length);
                Buffer.BlockCopy(result, 0, userData, 0, result.Length);
                Array.Clear(result, 0, result.Length);
            }
        }
    }
}
