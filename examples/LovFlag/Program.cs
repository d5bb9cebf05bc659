// Registers a SQLite file through XConnection, applies the schema and runs APP_LOV_FLAG
// through insert, read, update and the lookups, then through the data adapter and a cached read.
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.IO;
using SELRIREN.CRETA.Database.XDAL;
using SELRIREN.CRETA.Database.XDAL.CretaDataAdapter;
using SELRIREN.CRETA.Database.XDAL.DAL;
using SELRIREN.CRETA.Database.XDAL.DAL.Base;
using SELRIREN.CRETA.Utils.Enums;

var file = Path.Combine(Path.GetTempPath(), "xdal-example.sqlite");
// Starts from an empty file so the schema script below meets no existing tables. File.Delete does
// not throw when the file is absent.
File.Delete(file);
// The argument-less GetConnection calls and the collections below reach the database registered
// here.
XConnection.AddConnection("Data Source=" + file, "SQLite");
using (var connection = XConnection.GetConnection())
{
    connection.Open();
    var command = connection.CreateCommand();
    // The script is read from the program's output directory, so schema.sqlite.sql has to be
    // copied there. The whole script runs as one command.
    command.CommandText = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "schema.sqlite.sql"));
    command.ExecuteNonQuery();
}

var flags = new AppLovFlagBase<AppLovFlagItemBase>();
// AddNew returns the new item's position, and GetItemAt turns it into the item. Positions start at
// 1 because slot 0 holds a placeholder.
var red = flags.GetItemAt(flags.AddNew());
red.Name = "Red";
red.DESCRIPTION = "first flag";
var blue = flags.GetItemAt(flags.AddNew());
blue.Name = "Blue";
Console.WriteLine($"inserted: {flags.SaveAll()}");

var read = new AppLovFlagBase<AppLovFlagItemBase>();
Console.WriteLine($"read: {read.Read()}");
// Runs from 1 to GetCount() inclusive, which skips the placeholder in slot 0.
for (var i = 1; i <= read.GetCount(); i++)
    Console.WriteLine($"  {read.GetItemAt(i).SUID} {read.GetItemAt(i).Name} '{read.GetItemAt(i).DESCRIPTION}'");

// The SUID of the item saved by the first collection keys the same row in the collection read
// back.
var item = read[red.SUID];
item.DESCRIPTION = "changed";
Console.WriteLine($"updated: {item.Save()}");

// A fresh collection reads the single row, so the printed description shows whether the update
// reached the database.
var bySuid = new AppLovFlagBase<AppLovFlagItemBase>().ReadItemBySUID(red.SUID);
Console.WriteLine($"by SUID: {bySuid.Name} '{bySuid.DESCRIPTION}'");
// IndexFindSortedName returns a position, not an item, which is why GetItemAt wraps it.
Console.WriteLine($"by name: {read.GetItemAt(read.IndexFindSortedName("Blue")).SUID}");
Console.WriteLine($"count: {read.GetValue(AppLovFlagBase<AppLovFlagItemBase>.AppLovFlagClassEnum.eSUID_AppLovFlagClass, DataLayerGetValueEnum.ADOLayer_DataValue_Count)}");

var adapter = new CretaDataAdapter<FlagRow>();
// The adapter writes to the table named by FlagRow's Table attribute, using a SUID chosen here.
Console.WriteLine($"adapter insert: {adapter.InsertRecords(new List<FlagRow> { new FlagRow { SUID = "GREEN", NAME = "Green", FLAGS = 2 } })}");
foreach (var row in adapter.ExecuteReader("SELECT * FROM APP_LOV_FLAG ORDER BY NAME"))
    Console.WriteLine($"  adapter read: {row.SUID} {row.NAME} {row.FLAGS}");

var cacheFile = Path.Combine(Path.GetTempPath(), "xdal-example.cache");
const string statement = "SELECT NAME, FLAGS FROM APP_LOV_FLAG ORDER BY NAME";
// The live reader is drained to the end before the cache reader replays the rows. Both readers
// take the same statement, context name and file.
using (var connection = XConnection.GetConnection())
using (var reader = new CretaDbReader(connection, statement, "example", cacheFile))
    while (reader.Read()) { }
using (var cache = new CretaDbCacheReader(statement, "example", cacheFile))
    while (cache.Read())
        Console.WriteLine($"  cache read: {cache.GetString(0)} {cache["FLAGS"]}");

/// <summary>
/// Property names match column names, and Key marks SUID as the primary key.
/// </summary>
[Table("APP_LOV_FLAG")]
public class FlagRow
{
    [Key]
    public string SUID { get; set; }
    public string NAME { get; set; }
    public long FLAGS { get; set; }
}
