/*
 * Sets up a fresh SQLite database per test and exercises the flag list class in the most detail.
 * It covers insert, read, lookups, counts, raw WHERE reads, chunked reads, sorting and table
 * properties. It also covers soft and hard deletes, read modes that keep or replace loaded
 * objects, async calls, column aggregates, error handling and filling an item from a raw row.
 * Every other test class calls RegisterDatabaseWithSchema first, so each starts on an empty
 * database built from the schema script. The assembly attribute runs tests one at a time, since
 * the connection is registered through a static call and the data classes receive no connection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading.Tasks;
using SELRIREN.CRETA.Database.XDAL.Handler;
using SELRIREN.CRETA.Database.XDAL;
using SELRIREN.CRETA.Database.XDAL.DAL;
using SELRIREN.CRETA.Database.XDAL.DAL.Base;
using SELRIREN.CRETA.Utils.Enums;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace XDAL.Tests
{
    public class AppLovFlagTests
    {
        /// <summary>
        /// Builds a unique file name in the temp folder from a Guid in "N" form, 32 hex digits with
        /// no hyphens, and registers it as an SQLite connection. It then runs the whole schema
        /// script from schema.sqlite.sql beside the test binaries as one command. Returns the file
        /// path, which every shown caller ignores.
        /// </summary>
        internal static string RegisterDatabaseWithSchema()
        {
            var file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".sqlite");
            XConnection.AddConnection("Data Source=" + file, "SQLite");
            // The using block closes this connection once the schema has been created.
            using (var connection = XConnection.GetConnection())
            {
                connection.Open();
                var command = connection.CreateCommand();
                // The script must be present in the output folder; if it is missing,
                // File.ReadAllText throws and the test fails before any data call.
                command.CommandText = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "schema.sqlite.sql"));
                command.ExecuteNonQuery();
            }
            return file;
        }

        /// <summary>
        /// Beyond the basic round trip, checks how counts and lookups behave after different kinds
        /// of read.
        /// </summary>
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
            Assert.Equal("Blue", read[second.SUID].Name);
            red.DESCRIPTION = "changed";
            Assert.True(red.Save());

            var again = new AppLovFlagBase<AppLovFlagItemBase>();
            Assert.Equal("changed", again.ReadItemBySUID(first.SUID).DESCRIPTION);
            // ReadItemBySUID left only the one item in this collection, so the count is 1 although
            // the table holds two rows.
            Assert.Equal(1, again.GetCount());
            // Read accepts raw SQL WHERE text; both names match, giving 2.
            Assert.Equal(2, again.Read("WHERE NAME IN ('Red','Blue')"));
            // IndexFindSortedName returns a position that GetItemAt accepts, here the one holding
            // "Blue".
            Assert.Equal("Blue", again.GetItemAt(again.IndexFindSortedName("Blue")).Name);
            // The explicit Count option on the SUID column gives 2, one per row in the table.
            Assert.Equal(2L, Convert.ToInt64(again.GetValue(AppLovFlagBase<AppLovFlagItemBase>.AppLovFlagClassEnum.eSUID_AppLovFlagClass, DataLayerGetValueEnum.ADOLayer_DataValue_Count)));
        }

        /// <summary>
        /// Creates a fresh database and saves one flag per value, named "F" plus the value, so
        /// SavedFlags(3, 5, 4) makes F3, F5 and F4 with those FLAGS. Positions follow the argument
        /// order from 1 upward, which callers rely on through GetItemAt; with three values,
        /// GetItemAt(3) is the last item.
        /// </summary>
        private static AppLovFlagBase<AppLovFlagItemBase> SavedFlags(params int[] flagValues)
        {
            RegisterDatabaseWithSchema();
            var flags = new AppLovFlagBase<AppLovFlagItemBase>();
            foreach (var value in flagValues)
            {
                var item = flags.GetItemAt(flags.AddNew());
                item.Name = "F" + value;
                item.FLAGSInt = value;
            }
            // SaveAll must report every item as written, otherwise later steps would run against a
            // partial table.
            Assert.Equal(flagValues.Length, flags.SaveAll());
            return flags;
        }

        /// <summary>
        /// Uses three saved flags, F1 to F3, at positions 1 to 3.
        /// </summary>
        [Fact]
        public void ChunkNameSortPropertiesAndDeletes()
        {
            var saved = SavedFlags(1, 2, 3);
            var flags = new AppLovFlagBase<AppLovFlagItemBase>();
            // ReadChunk loads the rows whose SUID column matches a value in the list; two of the
            // three SUIDs are given, so two rows come back.
            Assert.Equal(2, flags.ReadChunk("SUID", new List<string> { saved.GetItemAt(1).SUID, saved.GetItemAt(3).SUID }));
            Assert.Equal("F3", flags.ItemName(saved.GetItemAt(3).SUID));
            // An SUID that is not loaded yields null rather than throwing.
            Assert.Null(flags.ItemName("missing"));
            var order = new List<int>();
            // SortQuickSort fills order with item positions sorted by the SUID column and returns
            // how many it sorted; the ordinal comparison below checks that the first position
            // holds the smaller SUID.
            Assert.Equal(2, flags.SortQuickSort(ref order, AppLovFlagBase<AppLovFlagItemBase>.AppLovFlagClassEnum.eSUID_AppLovFlagClass));
            Assert.True(string.CompareOrdinal(flags.GetItemAt(order[0]).SUID, flags.GetItemAt(order[1]).SUID) < 0);

            // The collection and one of its items report the same table name through their
            // separate property enums.
            Assert.Equal("APP_LOV_FLAG", flags.GetProperties(DataLayerPropertiesEnum.Property_TableName));
            Assert.Equal("APP_LOV_FLAG", flags.GetItemAt(1).GetProperties(DataLayerPropertiesItemEnum.TableName));

            // Item 2 is marked deleted and saved, so the table keeps three rows, two of them not
            // deleted.
            var softDeleted = saved.GetItemAt(2);
            softDeleted.ISDELETED = true;
            Assert.True(softDeleted.Save());
            // DALHelper.Filter builds the WHERE text; AddNotDeleted leaves out the soft-deleted
            // row, so 2 rows are read.
            Assert.Equal(2, new AppLovFlagBase<AppLovFlagItemBase>().Read(new DALHelper.Filter().AddNotDeleted().GetString()));
            // Delete is not followed by a save, so only the in-memory row state is checked.
            saved.GetItemAt(1).Delete();
            Assert.Equal(System.Data.DataRowState.Deleted, saved.GetItemAt(1).DataRowState);
        }

        /// <summary>
        /// Contrasts read modes on a collection whose first item is held by reference while another
        /// collection changes that row in the table.
        /// </summary>
        [Fact]
        public void ReadModesKeepOrReplaceTheLoadedObjects()
        {
            SavedFlags(1, 2);
            var flags = new AppLovFlagBase<AppLovFlagItemBase>();
            flags.Read();
            var held = flags.GetItemAt(1);
            var other = new AppLovFlagBase<AppLovFlagItemBase>();
            other.Read();
            // A separate collection edits the held row's description and writes it with SaveItem,
            // so at first only the table sees the change, not flags.
            var changed = other.ReadItemBySUID(held.SUID);
            changed.DESCRIPTION = "new";
            Assert.True(other.SaveItem(changed));

            // Append_KeepPointer_ReplaceItem refreshes the existing object in place: the count
            // stays 2, the reference is unchanged, and it now shows the new description.
            Assert.Equal(2, flags.Read("", DataLayerReadEnum.Append_KeepPointer_ReplaceItem));
            Assert.Same(held, flags.GetItemAt(1));
            Assert.Equal("new", held.DESCRIPTION);

            // Replace_ChangePointer_ReplaceItem puts a new object at position 1 for the same SUID
            // while the count stays 2, so no duplicates are appended.
            flags.Read("", DataLayerReadEnum.Replace_ChangePointer_ReplaceItem);
            Assert.NotSame(held, flags.GetItemAt(1));
            Assert.Equal(held.SUID, flags.GetItemAt(1).SUID);
            Assert.Equal(2, flags.GetCount());

            // A read with no mode given leaves only the one matching row, so earlier items are
            // dropped.
            flags.Read("WHERE FLAGS = 2");
            Assert.Equal(1, flags.GetCount());
            Assert.Equal(2, flags.GetItemAt(1).FLAGSInt);
            // Requery repeats the last read with its WHERE clause, so the count stays 1 instead of
            // returning to 2.
            Assert.True(flags.Requery());
            Assert.Equal(1, flags.GetCount());
        }

        /// <summary>
        /// Walks the async forms of save, item save, read, requery and read by SUID against one
        /// row.
        /// </summary>
        [Fact]
        public async Task AsyncSaveReadAndRequery()
        {
            RegisterDatabaseWithSchema();
            var flags = new AppLovFlagBase<AppLovFlagItemBase>();
            var item = flags.GetItemAt(flags.AddNew());
            item.Name = "A";
            Assert.Equal(1, await flags.SaveAllAsync());
            item.Name = "B";
            // This save on the item follows the insert by SaveAllAsync, so it must update that
            // row; the read below finds one row named "B".
            Assert.True(await item.SaveAsync());

            var read = new AppLovFlagBase<AppLovFlagItemBase>();
            Assert.Equal(1, await read.ReadAsync());
            Assert.Equal("B", read.GetItemAt(1).Name);
            // RequeryAsync is checked here only for its success flag.
            Assert.True(await read.RequeryAsync());
            Assert.Equal("B", (await new AppLovFlagBase<AppLovFlagItemBase>().ReadItemBySUIDAsync(item.SUID)).Name);
        }

        /// <summary>
        /// With flags 3, 5 and 4 the sum is 3+5+4=12, the maximum 5 and the minimum 3. First,
        /// filtered to the name F4, gives that row's 4, and eAsObject gives null for this column.
        /// </summary>
        [Fact]
        public void GetValueAggregatesAColumn()
        {
            var flags = SavedFlags(3, 5, 4);
            var column = AppLovFlagBase<AppLovFlagItemBase>.AppLovFlagClassEnum.eFLAGS_AppLovFlagClass;
            Assert.Equal(12L, Convert.ToInt64(flags.GetValue(column, DataLayerGetValueEnum.ADOLayer_DataValue_Sum)));
            Assert.Equal(5L, Convert.ToInt64(flags.GetValue(column, DataLayerGetValueEnum.ADOLayer_DataValue_Max)));
            Assert.Equal(3L, Convert.ToInt64(flags.GetValue(column, DataLayerGetValueEnum.ADOLayer_DataValue_Min)));
            Assert.Equal(4L, Convert.ToInt64(flags.GetValue(column, DataLayerGetValueEnum.ADOLayer_DataValue_First, "WHERE NAME = 'F4'")));
            Assert.Null(flags.GetValue(column, DataLayerGetValueEnum.eAsObject));
        }

        /// <summary>
        /// Reading with an unknown column fails inside the data layer; by default Read reports -1
        /// instead of throwing.
        /// </summary>
        [Fact]
        public void AFailedCommandThrowsOnlyWhenConfiguredTo()
        {
            RegisterDatabaseWithSchema();
            var flags = new AppLovFlagBase<AppLovFlagItemBase>();
            Assert.Equal(-1, flags.Read("WHERE NO_SUCH_COLUMN = 1"));

            // The switch is a private static field set through reflection; being static, it
            // affects every collection, so the finally block restores false for the tests that
            // follow.
            var setting = typeof(XDalHandlerException).GetField("_shallXdalThrowException", BindingFlags.NonPublic | BindingFlags.Static);
            setting.SetValue(null, true);
            try
            {
                Assert.ThrowsAny<Exception>(() => flags.Read("WHERE NO_SUCH_COLUMN = 1"));
            }
            finally
            {
                setting.SetValue(null, false);
            }
        }

        /// <summary>
        /// InitRead_Unsafe fills an item from an object array by position, with no database
        /// involved. The asserts pin down five positions, counting from zero: 2 feeds FLAGSInt, 3
        /// ISDELETED, 4 Name, 5 SUID and 9 USERDATE.
        /// </summary>
        [Fact]
        public void InitReadUnsafeFillsAnItemFromARow()
        {
            var item = new AppLovFlagItemBase();
            // The numeric entries are longs, yet FLAGSInt reads back as 3 and the 1 at position 3
            // reads back as ISDELETED true.
            item.InitRead_Unsafe(new object[] { "tag", "a flag", 3L, 1L, "Red", "S9", "me", 1.5, "you", 2.5 });
            Assert.Equal("Red", item.Name);
            Assert.Equal("S9", item.SUID);
            Assert.Equal(3, item.FLAGSInt);
            Assert.True(item.ISDELETED);
            Assert.Equal(2.5, item.USERDATE);
        }
    }
}
