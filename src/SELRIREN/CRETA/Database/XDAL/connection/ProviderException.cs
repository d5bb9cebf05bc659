/*
 * Wraps a caught exception into a number, a source and a description for error reporting. The
 * constructor picks fields by exception type and expands Oracle, SQL Server and OLE DB errors into
 * one line per provider error. ToString joins these fields with a call trace. The raw description
 * stays in a private field and passes through XConnection.RemovePasswordSub on each read of
 * Description.
 */
using System;
using System.Data.Common;
using System.Data.OleDb;
using System.Linq;

using Oracle.ManagedDataAccess.Client;

using SELRIREN.CRETA.Database.XDAL.common;

namespace SELRIREN.CRETA.Database.XDAL.connection
{
    public class ProviderException
    {
        private static readonly log4net.ILog Log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        private readonly string _description;

        public int Number { get; private set; }

        public string Source { get; private set; }

        public string Description => XConnection.RemovePasswordSub(_description);

        public Exception Exception { get; private set; }


        /// <summary>
        /// A null exception leaves Number 0, Source and the description empty, and Exception null.
        /// </summary>
        public ProviderException( Exception exception )
        {
          // set default values

          Source      = string.Empty;
          _description = string.Empty;

            if ( exception == null )
                return;

            Exception = exception;

            switch ( exception )
            {
                // The three provider types derive from DbException, so their cases come before the
                // DbException case to keep their per-error detail.
                case OracleException oraEx:
                    Number = oraEx.Number;
                    Source = oraEx.Source;

            
                    // Each OracleError becomes one line joined by the platform newline. A null or
                    // empty collection falls back to the exception message.
                    if ( oraEx.Errors != null && oraEx.Errors.Count > 0 )
                    {
                        _description = string.Join( Environment.NewLine, oraEx.Errors.Cast<OracleError>().Select( p => $"ORA-Number: {p.Number}, ORA-Message: {p.Message}" ) );
                    }
                    else
                    {
                        _description = oraEx.Message;
                    }
                    break;

                case System.Data.SqlClient.SqlException sqlEx:
                    Number = sqlEx.Number;
                    Source = sqlEx.Source;
                    if ( sqlEx.Errors.Count > 0 )
                    {
                        _description = string.Join( Environment.NewLine, sqlEx.Errors.Cast<System.Data.SqlClient.SqlError>().Select( p => $"SQL-Number: {p.Number}, SQL-Message: {p.Message}" ) );
                    }
                    else
                    {
                        _description = sqlEx.Message;
                    }
                    break;

                case OleDbException oleDbEx:
                    // ErrorCode is the HRESULT rather than a native error. Native errors appear
                    // per error in the description instead.
                    Number = oleDbEx.ErrorCode;
                    Source = oleDbEx.Source;
                    if ( oleDbEx.Errors.Count > 0 )
                    {
                        _description = string.Join( Environment.NewLine, oleDbEx.Errors.Cast<OleDbError>().Select( p => $"OLE-NativError: {p.NativeError}, SQL-State: {p.SQLState}, OLE-Message: {p.Message}" ) );
                    }
                    else
                    {
                        _description = oleDbEx.Message;
                    }
                    break;

                // Any other provider exception, such as one from System.Data.SQLite, gets only its
                // error code and message.
                case DbException dbEx:
                    Number = dbEx.ErrorCode;
                    Source = dbEx.Source;
                    _description = dbEx.Message;
                    break;

                case InvalidOperationException invalidOpExc:
                    // Negative markers set these apart: -1 for InvalidOperationException and -2
                    // for the default case.
                    Number = -1;
                    Source = invalidOpExc.Source;
                    // A null HelpLink interpolates as empty text, and only one level of inner
                    // exception message is appended.
                    _description = $"{invalidOpExc.Message}({invalidOpExc.GetType().Name}){Environment.NewLine}{invalidOpExc.HelpLink} ";
                    if ( invalidOpExc.InnerException != null )
                        _description += Environment.NewLine + Environment.NewLine + invalidOpExc.InnerException.Message;
                    break;

                default:
                    Number = -2;
                    Source = exception.Source;
                    _description = $@"{exception.Message}({exception.GetType().Name}){Environment.NewLine}{exception.HelpLink} ";
                    if ( exception.InnerException != null )
                        _description += Environment.NewLine + Environment.NewLine + exception.InnerException.Message;

                    // Logged for every exception type not matched above, and the object is still
                    // built.
                    Log.Warn("Not supported exception type");
                    break;
            }
        }
        public override string ToString()
        {
            // The call context is computed when ToString runs, not at construction, so it reflects
            // the caller of ToString. XMain.TraceFileOperation selects Diagnostics.GetStackTrace
            // over GetCallerContextName(10).
            string callContext = XMain.TraceFileOperation ? Diagnostics.GetStackTrace() : Diagnostics.GetCallerContextName(10);

            return $@"Number: {Number}, Source: {Source}, Description: {Description} {Environment.NewLine}{Environment.NewLine}FunctionTrace: {callContext}";
        }
    }
}
