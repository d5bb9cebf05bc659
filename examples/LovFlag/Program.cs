// Registers a SQLite file through XConnection, applies the schema and runs APP_LOV_FLAG
// through insert, read, update and the lookups.
using System;
using System.IO;
using SELRIREN.CRETA.Database.XDAL;
using SELRIREN.CRETA.Database.XDAL.DAL;
using SELRIREN.CRETA.Utils.Enums;

var file = Path.Combine(Path.GetTempPath(), "xdal-example.sqlite");
File.Delete(file);
XConnection.AddConnection("Data Source=" + file, "SQLite");
using (var connection = XConnection.GetConnection())
{
    connection.Open();
    var command = connection.CreateCommand();
    command.CommandText = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "schema.sqlite.sql"));
    command.ExecuteNonQuery();
}

var flags = new AppLovFlagBase<AppLovFlagItemBase>();
var red = flags.GetItemAt(flags.AddNew());
red.Name = "Red";
red.DESCRIPTION = "first flag";
var blue = flags.GetItemAt(flags.AddNew());
blue.Name = "Blue";
Console.WriteLine($"inserted: {flags.SaveAll()}");

var read = new AppLovFlagBase<AppLovFlagItemBase>();
Console.WriteLine($"read: {read.Read()}");
for (var i = 1; i <= read.GetCount(); i++)
    Console.WriteLine($"  {read.GetItemAt(i).SUID} {read.GetItemAt(i).Name} '{read.GetItemAt(i).DESCRIPTION}'");

var item = read[red.SUID];
item.DESCRIPTION = "changed";
Console.WriteLine($"updated: {item.Save()}");

var bySuid = new AppLovFlagBase<AppLovFlagItemBase>().ReadItemBySUID(red.SUID);
Console.WriteLine($"by SUID: {bySuid.Name} '{bySuid.DESCRIPTION}'");
Console.WriteLine($"by name: {read.GetItemAt(read.IndexFindSortedName("Blue")).SUID}");
Console.WriteLine($"count: {read.GetValue(AppLovFlagBase<AppLovFlagItemBase>.AppLovFlagClassEnum.eSUID_AppLovFlagClass, DataLayerGetValueEnum.ADOLayer_DataValue_Count)}");
