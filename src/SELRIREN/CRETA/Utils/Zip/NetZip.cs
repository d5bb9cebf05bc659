/*
 * Zip files and zipped text on System.IO.Compression, as XDALZipDecorator and the filter
 * expressions of APP_FILTER call them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;

namespace SELRIREN.CRETA.Utils.Zip
{
    public static class NetZip
    {
        /// <summary>Writes a new zip file holding each source file under its file name.</summary>
        public static void FilesToZip(IEnumerable<string> sourceFiles, string zipFile)
        {
            using (var archive = ZipFile.Open(zipFile, ZipArchiveMode.Create))
            {
                foreach (var sourceFile in sourceFiles)
                    archive.CreateEntryFromFile(sourceFile, Path.GetFileName(sourceFile));
            }
        }

        public static void FileToZip(string sourceFile, string zipFile)
        {
            FilesToZip(new[] { sourceFile }, zipFile);
        }

        public static void ZipToFolder(string zipFile, string destinationFolder)
        {
            ZipFile.ExtractToDirectory(zipFile, destinationFolder, true);
        }

        /// <summary>Writes the content of the first file in the zip to the destination file.</summary>
        public static void ZipToFile(string zipFile, string destinationFile)
        {
            using (var archive = ZipFile.OpenRead(zipFile))
            {
                var entry = archive.Entries.FirstOrDefault(e => !string.IsNullOrEmpty(e.Name));
                if (entry == null) throw new InvalidDataException("No file in zip '" + zipFile + "'");
                entry.ExtractToFile(destinationFile, true);
            }
        }

        public static bool IsFileReadOnly(string fileName)
        {
            return (File.GetAttributes(fileName) & FileAttributes.ReadOnly) == FileAttributes.ReadOnly;
        }

        /// <summary>Compresses a text to a base64 string.</summary>
        public static string ZipText(string text)
        {
            using (var output = new MemoryStream())
            {
                using (var zip = new GZipStream(output, CompressionLevel.Optimal))
                {
                    var bytes = Encoding.UTF8.GetBytes(text);
                    zip.Write(bytes, 0, bytes.Length);
                }
                return Convert.ToBase64String(output.ToArray());
            }
        }

        /// <summary>Expands a text that ZipText made; null for an empty text.</summary>
        public static string UnzipText(string zippedText)
        {
            if (string.IsNullOrEmpty(zippedText)) return null;
            using (var zip = new GZipStream(new MemoryStream(Convert.FromBase64String(zippedText)), CompressionMode.Decompress))
            using (var reader = new StreamReader(zip, Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
