/*
 * Saves two AppLovTextReplacement rows, one whose DATATAG holds a non-ASCII character, and reads
 * both back. It updates one row with its own Save, reloads it by SUID and reads the FLAGS column
 * through GetValue's default option.
 */
using System;
using SELRIREN.CRETA.Database.XDAL.DAL;
using Xunit;

namespace XDAL.Tests
{
    public class AppLovTextReplacementTests
    {
        [Fact]
        public void InsertReadUpdateFind()
        {
            AppLovFlagTests.RegisterDatabaseWithSchema();
            var replacements = new AppLovTextReplacementBase<AppLovTextReplacementItemBase>();
            var first = replacements.GetItemAt(replacements.AddNew());
            first.Name = "ae";
            // The escape is a single non-ASCII character, so the read-back assert checks that the
            // text column keeps it unchanged.
            first.DATATAG = "\u00e4";
            first.FLAGSInt = 4;
            var second = replacements.GetItemAt(replacements.AddNew());
            second.Name = "oe";
            second.FLAGSInt = 1;
            Assert.Equal(2, replacements.SaveAll());

            var read = new AppLovTextReplacementBase<AppLovTextReplacementItemBase>();
            Assert.Equal(2, read.Read());
            var ae = read[first.SUID];
            Assert.Equal("\u00e4", ae.DATATAG);
            ae.DESCRIPTION = "changed";
            Assert.True(ae.Save());
            Assert.Equal("oe", read[second.SUID].Name);

            var again = new AppLovTextReplacementBase<AppLovTextReplacementItemBase>();
            Assert.Equal("changed", again.ReadItemBySUID(first.SUID).DESCRIPTION);
            // The default option (cached and database value) asks for the column's maximum.
            Assert.Equal(4, Convert.ToInt32(again.GetValue(AppLovTextReplacementBase<AppLovTextReplacementItemBase>.AppLovTextReplacementClassEnum.eFLAGS_AppLovTextReplacementClass)));
        }
    }
}
