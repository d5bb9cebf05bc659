/*
 * Checks two read paths. RequeryAll on the location and employee tables must return the number of
 * saved rows and leave that many in the collection. ReadChunkAsync reads the rows whose key
 * appears in a long list.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using SELRIREN.CRETA.Database.XDAL.DAL;
using Xunit;

namespace XDAL.Tests
{
    public class ReadOptionTests
    {
        [Fact]
        public void RequeryAllReadsWithTheTablesOwnOption()
        {
            AppLovFlagTests.RegisterDatabaseWithSchema();
            var locations = new AppLovLocationBase<AppLovLocationItemBase>();
            locations.GetItemAt(locations.AddNew()).Name = "Hall 1";
            locations.GetItemAt(locations.AddNew()).Name = "Hall 2";
            Assert.Equal(2, locations.SaveAll());
            var employees = new AppEmployeeBase<AppEmployeeItemBase>();
            employees.GetItemAt(employees.AddNew()).Name = "Ann";
            employees.GetItemAt(employees.AddNew()).Name = "Bob";
            Assert.Equal(2, employees.SaveAll());

            var readLocations = new AppLovLocationBase<AppLovLocationItemBase>();
            // Both tables go through the same call and each must give 2, both as the return value
            // and in GetCount.
            Assert.Equal(2, readLocations.RequeryAll());
            Assert.Equal(2, readLocations.GetCount());
            var readEmployees = new AppEmployeeBase<AppEmployeeItemBase>();
            Assert.Equal(2, readEmployees.RequeryAll());
            Assert.Equal(2, readEmployees.GetCount());
        }

        [Fact]
        public async Task ReadChunkAsyncKeepsTheRowsOfEveryChunk()
        {
            AppLovFlagTests.RegisterDatabaseWithSchema();
            var locations = new AppLovLocationBase<AppLovLocationItemBase>();
            var first = locations.GetItemAt(locations.AddNew());
            first.Name = "A";
            var last = locations.GetItemAt(locations.AddNew());
            last.Name = "E";
            Assert.Equal(2, locations.SaveAll());

            var keys = new List<string> { first.SUID };
            // The list holds 1001 keys: the first saved SUID, then 999 that match nothing, then
            // the last SUID. With the two matches at the two ends, splitting the list into chunks
            // must still keep the rows found in each chunk, and the missing keys must add no rows.
            keys.AddRange(Enumerable.Range(0, 999).Select(i => "missing" + i));
            keys.Add(last.SUID);
            var read = new AppLovLocationBase<AppLovLocationItemBase>();
            await read.ReadChunkAsync("SUID", keys);
            Assert.Equal(2, read.GetCount());
            Assert.Equal("A", read[first.SUID].Name);
            Assert.Equal("E", read[last.SUID].Name);
        }
    }
}
