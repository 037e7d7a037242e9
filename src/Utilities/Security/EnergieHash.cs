/*
 * Computes the hash that FormHash shows: SHA-256 over the 5 iTAN bytes and the 8 key bytes at the
 * start of a 16-byte buffer that the caller protected with ProtectedMemory (SameProcess). The
 * buffer is unprotected here and cleared afterwards, whatever happens.
 */
using System;
using System.Security.Cryptography;

namespace Utilities.Security
{
    public sealed class EnergieHash
    {
        /// <summary>
        /// Anzahl der Bytes aus iTAN (5) und Schlüssel (8); der Rest des Puffers ist Auffüllung.
        /// </summary>
        private const int iKeyValueLength = 13;

        public static string HashKeyValue(ref byte[] keyBytes)
        {
            try
            {
                ProtectedMemory.Unprotect(keyBytes, MemoryProtectionScope.SameProcess);
                using (SHA256 sha256 = SHA256.Create())
                {
                    return BitConverter.ToString(sha256.ComputeHash(keyBytes, 0, iKeyValueLength)).Replace("-", string.Empty);
                }
            }
            finally
            {
                Array.Clear(keyBytes, 0, keyBytes.Length);
            }
        }
    }
}
