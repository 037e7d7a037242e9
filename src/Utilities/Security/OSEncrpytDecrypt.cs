using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Cryptography;

namespace Utilities.Security
{
    public sealed class OSEncrpytDecrypt : IDisposable
    {
        private bool disposed = false;

        public static void EncryptFileAES256(SecureString PWD, string sourceFile, string destFile)
        {
            //throw if secure string is null
            if (PWD == null)
            {
                throw new ArgumentNullException();
            }

            //marshal this SecureString to an unmanaged pointer so it can be translated to an insecure unencrypted string type.
            //not doing this CAN leave the string in memory for a while. 
            string PWDstring = string.Empty;
            IntPtr temp = IntPtr.Zero;

            //copy the secure cli string to unencrypted string and clear it out of memory
            try
            {
                temp = Marshal.SecureStringToGlobalAllocUnicode(PWD);
                PWDstring = Marshal.PtrToStringUni(temp);
            }
            finally
            {
                //free the pointer
                Marshal.ZeroFreeGlobalAllocUnicode(temp);
            }

            //setup the secure key buffer
            RandomNumberGenerator rng = RandomNumberGenerator.Create();
            byte[] encryptionKeySalt = new byte[16];
            rng.GetBytes(encryptionKeySalt);

            var key = new PasswordDeriveBytes(PWDstring, encryptionKeySalt);
            byte[] keyBytes = key.GetBytes(256 / 8);

            Rijndael rijndael = Rijndael.Create(); //Rijndael with its default 128-bit block size is AES
            rijndael.Key = keyBytes;

            //encrypt the stream and write file header and data
            FileStream destinationStream = null;
            FileStream sourceStream = null;
            CryptoStream cryptoStream = null;

            try
            {
                sourceStream = new FileStream(sourceFile, FileMode.Open);
                destinationStream = new FileStream(destFile, FileMode.Create);
                cryptoStream = new CryptoStream(sourceStream, rijndael.CreateEncryptor(), CryptoStreamMode.Read);

                //file header and writing the initialization values
                destinationStream.Write(encryptionKeySalt, 0, encryptionKeySalt.Length);
                destinationStream.Write(rijndael.IV, 0, rijndael.IV.Length);

                int data;
                byte[] buffer = new byte[1024];
                do
                {
                    data = cryptoStream.Read(buffer, 0, 1024);
                    destinationStream.Write(buffer, 0, data);
                } while (data > 0);

                //cleanup
                cryptoStream.Close();
                destinationStream.Close();
                sourceStream.Close();
            }
            finally
            {
                if (cryptoStream != null)
                {
                    cryptoStream.Dispose();
                }
                if (sourceStream != null)
                {
                    sourceStream.Dispose();
                }
                if (destinationStream != null)
                {
                    destinationStream.Dispose();
                }
            }

            //cleanup any dangling values in the clear in memory
            PWDstring = string.Empty;
            PWDstring = null;
            GC.Collect(2, GCCollectionMode.Forced);
            GC.Collect(1, GCCollectionMode.Forced);
        }

        public static bool DecryptFileAES256(SecureString PWD, string sourceFile, string destFile)
        {
            //throw if secure string is null
            if (PWD == null)
            {
                throw new ArgumentNullException();
            }

            //marshal this SecureString to an unmanaged pointer so it can be translated to an insecure unencrypted string type.
            //not doing this CAN leave the string in memory for a while. 
            string PWDstring = string.Empty;
            IntPtr temp = IntPtr.Zero;

            //copy the secure cli string to unencrypted string and clear it out of memory
            try
            {
                temp = Marshal.SecureStringToGlobalAllocUnicode(PWD);
                PWDstring = Marshal.PtrToStringUni(temp);
            }
            finally
            {
                //free the pointer
                Marshal.ZeroFreeGlobalAllocUnicode(temp);
            }

            Rijndael rijndael = Rijndael.Create();

            byte[] IVBytes = new byte[rijndael.IV.Length];
            byte[] saltBytes = new byte[16];

            FileStream sourceStream = null;
            FileStream destinationStream = null;
            CryptoStream cryptoStream = null;

            try
            {
                sourceStream = new FileStream(sourceFile, FileMode.Open);
                destinationStream = new FileStream(destFile, FileMode.Create);

                //get the header and the init values
                sourceStream.Read(saltBytes, 0, saltBytes.Length);
                sourceStream.Read(IVBytes, 0, IVBytes.Length);

                //create the password based encryption key
                var encryptionKey = new PasswordDeriveBytes(PWDstring, saltBytes);
                byte[] keyBytes = encryptionKey.GetBytes(256 / 8);
                rijndael.Key = keyBytes;
                rijndael.IV = IVBytes;

                cryptoStream = new CryptoStream(destinationStream, rijndael.CreateDecryptor(), CryptoStreamMode.Write);
                int data;
                byte[] buffer = new byte[1024];

                do
                {
                    data = sourceStream.Read(buffer, 0, 1024);
                    cryptoStream.Write(buffer, 0, data);

                } while (data > 0);

                cryptoStream.FlushFinalBlock();

                //cleanup
                cryptoStream.Close();
                destinationStream.Close();
                sourceStream.Close();

            }
            finally
            {
                if (cryptoStream != null)
                {
                    // Disposed first, while the destination stream is still open. After a failure
                    // its flush of the incomplete last block throws too, which must not hide the
                    // exception that ended the decryption.
                    try
                    {
                        cryptoStream.Dispose();
                    }
                    catch (CryptographicException)
                    {
                    }
                }
                if (sourceStream != null)
                {
                    sourceStream.Dispose();
                }
                if (destinationStream != null)
                {
                    destinationStream.Dispose();
                }
            }

            rijndael.Dispose();

            //cleanup any dangling values in the clear in memory
            PWDstring = string.Empty;
            PWDstring = null;
            GC.Collect(2, GCCollectionMode.Forced);
            GC.Collect(1, GCCollectionMode.Forced);
            return true;
        }

        private static void DecryptAES256Array(SecureString PWD, byte[] encryptedBytes, out byte[] decryptedBytes)
        {
            //throw if secure string is null
            if (PWD == null)
            {
                throw new ArgumentNullException();
            }

            //marshal this SecureString to an unmanaged pointer so it can be translated to an insecure unencrypted string type.
            //not doing this CAN leave the string in memory for a while. 
            string PWDstring = string.Empty;
            IntPtr temp = IntPtr.Zero;

            //copy the secure cli string to unencrypted string and clear it out of memory
            try
            {
                temp = Marshal.SecureStringToGlobalAllocUnicode(PWD);
                PWDstring = Marshal.PtrToStringUni(temp);
            }
            finally
            {
                //free the pointer
                Marshal.ZeroFreeGlobalAllocUnicode(temp);
            }

            Rijndael rijndael = Rijndael.Create();

            byte[] IVBytes = new byte[rijndael.IV.Length];
            byte[] saltBytes = new byte[16];

            MemoryStream sourceStream = null;
            MemoryStream destinationStream = null;
            CryptoStream cryptoStream = null;

            try
            {
                sourceStream = new MemoryStream(encryptedBytes);
                destinationStream = new MemoryStream();

                //get the header and the init values
                sourceStream.Read(saltBytes, 0, saltBytes.Length);
                sourceStream.Read(IVBytes, 0, IVBytes.Length);

                //create the password based encryption key
                var encryptionKey = new PasswordDeriveBytes(PWDstring, saltBytes);
                byte[] keyBytes = encryptionKey.GetBytes(256 / 8);
                rijndael.Key = keyBytes;
                rijndael.IV = IVBytes;

                cryptoStream = new CryptoStream(destinationStream, rijndael.CreateDecryptor(), CryptoStreamMode.Write);
                int data;
                byte[] buffer = new byte[1024];

                do
                {
                    data = sourceStream.Read(buffer, 0, 1024);
                    cryptoStream.Write(buffer, 0, data);

                } while (data > 0);

                cryptoStream.FlushFinalBlock();

                //cleanup
                sourceStream.Close();
                cryptoStream.Close();
                decryptedBytes = destinationStream.ToArray();
                destinationStream.Close();

            }
            finally
            {
                if (cryptoStream != null)
                {
                    cryptoStream.Dispose();
                }
                if (sourceStream != null)
                {
                    sourceStream.Dispose();
                }
                if (destinationStream != null)
                {
                    destinationStream.Dispose();
                }
            }

            rijndael.Dispose();

            //cleanup any dangling values in the clear in memory
            PWDstring = string.Empty;
            PWDstring = null;
            GC.Collect(2, GCCollectionMode.Forced);
            GC.Collect(1, GCCollectionMode.Forced);
        }

        // Public implementation of Dispose pattern callable by consumers. 
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        // Private implementation of Dispose pattern. 
        private void Dispose(bool disposing)
        {
            if (disposed)
                return;

            disposed = true;
        }

    }
}
