// Registers a SQLite file through XConnection, applies the schema and shows one table of each
// family: APP_EMPLOYEE, APP_NODE with APP_NODEREL, APP_EMPPERMISSION (composite key lookup through
// MAppClasses), APP_FILTER, APP_EMPFEATURE and APP_SNAPSHOTCONTENT.
using System;
using System.IO;
using SELRIREN.CRETA.Database.XDAL;
using SELRIREN.CRETA.Database.XDAL.DAL;
using SELRIREN.CRETA.Utils.Enums;
using SELRIREN.TELRELIX.Database.XDAL.DAL;

var file = Path.Combine(Path.GetTempPath(), "xdal-tables-example.sqlite");
File.Delete(file);
XConnection.AddConnection("Data Source=" + file, "SQLite");
using (var connection = XConnection.GetConnection())
{
    connection.Open();
    var command = connection.CreateCommand();
    command.CommandText = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "schema.sqlite.sql"));
    command.ExecuteNonQuery();
}

// Employees follow the same pattern: add items, SaveAll, then read everything into a fresh
// collection.
var employees = new AppEmployeeBase<AppEmployeeItemBase>();
var ann = employees.GetItemAt(employees.AddNew());
ann.Name = "Ann";
ann.EMAIL = "ann@example.invalid";
Console.WriteLine($"APP_EMPLOYEE saved: {employees.SaveAll()}");
var readEmployees = new AppEmployeeBase<AppEmployeeItemBase>();
readEmployees.Read();
// The primary-key access mode looks the item up by the SUID of the employee saved above.
Console.WriteLine($"  read: {readEmployees[ann.SUID, DataLayerAccessEnum.eIndexed_by_PrimaryKeyIndexed].Name} {readEmployees[ann.SUID, DataLayerAccessEnum.eIndexed_by_PrimaryKeyIndexed].EMAIL}");

var nodes = new AppNodeBase<AppNodeItemBase>();
var pump = nodes.GetItemAt(nodes.AddNew());
pump.Name = "Pump";
var valve = nodes.GetItemAt(nodes.AddNew());
valve.Name = "Valve";
Console.WriteLine($"APP_NODE saved: {nodes.SaveAll()}");
var relations = new AppNodeRelBase<AppNodeRelItemBase>();
var relation = relations.GetItemAt(relations.AddNew());
// The relation points at the valve by its SUID. The pump appears only inside the tag text.
relation.NodeSUID = valve.SUID;
relation.RELATIONTAG = "part of " + pump.Name;
Console.WriteLine($"APP_NODEREL saved: {relations.SaveAll()}");
var readRelations = new AppNodeRelBase<AppNodeRelItemBase>();
readRelations.Read();
var readNodes = new AppNodeBase<AppNodeItemBase>();
readNodes.Read();
// Resolves the first relation's NodeSUID against the nodes read back, so the join happens in
// memory, not in SQL.
Console.WriteLine($"  {readNodes[readRelations.GetItemAt(1).NodeSUID].Name} is {readRelations.GetItemAt(1).RELATIONTAG}");

var permissions = new AppEmpPermissionBase<AppEmpPermissionItemBase>();
var permission = permissions.GetItemAt(permissions.AddNew());
// The permission row belongs to the employee through EmpSUID and names the permission in
// PERMISSIONSUID.
permission.EmpSUID = ann.SUID;
permission.PERMISSIONSUID = "EDIT";
Console.WriteLine($"APP_EMPPERMISSION saved: {permissions.SaveAll()}");
var readPermissions = new AppEmpPermissionBase<AppEmpPermissionItemBase>();
readPermissions.Read();
// The lookup key joins the employee SUID and the permission SUID with '|', and ?. keeps a failed
// lookup from throwing. For example, ann's SUID plus "|EDIT" finds the row saved above.
Console.WriteLine($"  by employee|permission: {readPermissions[ann.SUID + "|EDIT", DataLayerAccessEnum.IAppEmpPermissionClassString]?.PERMISSIONSUID}");
// No DROP permission was saved, so this lookup finds nothing and "none" is printed.
Console.WriteLine($"  by employee|other: {readPermissions[ann.SUID + "|DROP", DataLayerAccessEnum.IAppEmpPermissionClassString]?.PERMISSIONSUID ?? "none"}");

// A static check on the table, made before any filter is written.
Console.WriteLine($"APP_FILTER exists: {AppFilterBase.ExistsFilterTable}");
var filters = new AppFilterBase<AppFilterItemBase>();
var filter = filters.GetItemAt(filters.AddNew());
filter.Name = "Open pumps";
filter.Expression = "NAME LIKE 'Pump%'";
// The saved count is not printed here; the read back below serves as the check.
filters.SaveAll();
// A fresh collection reads the filter by its SUID, which shows whether the expression text comes
// back unchanged.
Console.WriteLine($"  expression read back: {new AppFilterBase<AppFilterItemBase>().ReadItemBySUID(filter.SUID).Expression}");

var features = new AppEmpFeatureBase<AppEmpFeatureItemBase>();
var feature = features.GetItemAt(features.AddNew());
// EmpID and FeatureID are plain numbers set here. ID is only printed after the read.
feature.EmpID = 1;
feature.FeatureID = 3;
Console.WriteLine($"APP_EMPFEATURE saved: {features.SaveAll()}");
var readFeatures = new AppEmpFeatureBase<AppEmpFeatureItemBase>();
readFeatures.Read();
// Position 1 is the first row read, and it is the only one saved.
Console.WriteLine($"  ID {readFeatures.GetItemAt(1).ID}: employee {readFeatures.GetItemAt(1).EmpID}, feature {readFeatures.GetItemAt(1).FeatureID}");

var contents = new AppSnapshotcontentBase<AppSnapshotcontentItemBase>();
var content = contents.GetItemAt(contents.AddNew());
// Only the software name and version are set before saving.
content.SoftwareName = "Tool";
content.SoftwareVersion = "2.0";
Console.WriteLine($"APP_SNAPSHOTCONTENT saved: {contents.SaveAll()}");
var readContents = new AppSnapshotcontentBase<AppSnapshotcontentItemBase>();
readContents.Read();
// Position 1 again holds the single saved row.
Console.WriteLine($"  {readContents.GetItemAt(1).SoftwareName} {readContents.GetItemAt(1).SoftwareVersion}");
