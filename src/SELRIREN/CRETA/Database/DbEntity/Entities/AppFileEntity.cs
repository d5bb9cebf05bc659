/*
 * One APP_FILE row. Each setter marks an unchanged row Modified.
 */
using SELRIREN.CRETA.Database.DbEntity.BaseClasses;
using SELRIREN.CRETA.Database.DbEntity.Enums;
using SELRIREN.CRETA.Database.DbEntity.Interfaces;

namespace SELRIREN.CRETA.Database.DbEntity.Entities
{
    /// <summary>
    /// Holds only a file's metadata, namely its size, CRC, date, zipped flag, type SUID and
    /// project; no file content is kept in this class.
    /// </summary>
    public class AppFileEntity : AuditEntityBase, IAppFileItem
    {
        private string _description = string.Empty;
        private int _filecrc;
        private double _filedate;
        private int _filesize;
        private string _filetypesuid = string.Empty;
        private int _flags;
        private bool _isdeleted;
        private bool _iszipped;
        private string _name = string.Empty;
        private string _projectsuid = string.Empty;

        /// <summary>
        /// Setters store values unchecked and then call SetModified, even when the value is
        /// unchanged; a null string is kept as null.
        /// </summary>
        public string DESCRIPTION { get => _description; set { _description = value; SetModified(); } }
        public int FILECRC { get => _filecrc; set { _filecrc = value; SetModified(); } }
        /// <summary>
        /// FILEDATE is a raw double that starts at 0, with no date conversion here.
        /// </summary>
        public double FILEDATE { get => _filedate; set { _filedate = value; SetModified(); } }
        /// <summary>
        /// FileSize and FILECRC are 32-bit ints, so each spans -2,147,483,648 to 2,147,483,647.
        /// </summary>
        public int FileSize { get => _filesize; set { _filesize = value; SetModified(); } }
        /// <summary>
        /// Setting FileTypeSUID leaves FileTypeID unchanged, because FileTypeID always returns
        /// eNotDefined; code that needs the type has to read FileTypeSUID.
        /// </summary>
        public string FileTypeSUID { get => _filetypesuid; set { _filetypesuid = value; SetModified(); } }
        public int FLAGSInt { get => _flags; set { _flags = value; SetModified(); } }
        public bool ISDELETED { get => _isdeleted; set { _isdeleted = value; SetModified(); } }
        public bool ISZIPPED { get => _iszipped; set { _iszipped = value; SetModified(); } }
        public string Name { get => _name; set { _name = value; SetModified(); } }
        public string PROJECTSUID { get => _projectsuid; set { _projectsuid = value; SetModified(); } }

        /// <summary>
        /// Not a column: the file type is stored as FileTypeSUID.
        /// </summary>
        public AppFileTypeIdEnum FileTypeID => AppFileTypeIdEnum.eNotDefined;
    }
}
