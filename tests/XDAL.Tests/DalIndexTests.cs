/*
 * Checks DalIndexSK.RebuildSkList. With a repeated key the later position wins, so a at positions
 * 0 and 2 maps to 2. A null entry ends the rebuild, so with x, null, y only x is indexed.
 */
using System.Collections.Generic;
using SELRIREN.CRETA.Database.XDAL.DAL.Base;
using Xunit;

namespace XDAL.Tests
{
    public class DalIndexTests
    {
        [Fact]
        public void RebuildSkListMapsEachKeyToItsLastPositionAndStopsAtNull()
        {
            var index = new DalIndexSK();
            index.RebuildSkList(new List<string> { "a", "b", "a" });
            Assert.Equal(2, index.SkList["a"]);
            Assert.Equal(1, index.SkList["b"]);

            index.RebuildSkList(new List<string> { "x", null, "y" });
            Assert.Equal(new[] { "x" }, index.SkList.Keys);
        }
    }
}
