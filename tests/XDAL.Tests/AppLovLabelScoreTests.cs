/*
 * Checks AppLovLabelScoreBase against the database set up by
 * AppLovFlagTests.RegisterDatabaseWithSchema. One test stages a row with AddNew and GetItemAt,
 * saves it with SaveAll, reads it into a new collection, edits DISPLAYFLAGS, saves that item alone
 * and reloads it by SUID. The other test compares two GetValue options over one column.
 */
using System;
using SELRIREN.CRETA.Database.XDAL.DAL;
using SELRIREN.CRETA.Utils.Enums;
using Xunit;

namespace XDAL.Tests
{
    public class AppLovLabelScoreTests
    {
        [Fact]
        public void InsertReadUpdateAndFindBySuid()
        {
            AppLovFlagTests.RegisterDatabaseWithSchema();
            var scores = new AppLovLabelScoreBase<AppLovLabelScoreItemBase>();
            var item = scores.GetItemAt(scores.AddNew());
            item.Name = "Good";
            item.SCOREID = 3;
            item.NEXTSCOREID = 4;
            Assert.Equal(1, scores.SaveAll());

            // A fresh collection is used so that the asserts see values that came back from
            // storage, not the staged objects.
            var read = new AppLovLabelScoreBase<AppLovLabelScoreItemBase>();
            Assert.Equal(1, read.Read());
            var found = read[item.SUID];
            Assert.Equal("Good", read.ItemName(item.SUID));
            Assert.Equal(4, found.NEXTSCOREID);
            found.DISPLAYFLAGS = 7;
            Assert.True(found.Save());

            Assert.Equal(7, new AppLovLabelScoreBase<AppLovLabelScoreItemBase>().ReadItemBySUID(item.SUID).DISPLAYFLAGS);
        }

        [Fact]
        public void GetValueReadsTheColumnOfItsClassEnum()
        {
            AppLovFlagTests.RegisterDatabaseWithSchema();
            var scores = new AppLovLabelScoreBase<AppLovLabelScoreItemBase>();
            scores.GetItemAt(scores.AddNew()).SCOREID = 2;
            scores.GetItemAt(scores.AddNew()).SCOREID = 5;
            Assert.Equal(2, scores.SaveAll());

            var column = AppLovLabelScoreBase<AppLovLabelScoreItemBase>.AppLovLabelScoreClassEnum.eSCOREID_AppLovLabelScoreClass;
            // With SCOREID 2 and 5 saved in that order, the test expects eGetMemory to give 2, the
            // first value added, and the default option to give 5, the larger one.
            Assert.Equal(2L, Convert.ToInt64(scores.GetValue(column, DataLayerGetValueEnum.eGetMemory)));
            Assert.Equal(5L, Convert.ToInt64(scores.GetValue(column)));
        }
    }
}
