/*
 * Computes the hash of a file's bytes with MD5, SHA-256 or SHA-512 and returns it as a string of
 * uppercase hex digits. FormEncrypt stores the value in the .datx envelope (HV) and on the
 * receipt; FormDecrypt recomputes it and compares both by exact string equality.
 */
using System;
using System.IO;
using System.Security.Cryptography;

namespace Hash
{
    public sealed class OSHash
    {
        /// <summary>
        /// The algorithms the callers name; SHA2_512 is SHA-512.
        /// </summary>
        public enum HashAlgorithm
        {
            MD5,
            SHA256,
            SHA2_512
        }

        public static void OSComputeHashFromFile(string file, OSHash.HashAlgorithm algorithm, ref string hash)
        {
            using (System.Security.Cryptography.HashAlgorithm hasher = CreateHasher(algorithm))
            using (FileStream stream = File.OpenRead(file))
            {
                hash = BitConverter.ToString(hasher.ComputeHash(stream)).Replace("-", string.Empty);
            }
        }

        private static System.Security.Cryptography.HashAlgorithm CreateHasher(OSHash.HashAlgorithm algorithm)
        {
            switch (algorithm)
            {
                case HashAlgorithm.MD5:
                    return MD5.Create();
                case HashAlgorithm.SHA256:
                    return SHA256.Create();
                default:
                    return SHA512.Create();
            }
        }
    }
}
