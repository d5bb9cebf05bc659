-- The tables of the library, for SQLite, from each table's column lists.
CREATE TABLE IF NOT EXISTS APP_LOV_FLAG (
    DATATAG TEXT,
    DESCRIPTION TEXT,
    FLAGS INTEGER,
    ISDELETED INTEGER,
    NAME TEXT,
    SUID TEXT PRIMARY KEY,
    CREATECODE TEXT,
    CREATEDATE REAL,
    CREATESERVER TEXT,
    USERCODE TEXT,
    USERDATE REAL,
    USERSERVER TEXT
);
CREATE TABLE IF NOT EXISTS APP_FILTER (
    SUID TEXT PRIMARY KEY,
    ProjectSUID TEXT,
    Name TEXT,
    Description TEXT,
    Expression1 TEXT,
    Expression2 TEXT,
    Expression3 TEXT,
    Expression4 TEXT,
    IsActive INTEGER,
    ISDELETED INTEGER,
    IsPublic INTEGER,
    OwnerSUID TEXT,
    TargetUser TEXT,
    VisibleType INTEGER,
    NodePicture INTEGER,
    USERCODE TEXT,
    USERDATE REAL,
    UserServer TEXT,
    CREATECODE TEXT,
    CREATEDATE REAL,
    CREATESERVER TEXT
);
