/*
 * Settings of the data layer that its classes read while they run.
 */
using SELRIREN.CRETA.Utils.Enums;

namespace SELRIREN.CRETA.Database.XDAL
{
    public static class XMain
    {
        /// <summary>The kind of data the next log lines are about.</summary>
        public static RecordDataEnum RecordDataEnum { get; set; }

        /// <summary>True to time and trace file operations with stack traces.</summary>
        public static bool TraceFileOperation { get; set; }
    }
}
