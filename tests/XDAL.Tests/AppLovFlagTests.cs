using System;
using System.IO;
using System.Linq;
using SELRIREN.CRETA.Database.XDAL;
using SELRIREN.CRETA.Database.XDAL.DAL;
using SELRIREN.CRETA.Utils.Enums;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace XDAL.Tests
{
    public class AppLovFlagTests
    {
        internal static void RegisterDatabaseWithSchema()
        {
            var file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".sqlite");
            XConnection.AddConnection("Data Source=" + file, "SQLite");
            using (var connection = XConnection.GetConnection())
            {
                connection.Open();
                var command = connection.CreateCommand();
                command.CommandText = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "schema.sqlite.sql"));
                command.ExecuteNonQuery();
            }
        }

        [Fact]
        public void InsertReadUpdateFindAndCount()
        {
            RegisterDatabaseWithSchema();
            var flags = new AppLovFlagBase<AppLovFlagItemBase>();
            var first = flags.GetItemAt(flags.AddNew());
            first.Name = "Red";
            first.FLAGSInt = 1;
            var second = flags.GetItemAt(flags.AddNew());
            second.Name = "Blue";
            Assert.Equal(2, flags.SaveAll());

            var read = new AppLovFlagBase<AppLovFlagItemBase>();
            Assert.Equal(2, read.Read());
            var red = read[first.SUID];
            Assert.Equal("Red", red.Name);
            red.DESCRIPTION = "changed";
            Assert.True(red.Save());

            var again = new AppLovFlagBase<AppLovFlagItemBase>();
            Assert.Equal("changed", again.ReadItemBySUID(first.SUID).DESCRIPTION);
            Assert.Equal(1, again.GetCount());
            Assert.Equal(2, again.Read("WHERE NAME IN ('Red','Blue')"));
            Assert.Equal("Blue", again.GetItemAt(again.IndexFindSortedName("Blue")).Name);
            Assert.Equal(2L, Convert.ToInt64(again.GetValue(AppLovFlagBase<AppLovFlagItemBase>.AppLovFlagClassEnum.eSUID_AppLovFlagClass, DataLayerGetValueEnum.ADOLayer_DataValue_Count)));
        }
    }
}
