/*
 * Opens a FileStream with the caller's mode, access and share settings; the caller owns the stream
 * and must dispose of it.
 */
using System.IO;

namespace SELRIREN.CRETA.IO.BasicIO
{
    public static class CretaIOInterface
    {
        public static Stream CFileStream(string path, FileMode mode, FileAccess access, FileShare share)
        {
            return new FileStream(path, mode, access, share);
        }
    }
}
