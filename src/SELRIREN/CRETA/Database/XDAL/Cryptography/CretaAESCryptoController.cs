/*
 * Encrypts and decrypts text, stored passwords and whole files with AES through the base
 * controller. Each path uses a 128-bit block, 65536 as the iteration count, and the static pass
 * phrase loaded once by the static constructor. Encryption hands the base a fresh random 16-byte
 * salt and IV. Text and password outputs are tagged with the {AES} prefix and Base64-encoded. Text
 * and password decryption strips the prefix and retries with shortened pass phrases when the
 * result is empty. Passwords are bound to a user by prefixing the plaintext with a Base64 SHA-1
 * hash of the user id. Every method logs failures and rethrows them only when
 * XDalHandlerException.ShallXDalThrowException is true; otherwise it returns an empty string,
 * false or nothing.
 */
using System;
using System.Security;
using System.Security.Cryptography;
using System.Text;
using SELRIREN.CRETA.Database.XDAL.Handler;
using SELRIREN.CRETA.Security.Utils;
using SELRIREN.CRETA.IO.BasicIO;

namespace SELRIREN.CRETA.Database.XDAL.Cryptography
{
    /// <summary>
    /// Container class for building and initializing
    /// the CRETA specific AesCrypromCOntroller class.
    /// </summary>
    public class CretaAESCryptoController : AESCryptoController
    {
        /// <summary>
        /// Marks values produced by EncryptText and EncryptPassword; the decrypt methods strip it
        /// when present but also accept input without it.
        /// </summary>
        public const string AES_STRING_PREFIX = "{AES}";
        /// <summary>
        /// Passed to the base controller as its iteration count by the instance constructor and by
        /// every static method that creates its own controller.
        /// </summary>
        private const int DERIVATION_ITERATION_COUNT=65536;
        private static SecureString SALT;
        private static SecureString IV;
        /// <summary>
        /// Pass phrase that every encryption and decryption here turns back into a string and UTF-8
        /// encodes on each call to use as the key input.
        /// </summary>
        private static SecureString PASS;

        /// <summary>
        /// Returns length bytes from the cryptographic random number generator; callers ask for 16
        /// for each salt and each IV.
        /// </summary>
        private static byte[] createRandomBytes(int length)
        {
            var bytes = new byte[length];
            using (var random = RandomNumberGenerator.Create())
            {
                random.GetBytes(bytes);
            }
            return bytes;
        }

        /// <summary>
        /// Turns a user id into a 28-character Base64 string: SHA-1 yields 20 bytes, and Base64 of
        /// 20 bytes is 7 groups of 4 characters, ending in one '=' pad.
        /// </summary>
        private static string hashUserId(string userId)
        {
            try
            {
                var bytes = Encoding.UTF8.GetBytes(userId);
                using (var sha1 = new SHA1Managed())
                {
                    sha1.Initialize();
                    byte[] hashedUserId = sha1.ComputeHash(bytes);
                    var b64String = Convert.ToBase64String(hashedUserId);
                    return b64String;
                }
            }
            catch (Exception ex)
            {
                AESCryptoController.Log.Warn(ex);
                if (XDalHandlerException.ShallXDalThrowException)
                {
                    throw;
                }
                // On failure, such as a null user id, the unhashed id comes back when throwing is
                // off, so the password is then bound to the raw id.
                return userId;

            }
        }

        /// <summary>
        /// Initializes the static key material (salt, IV and pass phrase).
        /// </summary>
        static CretaAESCryptoController()
        {
            // A failure while loading the key material is logged and, unless throwing is
            // configured, leaves the remaining fields unassigned.
            try
            {
                SALT         = CharsetMappings._484923;
                IV           = CharsetMappings._692456;
                PASS         = CharsetMappings._284603;
            }
            catch (Exception ex)
            {
                AESCryptoController.Log.Warn(ex);
                if (XDalHandlerException.ShallXDalThrowException)
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Fixes the block size to 128 bits and sets the iteration count for the instance that
        /// EncryptText and DecryptText run on.
        /// </summary>
        public CretaAESCryptoController()
            : base(AESCryptoController.BlockSizes.BitBlock128, DERIVATION_ITERATION_COUNT)
        {
        }

        #region Public Methods

        /// <summary>
        /// Convienence function to do all init and set up, encrypt and return a converted text value.
        /// </summary>
        /// <param name="text">The string to encrypt</param>
        /// <returns>Converted value</returns>
        public string EncryptText(string text)
        {
            try
            {
                // Each call uses a new random 16-byte salt and IV, so encrypting the same text
                // twice gives different output.
                var encrypted = Encrypt(
                Encoding.UTF8.GetBytes(SecurityStringHandler.SecureStringToString(PASS)),
                Encoding.UTF8.GetBytes(text),
                createRandomBytes(16),
                createRandomBytes(16)
                );
                // Standard Base64 is kept here; unlike EncryptPassword, '/' is not swapped.
                return string.Format("{0}{1}",AES_STRING_PREFIX, Convert.ToBase64String(encrypted));
            }
            catch (Exception ex)
            {
                AESCryptoController.Log.Warn(ex);
                if (XDalHandlerException.ShallXDalThrowException)
                {
                    throw;
                }
                // A successful call always returns at least the prefix, so callers can treat an
                // empty string as failure.
                return string.Empty;
            }
        }

        /// <summary>
        /// Convienencefunction to do all init and set up, decrypt and return an post-decryption
        /// converted value.
        /// </summary>
        /// <param name="text">The string to decrypt</param>
        /// <returns>Converted value</returns>
        public string DecryptText(string text)
        {
            try
            {
                // The prefix is optional, so bare Base64 input is decrypted too.
                if (text.StartsWith(AES_STRING_PREFIX)) text = text.Substring(AES_STRING_PREFIX.Length);

                var afterDecryption = Decrypt(
                    Encoding.UTF8.GetBytes(SecurityStringHandler.SecureStringToString(PASS)),
                    Convert.FromBase64String(text)
                );
                var result = Encoding.UTF8.GetString(afterDecryption);
                // An empty result triggers a second attempt with the first 16 characters of the
                // pass phrase, then a third with the first 20. If the pass phrase is shorter than
                // either length, Substring throws and the catch below handles it.
                if (string.IsNullOrEmpty(result))
                    result = Encoding.UTF8.GetString(Decrypt(
                        Encoding.UTF8.GetBytes(SecurityStringHandler.SecureStringToString(PASS).Substring(0, 16)),
                        Convert.FromBase64String(text)));

                if (string.IsNullOrEmpty(result))
                    result = Encoding.UTF8.GetString(Decrypt(
                        Encoding.UTF8.GetBytes(SecurityStringHandler.SecureStringToString(PASS).Substring(0, 20)),
                        Convert.FromBase64String(text)));

                return result;
            }
            catch (Exception ex)
            {
                AESCryptoController.Log.Warn(ex);
                if (XDalHandlerException.ShallXDalThrowException)
                {
                    throw;
                }
                return string.Empty;
            }
        }

        public static string EncryptPassword(string userId, string password)
        {
            try
            {
                // The plaintext is the hashed id followed directly by the password;
                // DecryptPassword relies on this to check and strip the id.
                userId = hashUserId(userId);
                var instance = new AESCryptoController(AESCryptoController.BlockSizes.BitBlock128, DERIVATION_ITERATION_COUNT);
                var bytesToBeEncrypted = Encoding.UTF8.GetBytes(userId + password);
                var iv = new byte[16];
                var salt = new byte[16];
                using (var random = RandomNumberGenerator.Create())
                {
                    random.GetBytes(salt);
                    random.GetBytes(iv);
                }
                var passwordBytes = Encoding.UTF8.GetBytes(SecurityStringHandler.SecureStringToString(PASS));
                var encryptedPasswordBytes = instance.Encrypt(passwordBytes,
                    bytesToBeEncrypted, salt, iv);
                // Each '/' becomes '-' so the stored value has no slashes; DecryptPassword turns
                // '-' back into '/' before decoding.
                return string.Format("{0}{1}", AES_STRING_PREFIX, Convert.ToBase64String(encryptedPasswordBytes).Replace('/','-'));
            }
            catch (Exception ex)
            {
                AESCryptoController.Log.Warn(ex);
                if (XDalHandlerException.ShallXDalThrowException)
                {
                    throw;
                }
                return string.Empty;
            }
        }
        /// <summary>
        /// Decrypts a password.
        /// </summary>
        /// <param name="userId">User Id. This is used to make sure that the keys of an actively used account are not stolen</param>
        /// <param name="encryptedPassword">This is the encrypted password</param>
        /// <returns>Returns the decrypted password, else non-valid result!</returns>
        public static string DecryptPassword(string userId, string encryptedPassword)
        {
            try
            {
                userId = hashUserId(userId);
                // Undoes EncryptPassword's format: drops the optional prefix, then restores '/'
                // from '-'.
                if (encryptedPassword.StartsWith(AES_STRING_PREFIX)) encryptedPassword = encryptedPassword.Substring(AES_STRING_PREFIX.Length);
                encryptedPassword = encryptedPassword.Replace('-', '/');
                var instance = new AESCryptoController(AESCryptoController.BlockSizes.BitBlock128, DERIVATION_ITERATION_COUNT);
                var passwordBytes = Encoding.UTF8.GetBytes(SecurityStringHandler.SecureStringToString(PASS));
                var bytesToDecrypt = Convert.FromBase64String(encryptedPassword);
                var decryptedPasswordBytes = instance.Decrypt(passwordBytes,
                    bytesToDecrypt);
                var result = Encoding.UTF8.GetString(decryptedPasswordBytes);
                // Same fallback as DecryptText: the first 16, then the first 20 characters of the
                // pass phrase are tried while the result is empty.
                if (string.IsNullOrEmpty(result))
                    result = Encoding.UTF8.GetString(instance.Decrypt(
                        Encoding.UTF8.GetBytes(SecurityStringHandler.SecureStringToString(PASS).Substring(0, 16)),
                        bytesToDecrypt));

                if (string.IsNullOrEmpty(result))
                    result = Encoding.UTF8.GetString(instance.Decrypt(
                        Encoding.UTF8.GetBytes(SecurityStringHandler.SecureStringToString(PASS).Substring(0, 20)),
                        bytesToDecrypt));

                // A result not starting with this user's hashed id is rejected as empty, so a
                // stored password only decrypts for the user id it was made with.
                if (!result.StartsWith(userId)) return string.Empty;
                // A result equal to the hashed id means the stored password was empty, and that is
                // also reported as empty.
                if (result.Equals(userId, StringComparison.Ordinal)) return string.Empty;
                // Strips the hashed id; for example, the 28-character hash followed by "secret"
                // returns "secret".
                return result.Substring(userId.Length);
            }
            catch (Exception ex)
            {
                AESCryptoController.Log.Warn(ex);
                if (XDalHandlerException.ShallXDalThrowException)
                {
                    throw;
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Decrypts an encrypted password and matches it with the given password.
        /// </summary>
        /// <param name="userId">User Id. This is used to make sure that the keys of an actively used account are not stolen</param>
        /// <param name="encryptedPassword">This is the encrypted password to be decrypted</param>
        /// <param name="password">Password to be matched with the decrypted password</param>
        /// <returns>Returns true if there is a password-match, else false!</returns>
        public static bool MatchPassword(string userId, string encryptedPassword, string password)
        {
            try
            {
                var decryptedPassword = DecryptPassword(userId, encryptedPassword);
                // An empty decryption result counts as no match, so a failed decryption or an
                // empty stored password never matches, not even an empty input; the comparison is
                // ordinal and case-sensitive.
                return !string.IsNullOrEmpty(decryptedPassword) && decryptedPassword.Equals(password, StringComparison.Ordinal);
            }
            catch (Exception ex)
            {
                AESCryptoController.Log.Warn(ex);
                if (XDalHandlerException.ShallXDalThrowException)
                {
                    throw;
                }
                return false;
            }
        }

        #endregion Public Methods

        #region Static and Public Methods

        public static void EncryptFile(string unencryptedSourceFile, string encryptedDestinationFile)
        {
            try
            {
                // These argument checks throw inside the try, so with throwing off they are only
                // logged and the method returns without writing anything.
                if (string.IsNullOrEmpty(unencryptedSourceFile)) throw new ArgumentNullException("unencryptedSourceFile");
                if (string.IsNullOrEmpty(encryptedDestinationFile)) throw new ArgumentNullException("encryptedDestinationFile");
                if (!System.IO.File.Exists(unencryptedSourceFile)) throw new System.IO.FileNotFoundException("Source file does not exist", unencryptedSourceFile);

                // The whole source file is read into memory and encrypted with a fresh random
                // 16-byte salt and IV, as EncryptText does, but the bytes are written raw with no
                // prefix or Base64.
                BaseIO.IO.WriteAllBytes(encryptedDestinationFile,
                    new AESCryptoController(AESCryptoController.BlockSizes.BitBlock128, DERIVATION_ITERATION_COUNT)
                        .Encrypt(
                            Encoding.UTF8.GetBytes(SecurityStringHandler.SecureStringToString(PASS)),
                            System.IO.File.ReadAllBytes(unencryptedSourceFile),
                            createRandomBytes(16),
                            createRandomBytes(16)),
                    "CretaAESCryptoController"
                );
            
            }
            catch (Exception ex)
            {
                AESCryptoController.Log.Warn(ex);
                if (XDalHandlerException.ShallXDalThrowException)
                {
                    throw;
                }

            }
        }

        public static void DecryptFile(string encryptedSourceFile, string decryptedDestinationFile)
        {
            try
            {
                if (string.IsNullOrEmpty(encryptedSourceFile)) throw new ArgumentNullException("encryptedSourceFile");
                if (string.IsNullOrEmpty(decryptedDestinationFile)) throw new ArgumentNullException("decryptedDestinationFile");
                if (!System.IO.File.Exists(encryptedSourceFile)) throw new System.IO.FileNotFoundException("Source file does not exist", encryptedSourceFile);

                // Decrypts the raw bytes written by EncryptFile with the full pass phrase only;
                // unlike the text and password methods, there is no retry with a shortened pass
                // phrase.
                BaseIO.IO.WriteAllBytes(decryptedDestinationFile,
                    new AESCryptoController(AESCryptoController.BlockSizes.BitBlock128, DERIVATION_ITERATION_COUNT)
                        .Decrypt(
                            Encoding.UTF8.GetBytes(SecurityStringHandler.SecureStringToString(PASS)),
                             System.IO.File.ReadAllBytes(encryptedSourceFile)
                        ),
                    "CretaAESCryptoController");
            }
            catch (Exception ex)
            {
                AESCryptoController.Log.Warn(ex);
                if (XDalHandlerException.ShallXDalThrowException)
                {
                    throw;
                }
            }
        }

        #endregion Static and Public Methods
    }
}
