/*
 * Tests the AppWPTimeTable collection, with both tests starting from InsertTwo. One test runs the
 * read, lookup, update and reload cycle. The other asks GetValue for a value of the DELTADAYS
 * column.
 */
using System;
using SELRIREN.CRETA.Database.XDAL.DAL;
using SELRIREN.CRETA.Database.XDAL.DAL.Comfort;
using SELRIREN.CRETA.Utils.Enums;
using Xunit;

namespace XDAL.Tests
{
    public class AppWPTimeTableTests
    {
        /// <summary>
        /// Registers the database and saves two rows with DELTADAYS 7 and 30, returning the first
        /// item, which carries the SUID the tests look up.
        /// </summary>
        private static AppWPTimeTableItemBase InsertTwo()
        {
            AppLovFlagTests.RegisterDatabaseWithSchema();
            var tables = new AppWPTimeTable();
            var first = tables.GetItemAt(tables.AddNew());
            first.Name = "Week";
            first.DELTADAYS = 7;
            first.EXCELWORKSHEET = "Sheet1";
            var second = tables.GetItemAt(tables.AddNew());
            second.Name = "Month";
            second.DELTADAYS = 30;
            Assert.Equal(2, tables.SaveAll());
            return first;
        }

        [Fact]
        public void InsertReadUpdateFind()
        {
            var first = InsertTwo();

            var read = new AppWPTimeTable();
            Assert.Equal(2, read.Read());
            var week = read[first.SUID, DataLayerAccessEnum.DAL_ACCESS_BY_SEARCH];
            Assert.Equal(7, week.DELTADAYS);
            Assert.Equal("Sheet1", week.EXCELWORKSHEET);
            week.DESCRIPTION = "seven days";
            Assert.True(week.Save());
            // After Save, the lookup must still give back the same object, not a reloaded copy.
            Assert.Same(week, read[first.SUID, DataLayerAccessEnum.DAL_ACCESS_BY_SEARCH]);

            var again = new AppWPTimeTable();
            Assert.Equal("seven days", again.ReadItemBySUID(first.SUID).DESCRIPTION);
        }

        [Fact]
        public void GetValueByColumnTakesTheMaximum()
        {
            InsertTwo();
            var tables = new AppWPTimeTable();
            // The stored values are 7 and 30 and the result is 30. Convert.ToInt64 lets the assert
            // hold whatever numeric type GetValue boxes.
            Assert.Equal(30L, Convert.ToInt64(tables.GetValue(AppWPTimeTableBase<AppWPTimeTableItemBase>.AppWPTimeTableClassEnum.eDELTADAYS_AppWPTimeTableClass, DataLayerGetValueEnum.DAL_USE_SQLSELECT)));
        }
    }
}
