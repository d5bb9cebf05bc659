using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using SELRIREN.CRETA.Utils.Enums;
using SELRIREN.CRETA.Utils.Zip;
using log4net;

namespace SELRIREN.CRETA.Database.XDAL.zip
{
    public static class XDALZipDecorator
    {
        /// <summary>
        /// The file extension of encrypted database files.
        /// </summary>
        public const string SUPPLIER_ACCESS_FILE_EXTENSION = ".cedb";

        /// <summary>
        /// The file filter that we want to use in open and save file dialogs
        /// </summary>
        public const string SUPPLIER_ACCESS_FILE_FILTER = "CRETA Encrypted Database Files (*.cedb)|*.cedb";

        private static readonly ILog Log = LogManager.GetLogger(typeof(XDALZipDecorator));

        /// ****************************************************************
        /// <summary>
        /// Compacts a MDB file in-place, i.e. the MDB filename keeps unchanged!
        /// </summary>
        /// <param name="connectionString">The valid connection string to the mdb file that to be compacted</param>
        /// <returns>Returns true if all conditions are OK.</returns>
        public static bool CompactMdb(string connectionString)
        {
            string errorMessage = string.Empty;
            object engine = null;
            string mdbFileName = string.Empty;

            try
            {
                // extract MDB filename only for debugging purposes and validity check
                if (string.IsNullOrEmpty(connectionString))
                {
                    errorMessage = "Wrong connectionString";
                    throw new ArgumentException("Wrong connection string");
                }

                string[] connPart = connectionString.Split(';');
                foreach (var cp in connPart)
                {
                    if (!cp.StartsWith("Data Source="))
                        continue;
                    mdbFileName = cp.Substring("Data Source=".Length);
                    break;
                }

                XMain.RecordDataEnum = RecordDataEnum.DataHandling;
                Log.Debug("CompactMDB START! FN='" + mdbFileName + "'");

                DateTimeOffset tStart = DateTimeOffset.Now;

                string tempFileName = Path.Combine(Path.GetDirectoryName(mdbFileName), " ").Trim();
                tempFileName = tempFileName + "~" + Path.GetFileNameWithoutExtension(mdbFileName);
                tempFileName = tempFileName + "_" + DateTime.Now.ToString("ddMMyyyy_HHmmss");
                // ms may differ at extremly fast computers!
                tempFileName = tempFileName + "_" + new Random(DateTime.Now.Millisecond).Next(1000, 9000) + ".mdb";

                var fiMdb = new FileInfo(mdbFileName);
                long sizeMdb = fiMdb.Length;

                XMain.RecordDataEnum = RecordDataEnum.DataHandling;
                Log.Debug("CompactMDB MDBFile.Size=" + sizeMdb.ToString("#,##0"));
                if (sizeMdb <= 0)
                {
                    errorMessage = "MDB-File not found! (FN='" + mdbFileName + "')";
                    throw new ApplicationException("fileName could not be found");
                }

                if (NetZip.IsFileReadOnly(mdbFileName))
                {
                    errorMessage = "MDB-File is Read Only! (FN='" + mdbFileName + "')";
                    throw new ApplicationException("fileName is readOnly");
                }

                if (File.Exists(tempFileName))
                {
                    errorMessage = "Temp-File already exists! (TempFN='" + tempFileName + "')";
                    throw new ApplicationException("Temporary file already exists");
                }

                // the compacted mdb must be copied with different filename
                string connectionStringCompact = string.Empty;
                foreach (var cp in connPart)
                {
                    if (cp.StartsWith("Data Source="))
                        connectionStringCompact = connectionStringCompact + "Data Source=" + tempFileName + ";";
                    else
                        connectionStringCompact = connectionStringCompact + cp + ";";
                }

                engine = Activator.CreateInstance(Type.GetTypeFromProgID("JRO.JetEngine"));
                object[] engineParams = new object[] { connectionString, connectionStringCompact };
                engine.GetType().InvokeMember("CompactDatabase", BindingFlags.InvokeMethod, null, engine,
                                              engineParams);

                var fiTemp = new FileInfo(tempFileName);
                long sizeTemp = fiTemp.Length;

                if (sizeTemp <= 0)
                {
                    errorMessage = "Temp File has not been created! (compact failed, SizeTemp=" + sizeTemp + ")";
                    throw new ApplicationException("Temp file has not been created");
                }

                // cannot overwrite existing file, thus it must be deleted first
                if (!fileDeleteSafe(mdbFileName))
                {
                    errorMessage = "MDB File cannot be deleted! (it might be read only)";
                    throw new ApplicationException("filename:='" + mdbFileName + "' could not be deleted");
                }

                File.Move(tempFileName, mdbFileName);
                if (!File.Exists(mdbFileName))
                {
                    errorMessage = "Rename of Temp File has failed! (check permissions)";
                    throw new ApplicationException("Rename of temp file has failed");
                }

                XMain.RecordDataEnum = RecordDataEnum.DataHandling;
                Log.Debug(
                    string.Format("CompactMDB READY! Size(Compacted)={0:#,##0}, Duration={1:N0}ms", sizeTemp,
                                  DateTimeOffset.Now.Subtract(tStart).TotalMilliseconds));

                return true;
            }
            catch (Exception ex)
            {
                if (errorMessage.IndexOf(mdbFileName, StringComparison.Ordinal) == -1)
                {
                    errorMessage = errorMessage + Environment.NewLine + "MDB='" + mdbFileName + "'";
                }
                Log.Warn(errorMessage, ex);
                return false;
            }
            finally
            {
                // release COM for heavy system load environment
                if (engine != null) Marshal.ReleaseComObject(engine);
            }
        }

        /// ****************************************************************
        /// <summary>
        /// Creates a zip file containing the content of a specified files.
        /// </summary>
        /// <param name="sourceFiles">An exisiting file.</param>
        /// <param name="zipFile">A name of an exisiting zip file.</param>
        /// <returns>Returns true if all conditions are OK.</returns>
        public static bool FilesToZip(IEnumerable<string> sourceFiles, string zipFile)
        {
            string errorMessage = string.Empty;

            try
            {
                XMain.RecordDataEnum = RecordDataEnum.DataHandling;
                Log.Debug("FilesToZip START!");

                XMain.RecordDataEnum = RecordDataEnum.DataHandling;
                Log.Debug("FilesToZip SourceFile='" + sourceFiles + "' -> ZipFile='" + zipFile + "'");

                NetZip.FilesToZip(sourceFiles, zipFile);

                if (!File.Exists(zipFile))
                {
                    XMain.RecordDataEnum = RecordDataEnum.DataHandling;
                    Log.Debug("FileToZip ERROR! ZIP-File not found");
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                errorMessage = errorMessage + " * SourceFile='" + sourceFiles + "', Size=*" + Environment.NewLine;
                Log.Error(errorMessage, ex);
                return false;
            }
        }

        /// ****************************************************************
        /// <summary>
        /// Creates a zip file containing the content of a specified file.
        /// </summary>
        /// <param name="sourceFile">An exisiting file.</param>
        /// <param name="zipFile">A name of an exisiting zip file.</param>
        /// <returns>Returns true if all conditions are OK.</returns>
        public static bool FileToZip(string sourceFile, string zipFile)
        {
            try
            {
                XMain.RecordDataEnum = RecordDataEnum.DataHandling;
                Log.Debug("File2Zip START!");

                XMain.RecordDataEnum = RecordDataEnum.DataHandling;
                Log.Debug("File2Zip SourceFile='" + sourceFile + "' -> ZipFile='" + zipFile + "'");

                NetZip.FileToZip(sourceFile, zipFile);

                if (!File.Exists(zipFile))
                {
                    XMain.RecordDataEnum = RecordDataEnum.DataHandling;
                    Log.Debug("FileToZip ERROR! ZIP-File not found zip file = " + zipFile + "'");
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                var applicationException = ex as ApplicationException;
                if (applicationException != null)
                {
                    Log.Error(applicationException);
                }
                else
                {
                    Log.Warn(ex);
                }

                return false;
            }
        }

        /// ****************************************************************
        /// <summary>
        /// Extracts all files contained in a zip file into the specified folder.
        /// </summary>
        /// <param name="zipFile">An exisiting zip file.</param>
        /// <param name="destinationFolder">A location where to extract the file.</param>
        /// <returns>Returns true if all conditions are OK.</returns>
        public static bool ZipToFolder(string zipFile, string destinationFolder)
        {
            try
            {
                XMain.RecordDataEnum = RecordDataEnum.DataHandling;
                Log.Debug("ZipToFolder START!");

                XMain.RecordDataEnum = RecordDataEnum.DataHandling;
                Log.Debug("ZipToFolder ZipFile='" + zipFile + "' -> DestFolder='" + destinationFolder + "'");

                if (string.IsNullOrEmpty(zipFile) || !File.Exists(zipFile)) throw new FileNotFoundException(zipFile);

                if (!Directory.Exists(destinationFolder))
                {
                    Directory.CreateDirectory(destinationFolder);
                    if (!Directory.Exists(destinationFolder)) throw new DirectoryNotFoundException(destinationFolder);
                }

                NetZip.ZipToFolder(zipFile, destinationFolder);
                XMain.RecordDataEnum = RecordDataEnum.DataHandling;
                Log.Debug("ZipToFolder FINISHED!");
                return true;
            }
            catch (Exception ex)
            {
                string errorMessage = " * ZipFile.Name='" + zipFile + "'" + Environment.NewLine;
                errorMessage = errorMessage + " * DestFolder='" + destinationFolder + "'";
                if (!(ex is ApplicationException))
                {
                    Log.Error(errorMessage, ex);
                }
                else
                {
                    Log.Warn(errorMessage, ex);
                }
                return false;
            }
        }

        /// ****************************************************************
        /// <summary>
        /// Extracts the content of a single file from a zip file to a designated location.
        /// </summary>
        /// <param name="zipFile">A zip file.</param>
        /// <param name="destinationFile">A file where to extract the content.</param>
        /// <returns>Returns true if all conditions are OK.</returns>
        public static bool ZipToFile(string zipFile, string destinationFile)
        {
            try
            {
                XMain.RecordDataEnum = RecordDataEnum.DataHandling;
                Log.Debug("ZipToFile START!");
                NetZip.ZipToFile(zipFile, destinationFile);
                XMain.RecordDataEnum = RecordDataEnum.DataHandling;
                Log.Debug("ZipToFile ENDS!");
                return true;
            }
            catch (Exception ex)
            {
                Log.Error("Error at unzipping specific file.", ex);
                return false;
            }
        }

        /// <summary>
        /// Deletes a file, return success state. 
        /// </summary>
        private static bool fileDeleteSafe(string filePath)
        {
            try
            {
                File.Delete(filePath);
                return true;
            }
            catch
            {
                return false;
            }
        }
        
    }
}
