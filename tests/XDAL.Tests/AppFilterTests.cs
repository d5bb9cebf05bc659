/*
 * Tests AppFilter rows in two ways. A plain round trip checks the filter table exists, then
 * inserts, reads, edits and rereads a filter. A second test sets a long Expression, which the item
 * stores zipped and split across Expression1 to Expression4. The test checks that split and that
 * reading the row back restores the original text.
 */
using System;
using SELRIREN.CRETA.Database.XDAL.DAL;
using SELRIREN.CRETA.Utils.Zip;
using Xunit;

namespace XDAL.Tests
{
    public class AppFilterTests
    {
        [Fact]
        public void InsertReadUpdateFindAndReadBySuid()
        {
            AppLovFlagTests.RegisterDatabaseWithSchema();
            // ExistsFilterTable must report the table before any filter is saved.
            Assert.True(AppFilterBase.ExistsFilterTable);
            var filters = new AppFilterBase<AppFilterItemBase>();
            var item = filters.GetItemAt(filters.AddNew());
            item.Name = "Open";
            item.IsActive = true;
            Assert.Equal(1, filters.SaveAll());

            var read = new AppFilterBase<AppFilterItemBase>();
            Assert.Equal(1, read.Read());
            var found = read[item.SUID];
            Assert.True(found.IsActive);
            // USERDATE set on the new item must come back equal after the read.
            Assert.Equal(item.USERDATE, found.USERDATE);
            found.Description = "changed";
            Assert.True(found.Save());

            Assert.Equal("changed", new AppFilterBase<AppFilterItemBase>().ReadItemBySUID(item.SUID).Description);
        }

        [Fact]
        public void ExpressionIsZippedIntoFourSlicesAndUnzippedOnRead()
        {
            AppLovFlagTests.RegisterDatabaseWithSchema();
            // The fixed seed of 1 makes the 12000 random letters the same on every run.
            var random = new Random(1);
            var text = new char[12000];
            // Random letters compress poorly, so the zipped text stays long enough to spill past
            // the first slices.
            for (var i = 0; i < text.Length; i++) text[i] = (char)('a' + random.Next(26));
            var expression = new string(text);

            var filters = new AppFilterBase<AppFilterItemBase>();
            var item = filters.GetItemAt(filters.AddNew());
            item.Expression = expression;
            // Joining the four slices in order must give exactly the zipped form of the
            // expression.
            Assert.Equal(NetZip.ZipText(expression), item.Expression1 + item.Expression2 + item.Expression3 + item.Expression4);
            // The first slice is filled to 3800 characters before the next slice is used.
            Assert.Equal(3800, item.Expression1.Length);
            // A non-empty third slice shows the zipped text needed more than two slices.
            Assert.NotEqual("", item.Expression3);
            Assert.Equal(1, filters.SaveAll());

            // Expression on the read item unzips the slices again and must equal the 12000-letter
            // input.
            Assert.Equal(expression, new AppFilterBase<AppFilterItemBase>().ReadItemBySUID(item.SUID).Expression);
        }
    }
}
