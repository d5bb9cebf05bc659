/*
 * The program's file access, with the members this library calls.
 */
using System.IO;
using log4net;

namespace SELRIREN.CRETA.IO.BasicIO
{
    public class BaseIO
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof(BaseIO));

        public static BaseIO IO { get; } = new BaseIO();

        /// <summary>Writes the bytes to a file; the caller is named in the log.</summary>
        public void WriteAllBytes(string path, byte[] bytes, string caller)
        {
            Log.Debug(caller + " writes " + bytes.Length + " bytes to '" + path + "'");
            File.WriteAllBytes(path, bytes);
        }
    }
}
