/*
 * Tests the XDAL zip helpers, Access compaction and AES encryption of text, passwords and files.
 * The zip test packs files one at a time and together, then unpacks them into a folder and into a
 * single file. A missing archive makes these helpers return false. The final test encrypts a
 * SQLite database written through the DAL, decrypts it under a new name and reads its row back via
 * a fresh connection registration.
 */
using System;
using System.IO;
using SELRIREN.CRETA.Database.XDAL;
using SELRIREN.CRETA.Database.XDAL.Cryptography;
using SELRIREN.CRETA.Database.XDAL.DAL;
using SELRIREN.CRETA.Database.XDAL.zip;
using Xunit;

namespace XDAL.Tests
{
    public class ZipCryptoTests
    {
        /// <summary>
        /// Each test gets its own GUID-named temp folder, so runs never share files; the folder is
        /// left behind afterwards.
        /// </summary>
        private static string NewFolder()
        {
            var folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        [Fact]
        public void ZipFilesAndUnzipToFolderAndFile()
        {
            var folder = NewFolder();
            var a = Path.Combine(folder, "a.txt");
            var b = Path.Combine(folder, "b.txt");
            File.WriteAllText(a, "alpha");
            File.WriteAllText(b, "beta");
            var both = Path.Combine(folder, "both.zip");
            var one = Path.Combine(folder, "one.zip");
            Assert.True(XDALZipDecorator.FilesToZip(new[] { a, b }, both));
            Assert.True(XDALZipDecorator.FileToZip(b, one));

            var outFolder = Path.Combine(folder, "out");
            // The test never creates outFolder, so ZipToFolder is expected to create it and
            // extract each entry under its own name.
            Assert.True(XDALZipDecorator.ZipToFolder(both, outFolder));
            Assert.Equal("alpha", File.ReadAllText(Path.Combine(outFolder, "a.txt")));
            Assert.Equal("beta", File.ReadAllText(Path.Combine(outFolder, "b.txt")));
            var single = Path.Combine(folder, "single.txt");
            // The archive holds only b.txt, so its contents are written to the given file path.
            Assert.True(XDALZipDecorator.ZipToFile(one, single));
            Assert.Equal("beta", File.ReadAllText(single));

            var missing = Path.Combine(folder, "missing.zip");
            // A missing archive is reported by a false result rather than an exception.
            Assert.False(XDALZipDecorator.ZipToFolder(missing, outFolder));
            Assert.False(XDALZipDecorator.ZipToFile(missing, single));
        }

        [Fact]
        public void CompactMdbFailsWithoutTheJetEngine()
        {
            var file = Path.Combine(NewFolder(), "db.mdb");
            File.WriteAllText(file, "not compacted");
            // Without the Jet engine, compaction returns false, as it does for an empty connection
            // string, and the original file must stay in place.
            Assert.False(XDALZipDecorator.CompactMdb("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + file));
            Assert.False(XDALZipDecorator.CompactMdb(""));
            Assert.True(File.Exists(file));
        }

        [Fact]
        public void TextRoundTripCarriesThePrefix()
        {
            var crypto = new CretaAESCryptoController();
            var encrypted = crypto.EncryptText("secret text");
            Assert.StartsWith(CretaAESCryptoController.AES_STRING_PREFIX, encrypted);
            // Encrypting the same text twice gives different results, so the output is not
            // deterministic, yet both still decrypt.
            Assert.NotEqual(encrypted, crypto.EncryptText("secret text"));
            Assert.Equal("secret text", crypto.DecryptText(encrypted));
        }

        [Fact]
        public void PasswordMatchesOnlyItsUserAndItself()
        {
            // The password holds '/' and '+', and the encrypted form must not contain '/'.
            var encrypted = CretaAESCryptoController.EncryptPassword("user1", "pa/ss+word");
            Assert.DoesNotContain("/", encrypted);
            Assert.Equal("pa/ss+word", CretaAESCryptoController.DecryptPassword("user1", encrypted));
            Assert.True(CretaAESCryptoController.MatchPassword("user1", encrypted, "pa/ss+word"));
            Assert.False(CretaAESCryptoController.MatchPassword("user1", encrypted, "wrong"));
            // Decryption is tied to the user name, so another user's name never matches, not even
            // an empty password.
            Assert.False(CretaAESCryptoController.MatchPassword("user2", encrypted, "pa/ss+word"));
            Assert.False(CretaAESCryptoController.MatchPassword("user2", encrypted, ""));
        }

        [Fact]
        public void EncryptedDatabaseFileOpensAfterDecryption()
        {
            // Creates and registers a plain database file with the flag schema and returns its
            // path.
            var plain = AppLovFlagTests.RegisterDatabaseWithSchema();
            var flags = new AppLovFlagBase<AppLovFlagItemBase>();
            flags.GetItemAt(flags.AddNew()).Name = "Packed";
            Assert.Equal(1, flags.SaveAll());

            var folder = NewFolder();
            var encrypted = Path.Combine(folder, "db" + XDALZipDecorator.SUPPLIER_ACCESS_FILE_EXTENSION);
            CretaAESCryptoController.EncryptFile(plain, encrypted);
            Assert.NotEqual(File.ReadAllBytes(plain), File.ReadAllBytes(encrypted));
            var decrypted = Path.Combine(folder, "db.sqlite");
            CretaAESCryptoController.DecryptFile(encrypted, decrypted);

            // Registering the decrypted copy is expected to make the new AppLovFlagBase read from
            // it.
            XConnection.AddConnection("Data Source=" + decrypted, "SQLite");
            var read = new AppLovFlagBase<AppLovFlagItemBase>();
            Assert.Equal(1, read.Read());
            Assert.Equal("Packed", read.GetItemAt(1).Name);
        }
    }
}
