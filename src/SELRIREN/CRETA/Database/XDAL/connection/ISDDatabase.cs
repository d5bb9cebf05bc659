/*
 * Static helpers that build SQL text by hand. They render .NET values as SQL literals, with the
 * syntax for dates and string concatenation chosen by the ISDConnectionModeEnum value. They also
 * strip trailing "--" comments, splice a condition into a statement's WHERE clause, and format one
 * trace line per executed statement. Nothing here runs against a database: each method returns a
 * string, bool or Assembly. The only static state is the trace file name and the nested FakeLog
 * instance. Most methods catch their own exceptions and return a "Null"-style literal or an empty
 * string, but DALSQLTrace and ISDMakeWhereStatement rethrow when
 * Handler.XDalHandlerException.ShallXDalThrowException is set.
 */
using System.IO;

namespace SELRIREN.CRETA.Database.XDAL.connection
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using System.Text;
    using SELRIREN.CRETA.Utils.Enums;
    using SELRIREN.CRETA.Utils.CommonUtils;
    using SELRIREN.CRETA.Utils.CommonUtils.Extensions;
    using SELRIREN.CRETA.Utils.CommonUtils.VisualBasic;
    using Microsoft.VisualBasic;

    public static class ISDDatabase
    {
        /// <summary>
        /// Shared by every method in the class for warnings and trace output.
        /// </summary>
        private static readonly FakeLog Log = new FakeLog();

        /// <summary>
        /// Each method has an empty body, so every call through Log returns without recording
        /// anything, including the trace lines DALSQLTrace assembles.
        /// </summary>
        public class FakeLog
        {
            public void DebugFormat(string executenonquerywithreconnect, string getGeneratedQuery)
            {

            }

            public void Info(string toString)
            {

            }

            public void Warn(string exception)
            {

            }

            public void Debug(string usingSftpDoIdentifyCRETAConnectionSetup)
            {

            }

            public void InfoFormat(string environmentCurrentdirectory, string directoryName)
            {

            }

            public void Warn(System.Exception exception)
            {

            }

            public void InfoFormat(string tryToConnect, string connectionUID, string connectionDsn)
            {

            }

        }

        /// <summary>
        /// Acts as the on/off switch for tracing: only whether it is empty is read in this class.
        /// </summary>
        public static string msSQLTraceFileName = string.Empty;

        internal static bool ShouldSQLTrace
        {
            get
            {
                return !string.IsNullOrEmpty(ISDDatabase.msSQLTraceFileName);
            }
        }

        /// <summary>
        /// Builds one tab-separated trace line of table or label, elapsed milliseconds, row count
        /// and the flattened statement, plus cache file name and size when one is given, and hands
        /// it to Log.Info. Returns false when tracing is off or, without rethrow, on failure.
        /// Returns true both after logging and when a connect entry is skipped.
        /// </summary>
        internal static bool DALSQLTrace(string TableName, DateTimeOffset timeStart, string SQLSTATEMENT, int oRecordCount, object cacheFile = null)
        {
            try
            {
                if (!ShouldSQLTrace)
                {
                    return false;
                }

                // Elapsed time is measured from timeStart to now, and "N0" adds the current
                // culture's group separators, e.g. 1234.6 ms becomes "1,235" in an English
                // culture.
                string xTime = DateTimeOffset.Now.Subtract(timeStart).TotalMilliseconds.ToString("N0");

                StringBuilder logEntry = new StringBuilder();
                logEntry.Append("|   sql  |");

                SQLSTATEMENT = SQLSTATEMENT.Trim();
                SQLSTATEMENT = SQLSTATEMENT.ReplaceAll(" ", new string[] { Environment.NewLine, "\r", "\n", "  " });

                // Connect entries get the fixed label "CONNECT.ADO" instead of the table name, and
                // the comparison here ignores case while the "ADO." and "Item." checks below do
                // not.
                if (TableName.Equals("ADO.Connect", StringComparison.OrdinalIgnoreCase))
                {
                    if (XConnection.Connection.IsCrypted) return true;      // skip setting passwords in SQL_trace

                    logEntry.Append("CONNECT.ADO".PadRight(50));
                    logEntry.Append("\t");
                }
                else if (TableName.StartsWith("ADO."))
                {
                    logEntry.Append(TableName.PadRight(50));
                    logEntry.Append("\t");
                } else if (TableName.IndexOf("Item.") == 0)
                {
                    // Report execution for Meta-Func
                    logEntry.Append(TableName.PadRight(50));
                    logEntry.Append("\t");
                }
                else
                {
                    // Only for plain table names is the statement cut with RightOrDefault around "
                    // From ", case-insensitively, before it is logged.
                    SQLSTATEMENT = SQLSTATEMENT.RightOrDefault(" From ", "", true, StringComparison.CurrentCultureIgnoreCase);
                    logEntry.Append(TableName.PadRight(50));
                    logEntry.Append("\t");
                }

                // Each column is padded to a fixed width (50 for the label, 10 for time and count)
                // so that consecutive trace lines line up.
                logEntry.Append(xTime.PadRight(10));
                logEntry.Append("\t");

                logEntry.Append(oRecordCount.ToString().PadRight(10));
                logEntry.Append(" rows\t");

                logEntry.Append(SQLSTATEMENT);

                // cacheFile may be an open FileStream or a path string; any other type, or null,
                // adds no file columns.
                if (cacheFile is FileStream fileStream)
                {
                    logEntry.Append("\t");
                    logEntry.Append(fileStream.Name);
                    logEntry.Append("\t");
                    logEntry.Append(fileStream.Length);
                }

                // A path is reported only if the file exists at trace time, and its size is read
                // fresh from disk through FileInfo.
                if (cacheFile is string fileName && !string.IsNullOrEmpty(fileName) && File.Exists(fileName))
                {
                    logEntry.Append("\t");
                    logEntry.Append(fileName);
                    logEntry.Append("\t");
                    logEntry.Append(new FileInfo(fileName).Length);
                }

                Log.Info(logEntry.ToString());

                return true;
            }
            catch (Exception exc)
            {
                // The exception is logged, and the global handler flag then decides between
                // rethrowing and returning false.
                Log.Warn(exc);
                if (Handler.XDalHandlerException.ShallXDalThrowException) throw;
                return false;
            }
        }

        /// <summary>
        /// Turns a value into a date literal for the given mode. Null, DBNull, unparseable input
        /// and, optionally, the zero date all become the unquoted keyword "Null" through the catch
        /// below.
        /// </summary>
        [Obsolete("Do not use method.")]
        internal static string ISDSQLDate(object vDate, ISDConnectionModeEnum Mode, bool IncludeTime, bool AssumeZeroAsNull)
        {
            string functionReturnValue = string.Empty;
            try
            {
                // Holds the OLE Automation zero date that AssumeZeroAsNull compares against later.
                DateTime xDate = DateTime.FromOADate(0);
                // Null and DBNull are routed to the catch by throwing, which makes them return
                // "Null".
                if (Convert.IsDBNull(vDate))
                {
                    throw new ApplicationException();
                }
                if (object.Equals(vDate, null))
                {
                    throw new ApplicationException();
                }
                double nDouble = 0;
                // The bare keywords now, sysdate and date (any case) become the current-date
                // function of the target: "Now" for DAO, "SysDate" for every other mode.
                if (string.Compare(Convert.ToString(vDate), "now", true) == 0 || string.Compare(Convert.ToString(vDate), "sysdate", true) == 0 || string.Compare(Convert.ToString(vDate), "date", true) == 0)
                {
                    if (Mode == ISDConnectionModeEnum.ISDDAODatabaseConnection)
                    {
                        return "Now";
                    }
                    return "SysDate";
                }
                // Any text containing sysdate or now, such as "sysdate-1", is taken as an
                // expression and passed through unchanged and unquoted.
                if (Convert.ToString(vDate).IndexOf("sysdate", StringComparison.CurrentCultureIgnoreCase) > -1 || Convert.ToString(vDate).IndexOf("now", StringComparison.CurrentCultureIgnoreCase) > -1)
                {
                    return Convert.ToString(vDate);
                }
                else if (Information.IsDate(vDate))
                {
                    vDate = Convert.ToDateTime(vDate);
                }
                else if (double.TryParse(Convert.ToString(vDate), System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.CurrentCulture.NumberFormat, out nDouble))
                {
                    // A number is read as an OLE Automation date, so 0 is the zero date and 1.5 is
                    // one and a half days after it.
                    vDate = DateTime.FromOADate(nDouble);
                }
                else
                {
                    // Anything left that Convert.ToDateTime cannot read throws a FormatException,
                    // which ends in "Null".
                    vDate = Convert.ToDateTime(vDate);
                }
                xDate = Convert.ToDateTime(vDate);
                if (AssumeZeroAsNull)
                {
                    // With AssumeZeroAsNull, only the exact zero date, midnight included, counts
                    // as empty.
                    if (xDate == DateTime.FromOADate(0))
                    {
                        throw new ApplicationException();
                    }
                }
                if (Mode == ISDConnectionModeEnum.ISDDAODatabaseConnection)
                {
                    // The escaped slashes keep "/" literal whatever the culture's date separator,
                    // giving "#MM/dd/yyyy#" or "#MM/dd/yyyy HH:mm:ss#" with a 24-hour time.
                    functionReturnValue = "#" + xDate.ToString("MM\\/dd\\/yyyy");
                    if (IncludeTime)
                    {
                        functionReturnValue = functionReturnValue + " " + xDate.ToString("HH:mm:ss");
                    }
                    functionReturnValue += "#";
                }
                else if (Mode == ISDConnectionModeEnum.System_Data_SqlClient_SqlConnection)
                {

                    // For SqlClient the time part is always dropped, whatever IncludeTime says,
                    // and style 112 matches the yyyyMMdd text.
                    functionReturnValue = "Convert(date, '" + xDate.ToString("yyyyMMdd") + "', 112)";
                }
                else if (Mode == ISDConnectionModeEnum.System_Data_SQLite_SQLiteConnection)
                {

                    // SQLite gets a DATE() call, and IncludeTime is not read in this branch
                    // either.
                    functionReturnValue = "DATE('" + xDate.ToString("yyy-MM-dd") + "')";
                }
                else
                {
                    // Every other mode, Oracle-style, gets to_Date with a day-month-year text and
                    // a matching mask, with the time fields separated by dashes when IncludeTime
                    // is set.
                    if (IncludeTime)
                    {
                        functionReturnValue = xDate.ToString("dd-MM-yyyy-HH-mm-ss");
                        functionReturnValue = "to_Date('" + functionReturnValue + "','DD-MM-YY-HH24-MI-SS')";
                    }
                    else
                    {
                        functionReturnValue = xDate.ToString("dd-MM-yyyy");
                        functionReturnValue = "to_Date('" + functionReturnValue + "','DD-MM-YY')";
                    }
                }
                return functionReturnValue;
            }
            catch (Exception exc)
            {
                Log.Warn(exc);
                // Every failure path, including the deliberate throws above, ends here as the
                // unquoted SQL keyword Null.
                return "Null";
            }
        }

        /// <summary>
        /// Keeps zero dates as real dates by passing AssumeZeroAsNull as false.
        /// </summary>
        [Obsolete("Do not use method.")]
        public static string ISDSQLDate(object vDate, ISDConnectionModeEnum Mode, bool IncludeTime)
        {
            return ISDSQLDate(vDate, Mode, IncludeTime, false);
        }

        /// <summary>
        /// Renders a value as a numeric literal with a "." decimal point. Booleans become -1/0 and
        /// dates become their OLE Automation number. Values that cannot be read become "0" with
        /// AssumeNullAsZero and the keyword "Null" without it. Mode is not read in the body.
        /// </summary>
        [Obsolete("Do not use method.")]
        public static string ISDSQLNum(object vNumber, ISDConnectionModeEnum Mode, bool AssumeNullAsZero)
        {
            string functionReturnValue = string.Empty;
            double iResult = 0;

            try
            {
                if (vNumber is int)
                {
                    functionReturnValue = Convert.ToString(Convert.ToInt32(vNumber));
                }
                else if (vNumber is double)
                {
                    // Convert.ToString uses the current culture, so a German culture produces
                    // "1,5" here, and the final Replace turns that into "1.5".
                    functionReturnValue = Convert.ToString(vNumber).Trim();
                }
                else if (Convert.IsDBNull(vNumber))
                {
                    // DBNull follows the same switch as unreadable input: "0" when
                    // AssumeNullAsZero, otherwise "Null".
                    functionReturnValue = AssumeNullAsZero ? "0" : "Null";
                }
                else if (vNumber is DateTime)
                {
                    functionReturnValue = Convert.ToString(((DateTime)vNumber).ToOADate()).Trim();
                }
                else if (vNumber is bool)
                {
                    // True is written as -1 and false as 0.
                    functionReturnValue = Convert.ToString(Convert.ToBoolean(vNumber) ? -1 : 0).Trim();
                }
                else if (double.TryParse(Convert.ToString(vNumber), System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.CurrentCulture.NumberFormat, out iResult))
                {
                    // NumberStyles.Number accepts thousands separators, a decimal point and a sign
                    // as the current culture defines them, so "1.234,5" in a German culture parses
                    // to 1234.5 and is re-emitted as "1234.5".
                    functionReturnValue = Convert.ToString(iResult).Trim();
                }
                else
                {
                    functionReturnValue = AssumeNullAsZero ? "0" : "Null";
                }
                // Adds a leading zero to fractions written without one, so ".5" becomes "0.5" and
                // "-.5" becomes "-0.5".
                if (functionReturnValue.StartsWith("."))
                {
                    functionReturnValue = "0" + functionReturnValue;
                }
                else if (functionReturnValue.StartsWith("-."))
                {
                    functionReturnValue = "-0." + functionReturnValue.Substring(2);
                }

                // Strings.Replace swaps every comma for a dot, which only touches the decimal
                // separator because the string conversions above add no group separators.
                return Strings.Replace(functionReturnValue, ",", ".");
            }
            catch (Exception exc)
            {
                Log.Warn(exc);
                // Exceptions fall back to the same null-or-zero choice as unreadable input.
                return AssumeNullAsZero ? "0" : "Null";
            }
        }

        [Obsolete("Do not use method.")]
        public static string ISDSQLNum(object vNumber, ISDConnectionModeEnum Mode)
        {
            return ISDSQLNum(vNumber, Mode, false);
        }

        /// <summary>
        /// Uses the DAO mode and returns "Null" for empty input.
        /// </summary>
        [Obsolete("Do not use method.")]
        public static string ISDSQLNum(object vNumber)
        {
            return ISDSQLNum(vNumber, ISDConnectionModeEnum.ISDDAODatabaseConnection, false);
        }

        /// <summary>
        /// Renders a value as a -1/0 truth literal. DBNull returns "NULL", and null or a
        /// non-string, non-numeric object such as a DateTime returns an empty string. An empty
        /// string goes to the catch, which yields "0" or "Null" depending on AssumeEmptyAsFalse.
        /// Mode is not read.
        /// </summary>
        [Obsolete("Do not use method.")]
        public static string ISDSQLBool(object vValue, ISDConnectionModeEnum Mode, bool AssumeEmptyAsFalse)
        {
            string functionReturnValue = string.Empty;
            try
            {
                if (Convert.IsDBNull(vValue))
                {
                    return "NULL";
                }

                if (vValue is bool)
                {
                    // Booleans use -1 for true and 0 for false.
                    return (Convert.ToBoolean(vValue) ? -1 : 0).ToString();
                }

                double nDouble = 0;
                if (double.TryParse(Convert.ToString(vValue), System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.CurrentCulture.NumberFormat, out nDouble))
                {
                    // Numeric input maps non-zero to "-1" and zero to "0" after Convert.ToInt32
                    // rounds it, so the double 0.4 gives "0" and 2.7 gives "-1".
                    functionReturnValue = Convert.ToInt32(vValue) != 0 ? "-1" : "0";
                }
                // The words false, falsch and faux (any case) give "0", overriding the numeric
                // result.
                if ((string.Compare(Convert.ToString(vValue), "false", true) == 0 || string.Compare(Convert.ToString(vValue), "falsch", true) == 0 || string.Compare(Convert.ToString(vValue), "faux", true) == 0))
                {
                    functionReturnValue = "0";
                }
                // Any other non-empty string that is neither numeric nor one of the false words,
                // e.g. "no", counts as true and becomes "-1".
                if (vValue is string && functionReturnValue == "")
                {
                    if (Convert.ToString(vValue) == "")
                    {
                        throw new Exception();
                    }
                    functionReturnValue = "-1";
                }
                return functionReturnValue;
            }
            catch (Exception exc)
            {
                Log.Warn(exc);
                // Empty strings and conversion errors end here, giving "0" when AssumeEmptyAsFalse
                // is set and the keyword "Null" otherwise.
                return AssumeEmptyAsFalse ? "0" : "Null";
            }
        }

        [Obsolete("Do not use method.")]
        public static string ISDSQLBool(object vValue)
        {
            return ISDSQLBool(vValue, ISDConnectionModeEnum.ISDDAODatabaseConnection, false);
        }

        /// <summary>
        /// Turns a value into a quoted SQL string literal. Quotes are doubled, and control
        /// characters are moved out of the literal into CHR()/CHAR() calls joined by the mode's
        /// concatenation operator. Null, DBNull, empty text and the text "null" in any case all
        /// return the keyword "Null". With setDelimiters false the outer quotes are left off, but
        /// the cleanup of empty pieces still runs.
        /// </summary>
        [Obsolete("Do not use method.")]
        public static string ISDSQLString(object vValue, ISDConnectionModeEnum Mode, bool setDelimiters = true)
        {
            string functionReturnValue = string.Empty;
            string delim = string.Empty;
            try
            {
                if (Convert.IsDBNull(vValue))
                {
                    return "Null";
                }
                functionReturnValue = Convert.ToString(vValue);
                if (string.IsNullOrEmpty(functionReturnValue))
                {
                    // Null input also lands here, because Convert.ToString(null) gives an empty
                    // string.
                    return "Null";
                }
                // One trailing NUL character is dropped before any other check, so "null" followed
                // by a NUL still maps to "Null".
                if (functionReturnValue.Substring(Math.Max(functionReturnValue.Length - 1, 0)) == Strings.Chr(0).ToString())
                {
                    functionReturnValue = functionReturnValue.Substring(0, Math.Min(functionReturnValue.Length - 1, functionReturnValue.Length));
                }
                if (string.Compare(functionReturnValue, "null", true) == 0)
                {
                    return "Null";
                }

                // The operator that glues literal pieces together: " & " for DAO, " + " for
                // SqlClient and " || " for every other mode.
                if (Mode == ISDConnectionModeEnum.ISDDAODatabaseConnection)
                {
                    delim = " & ";
                }
                else if (Mode == ISDConnectionModeEnum.System_Data_SqlClient_SqlConnection)
                {
                    delim = " + ";
                }
                else
                {
                    delim = " || ";
                }

                // Quotes are doubled before the control-character pass, so the quotes that pass
                // inserts are never doubled.
                functionReturnValue = functionReturnValue.Substitute("'", "''");
                // Each control character from 0 to 31 closes the literal, calls CHR(n), or CHAR(n)
                // for SqlClient, and reopens it. In DAO mode "A\nB" becomes "A' & CHR(10) & 'B",
                // which is wrapped below as 'A' & CHR(10) & 'B'.
                for (int i = 0; i <= 31; i++)
                {
                    if (functionReturnValue.IndexOf(Strings.Chr(i).ToString()) >= 0)
                    {
                        functionReturnValue = functionReturnValue.Substitute(Strings.Chr(i).ToString(), "'" + delim + (Mode == ISDConnectionModeEnum.System_Data_SqlClient_SqlConnection ? "CHAR(" : "CHR(") + i.ToString() + ")" + delim + "'");
                    }
                }
                // Only in DAO mode is "|" also moved out of the literal, as CHR(124).
                if (functionReturnValue.IndexOf('|') >= 0 && Mode == ISDConnectionModeEnum.ISDDAODatabaseConnection)
                {
                    functionReturnValue = functionReturnValue.Substitute("|", ("'" + delim) + "CHR(124)" + delim + ("'"));
                }
                // The text holds no quote only if nothing was doubled or split out, so it just
                // needs the outer quotes.
                if (!functionReturnValue.Contains('\''))
                {
                    if (setDelimiters) functionReturnValue = "'" + functionReturnValue + "'";
                }
                else
                {
                    // Adjacent special characters leave empty '' pieces between operators, and
                    // this removes them. In DAO mode "\r\n" gives "' & CHR(13) & '' & CHR(10) &
                    // '", which collapses to "' & CHR(13) & CHR(10) & '".
                    functionReturnValue = functionReturnValue.Substitute((delim + "''") + delim, delim);
                    if (setDelimiters) functionReturnValue = "'" + functionReturnValue + "'";

                    // Drops a trailing operator plus empty literal, so "X\t" ends as 'X' & CHR(9)
                    // rather than 'X' & CHR(9) & ''.
                    if (functionReturnValue.Substring(Math.Max(functionReturnValue.Length - (2 + delim.Length), 0)) == (delim + "''"))
                    {
                        functionReturnValue = functionReturnValue.Substring(0, Math.Min(functionReturnValue.Length - delim.Length - 2, functionReturnValue.Length));
                    }
                    // Drops a leading empty literal plus operator, removing delim.Length + 2
                    // characters, so "\tX" becomes CHR(9) & 'X'.
                    if (functionReturnValue.StartsWith("''" + delim))
                    {
                        functionReturnValue = functionReturnValue.Substring(delim.Length + 2);
                    }
                }
                return functionReturnValue;
            }
            catch (Exception exc)
            {
                Log.Warn(exc);
                // Conversion failures are logged and turned into the keyword Null.
                return "Null";
            }
        }

        [Obsolete("Do not use method.")]
        public static string ISDSQLString(object vValue)
        {
            return ISDSQLString(vValue, ISDConnectionModeEnum.ISDDAODatabaseConnection, true);
        }

        /// <summary>
        /// Removes "--" line comments from a SQL text after trimming trailing terminators. Each
        /// line is checked on its own, and only the last "--" on that line is considered. A line
        /// that contains any apostrophe is left as it is, comment included.
        /// </summary>
        public static string ISDSQLStatement(string SQL)
        {
            int iStart = 0;
            int iQuot = 0;
            int iNextQuot = 0;

            // The string-array TrimEnd extension is given ";", "/" and " " to clear statement
            // terminators from the end before the emptiness check.
            SQL = SQL.TrimEnd(";", "/", " ");
            if (string.IsNullOrEmpty(SQL))
            {
                return string.Empty;
            }
            else if (!SQL.Contains("--"))
            {
                // Statements without "--" are returned after only the trailing trim.
                return SQL;
            }
            else
            {
                string[] sqlLines = Strings.Split(SQL, Environment.NewLine, -1, CompareMethod.Text);
                for (int i = 0; i <= sqlLines.GetUpperBound(0); i++)
                {
                    // Positions here are 1-based like the VB-style InStr below: 0 means no "--" on
                    // the line, and 1 means the line starts with it.
                    iStart = sqlLines[i].LastIndexOf("--") + 1;
                    if (iStart == 0)
                    {
                        // Keine -- vorhanden
                    }
                    else if (iStart == 1)
                    {
                        // A line that begins with "--" is blanked, and the blank line is collapsed
                        // after the join.
                        sqlLines[i] = "";
                    }
                    else
                    {
                        // iQuot is the 1-based position of the last apostrophe on the whole line,
                        // and iNextQuot the first one from just after the "--"; both are 0 when
                        // the line has none.
                        iQuot = sqlLines[i].LastIndexOf("'") + 1;
                        iNextQuot = Strings.InStr(iStart + 1, sqlLines[i], "'");
                        if (iQuot < iStart && iNextQuot > iStart && iQuot != 0 && iNextQuot != 0)
                        {
                            // gerade Anführungszeichen vor unserem -- geschlossen, ergo -- gültig
                        }
                        else if (iQuot == 0 && iNextQuot == 0)
                        {
                            // Es wurden keine Anführungszeichen gefunden außerhalb des Kommentars, ergo -- gültig
                            sqlLines[i] = sqlLines[i].Substring(0, Math.Min(iStart - 1, sqlLines[i].Length)).TrimEnd(Array.Empty<char>());
                        }
                        else if (iQuot == 0 && iNextQuot > iStart)
                        {
                            sqlLines[i] = sqlLines[i].Substring(0, Math.Min(iStart - 1, sqlLines[i].Length)).TrimEnd(Array.Empty<char>());
                        }
                        else
                        {
                            // Anführungszeichen vor unserem -- geschlossen, ergo -- kein Kommentar.
                            // Oder nach '-- ein weiteres such'
                        }
                    }
                }

                // The lines are rejoined, outer spaces and line breaks trimmed, and each double
                // line break replaced once. The Replace is a single pass, so a run of three breaks
                // shrinks to two rather than one.
                SQL = string.Join(Environment.NewLine, sqlLines);
                SQL = SQL.Trim(" ", Environment.NewLine, "\r", "\n");
                SQL = SQL.Replace(Environment.NewLine + Environment.NewLine, Environment.NewLine);

                return SQL;
            }
        }

        /// <summary>
        /// Adds Condition to SQLSTATEMENT's WHERE clause, joined by ConnectBy ("AND" or "OR"), or
        /// creates a WHERE clause. Any ORDER BY or GROUP BY tail is split off first and appended
        /// again at the end. With RemoveCurrentWhere the existing WHERE is dropped first. Returns
        /// "" on error unless the global flag rethrows.
        /// </summary>
        internal static string ISDMakeWhereStatement(string SQLSTATEMENT, string Condition, object ConnectBy, bool RemoveCurrentWhere)
        {
            string ExitISDMakeWhereStatement = string.Empty;
            try
            {
                int iCountWhere = 0;
                int iPlaceWhere = 0;
                string oldWhere = string.Empty;
                string orderBy = string.Empty;
                string groupBy = string.Empty;
                string sqlRest = string.Empty;

                // Parameter pürfen
                if (SQLSTATEMENT == "")
                {
                    // An empty statement goes straight to the catch, while null fails at ToUpper
                    // below and also ends there.
                    throw new Exception("SynMoveTableToSchema.MakeWhereStatement, Parameter SQLStatement is empty!");
                }

                // AND/OR am Anfang -> entfernen
                Condition = Condition.TrimStart();
                // A leading AND and then a leading OR are cut off Condition, so callers can pass
                // "AND X=1" and ConnectBy alone decides the joiner.
                if (Condition.StartsWith("AND", StringComparison.InvariantCultureIgnoreCase))
                {
                    Condition = Condition.Substring("AND".Length);
                }

                if (Condition.StartsWith("OR", StringComparison.InvariantCultureIgnoreCase))
                {
                    Condition = Condition.Substring("OR".Length);
                }

                Condition = Condition.Trim();

                // Counts every "WHERE" substring in any case, including ones inside subqueries or
                // names. Only a count of exactly one extends an existing clause, and any other
                // count takes the append path at the end. The statement keeps its casing, literals
                // included.
                iCountWhere = SQLSTATEMENT.ToUpper().Split(new string[] { "WHERE" }, StringSplitOptions.None).Length - 1;

                int iPlacePos = SQLSTATEMENT.IndexOf("ORDER BY", StringComparison.CurrentCultureIgnoreCase);
                int iGroupByPos = SQLSTATEMENT.IndexOf("GROUP BY", StringComparison.CurrentCultureIgnoreCase);
                // The earlier of ORDER BY and GROUP BY starts the split-off tail, so at most one
                // of orderBy and groupBy is non-empty.
                if (iPlacePos != -1 && (iGroupByPos == -1 || iGroupByPos > iPlacePos))
                {
                    sqlRest = SQLSTATEMENT.Substring(0, Math.Min(iPlacePos, SQLSTATEMENT.Length)).Trim();
                    orderBy = SQLSTATEMENT.Substring(iPlacePos).Trim();

                    // A terminating semicolon is dropped from the split-off tail so it does not
                    // end up in the middle of the result.
                    if (orderBy.Substring(Math.Max(orderBy.Length - 1, 0)) == ";")
                    {
                        orderBy = orderBy.Substring(0, Math.Min(orderBy.Length - 1, orderBy.Length));
                    }

                    SQLSTATEMENT = sqlRest;
                }
                else if (iGroupByPos != -1)
                {
                    sqlRest = SQLSTATEMENT.Substring(0, Math.Min(iGroupByPos, SQLSTATEMENT.Length)).Trim();
                    groupBy = SQLSTATEMENT.Substring(iGroupByPos).Trim();

                    if (groupBy.Substring(Math.Max(groupBy.Length - 1, 0)) == ";")
                    {
                        groupBy = groupBy.Substring(0, Math.Min(groupBy.Length - 1, groupBy.Length));
                    }

                    SQLSTATEMENT = sqlRest;
                }
                // Where schon vorhanden ?
                iPlaceWhere = SQLSTATEMENT.IndexOf("WHERE ", StringComparison.CurrentCultureIgnoreCase);
                // Everything from "WHERE " onward is cut off and the count reset to 0, so the last
                // branch builds a fresh WHERE from Condition alone.
                if (RemoveCurrentWhere == true)
                {
                    if (iPlaceWhere != -1)
                    {
                        SQLSTATEMENT = SQLSTATEMENT.Substring(0, Math.Min(iPlaceWhere, SQLSTATEMENT.Length)).Trim();
                        iCountWhere = 0;
                    }
                }

                // ConnectBy is checked only on this path, so an invalid value is accepted whenever
                // no existing WHERE is extended.
                if (iCountWhere == 1 && Condition != "")
                {
                    // Where vorhanden und Bedingung nicht leer
                    // ... dann Where erweitern
                    if (ConnectBy.ToString().ToUpper() != "AND" && ConnectBy.ToString().ToUpper() != "OR")
                    {
                        // A ConnectBy other than AND/OR in any case, or a null one, ends in the
                        // catch.
                        throw new Exception("SynMoveTableToSchema.MakeWhereStatement, Parameter 'ConnectBy' is not correct!");
                    }
                    iPlaceWhere = SQLSTATEMENT.IndexOf("WHERE ", StringComparison.CurrentCultureIgnoreCase);
                    if (iPlaceWhere != -1)
                    {
                        sqlRest = SQLSTATEMENT.Substring(0, Math.Min(iPlaceWhere, SQLSTATEMENT.Length)).Trim();
                        oldWhere = SQLSTATEMENT.Substring(iPlaceWhere).Trim();

                        if (oldWhere.Substring(Math.Max(oldWhere.Length - 1, 0)) == ";")
                        {
                            oldWhere = oldWhere.Substring(0, Math.Min(oldWhere.Length - 1, oldWhere.Length));
                        }

                        SQLSTATEMENT = sqlRest;
                    }

                    // Both sides are parenthesised when the old clause has " AND " or the new one
                    // has " OR ". With OR, "SELECT * FROM T WHERE A=1 AND B=2 ORDER BY C" plus
                    // "X=3" gives "SELECT * FROM T WHERE (A=1 AND B=2) OR (X=3) ORDER BY C".
                    if (oldWhere.IndexOf(" AND ", StringComparison.CurrentCultureIgnoreCase) > -1 || Condition.IndexOf(" OR ", StringComparison.CurrentCultureIgnoreCase) > -1)
                    {
                        // sicherheitshalber auch die klammern setzen
                        ExitISDMakeWhereStatement = SQLSTATEMENT + " " + oldWhere.Replace("WHERE ", "WHERE (", StringComparison.OrdinalIgnoreCase) + ") " + Convert.ToString(ConnectBy).Trim() + " (" + Condition + ")";
                        if (orderBy != "")
                        {
                            ExitISDMakeWhereStatement = ExitISDMakeWhereStatement + " " + orderBy;
                        }

                        if (groupBy != "")
                        {
                            ExitISDMakeWhereStatement = ExitISDMakeWhereStatement + " " + groupBy;
                        }
                    }
                    else
                    {
                        // Without those words only the new condition is wrapped, e.g. "... WHERE
                        // A=1 AND (X=3)".
                        ExitISDMakeWhereStatement = SQLSTATEMENT.Trim() + " " + oldWhere + " " + Convert.ToString(ConnectBy).Trim() + " (" + Condition + ")";
                        if (orderBy != "")
                        {
                            ExitISDMakeWhereStatement = ExitISDMakeWhereStatement + " " + orderBy;
                        }

                        if (groupBy != "")
                        {
                            ExitISDMakeWhereStatement = ExitISDMakeWhereStatement + " " + groupBy;
                        }
                    }
                }
                else if (iCountWhere == 1 && Condition == "")
                {
                    // Where vorhanden und Bedingung leer
                    if (SQLSTATEMENT.Substring(Math.Max(SQLSTATEMENT.Length - 1, 0)) == ";")
                    {
                        SQLSTATEMENT = SQLSTATEMENT.Substring(0, Math.Min(SQLSTATEMENT.Length - 1, SQLSTATEMENT.Length));
                    }

                    // With nothing to add, the statement is returned with its tail restored.
                    ExitISDMakeWhereStatement = SQLSTATEMENT;

                    if (orderBy != "")
                    {
                        ExitISDMakeWhereStatement = ExitISDMakeWhereStatement + " " + orderBy;
                    }

                    if (groupBy != "")
                    {
                        ExitISDMakeWhereStatement = ExitISDMakeWhereStatement + " " + groupBy;
                    }
                }
                else
                {
                    // Handles no WHERE, a removed WHERE, or several WHEREs: a trailing semicolon
                    // is dropped, and a WHERE is appended only if Condition is non-empty.
                    if (SQLSTATEMENT.Substring(Math.Max(SQLSTATEMENT.Length - 1, 0)) == ";")
                    {
                        SQLSTATEMENT = SQLSTATEMENT.Substring(0, Math.Min(SQLSTATEMENT.Length - 1, SQLSTATEMENT.Length));
                    }
                    if (Condition == "")
                    {
                        ExitISDMakeWhereStatement = SQLSTATEMENT;
                    }
                    else
                    {
                        // For example "SELECT * FROM T" with "X=3" becomes "SELECT * FROM T WHERE
                        // (X=3)".
                        ExitISDMakeWhereStatement = SQLSTATEMENT + " WHERE (" + Condition.Trim() + ")";
                    }

                    if (orderBy != "")
                    {
                        ExitISDMakeWhereStatement = ExitISDMakeWhereStatement + " " + orderBy;
                    }

                    if (groupBy != "")
                    {
                        ExitISDMakeWhereStatement = ExitISDMakeWhereStatement + " " + groupBy;
                    }
                }

                return ExitISDMakeWhereStatement;
            }
            catch (Exception exc)
            {
                // Every error, including the parameter checks above, is logged, and the global
                // flag then decides between rethrowing and returning an empty string.
                Log.Warn(exc);
                // return value just for debug purposes - has no value in exception case

                if (Handler.XDalHandlerException.ShallXDalThrowException) throw;

                return "";
            }
        }

        /// <summary>
        /// Keeps any existing WHERE clause and extends it.
        /// </summary>
        internal static string ISDMakeWhereStatement(string SQLSTATEMENT, string Condition, object ConnectBy)
        {
            return ISDMakeWhereStatement(SQLSTATEMENT, Condition, ConnectBy, false);
        }

        /// <summary>
        /// Returns the first assembly in the current AppDomain whose full name contains
        /// assemblyName, or null when none does. The full name includes version, culture and public
        /// key token, so those parts can match too. A null assemblyName throws from
        /// string.Contains.
        /// </summary>
        public static Assembly ISDGetUsedDLLforNameAssembly(string assemblyName)
        {
            // This first test is case-sensitive, so a name that matches only when case is ignored
            // returns null.
            if (AppDomain.CurrentDomain.GetAssemblies().Any(item => item.FullName.Contains(assemblyName)))
            {
                // The second pass ignores case and may therefore collect more assemblies than the
                // first test found.
                var loadedAssemblys = AppDomain.CurrentDomain.GetAssemblies().Where(item => item.FullName.ToUpper().Contains(assemblyName.ToUpper()));
                var assemblyList = loadedAssemblys as IList<Assembly> ?? loadedAssemblys.ToList();
                if (assemblyList.Count() == 1)
                {
                    return assemblyList[0];
                }
                // Whether one or several match, the first in GetAssemblies order is returned.
                return assemblyList[0];
            }

            return null;
        }
    }
}
