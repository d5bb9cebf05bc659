/*
 * AES in CBC mode with a key derived from a pass phrase (PBKDF2, SHA-256). The encrypted
 * bytes carry the salt and the IV before the cipher text, so Decrypt needs only the pass phrase.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using log4net;

namespace SELRIREN.CRETA.Security.Utils
{
    public class AESCryptoController
    {
        public enum BlockSizes
        {
            BitBlock128 = 128
        }

        public static readonly ILog Log = LogManager.GetLogger(typeof(AESCryptoController));

        private readonly int blockBytes;
        private readonly int iterationCount;

        public AESCryptoController(BlockSizes blockSize, int iterationCount)
        {
            blockBytes = (int)blockSize / 8;
            this.iterationCount = iterationCount;
        }

        private Aes createAes(byte[] password, byte[] salt)
        {
            var aes = Aes.Create();
            aes.BlockSize = blockBytes * 8;
            aes.Key = Rfc2898DeriveBytes.Pbkdf2(password, salt, iterationCount, HashAlgorithmName.SHA256, 32);
            return aes;
        }

        /// <summary>Encrypts the data; salt and IV are one block each and lead the result.</summary>
        public byte[] Encrypt(byte[] password, byte[] data, byte[] salt, byte[] iv)
        {
            using (var aes = createAes(password, salt))
            {
                return salt.Concat(iv).Concat(aes.EncryptCbc(data, iv)).ToArray();
            }
        }

        /// <summary>Decrypts what Encrypt made; empty when the pass phrase does not fit.</summary>
        public byte[] Decrypt(byte[] password, byte[] data)
        {
            var salt = data.Take(blockBytes).ToArray();
            var iv = data.Skip(blockBytes).Take(blockBytes).ToArray();
            using (var aes = createAes(password, salt))
            {
                try
                {
                    return aes.DecryptCbc(data.Skip(2 * blockBytes).ToArray(), iv);
                }
                catch (CryptographicException ex)
                {
                    Log.Debug(ex.Message);
                    return Array.Empty<byte>();
                }
            }
        }
    }
}
