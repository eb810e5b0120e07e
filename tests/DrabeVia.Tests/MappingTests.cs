using System.Linq;
using PIS.Entities;
using PIS.Utils;
using WebAccess;
using Xunit;

namespace DrabeVia.Tests
{
    /// <summary>Issue 4: the rules of WebAccessBase's one mapping between entities and tables.</summary>
    [Collection("app")]
    public class MappingTests
    {
        static WarehouseHelper Warehouses(params string[] dates)
        {
            Db.Fresh();
            DBHelper.DoingUpdateBRSchema(Statics.LocalDBFile, "");
            for (int i = 0; i < dates.Length; i++)
                Db.Sql("INSERT INTO BS_WAREHOUSE_INFO (ID,EM_ID,WI_NAME,CREATEDATE) VALUES ('" + i + "','E1','W" + i + "','" + dates[i] + "')");
            return new WarehouseHelper(null);
        }

        static string Names(System.Collections.Generic.List<object> l) =>
            string.Join(",", l.Cast<BS_WAREHOUSE_INFO>().Select(w => w.WI_NAME).OrderBy(n => n));

        [Theory]
        [InlineData("", "W0,W1,W2")]
        [InlineData(" AND WI_NAME <> 'W1'", "W0,W2")]
        [InlineData("CREATEDATE >= #2024-01-01# AND CREATEDATE < #2024-12-31#", "W1")]
        public void WhereFragments(string where, string expected)
        {
            var h = Warehouses("2023-05-01 08:00:00", "2024-05-01 08:00:00", "2025-05-01 08:00:00");
            Assert.Equal(expected, Names(h.Query1(where)));
        }

        [Fact]
        public void Save1InsertsThenUpdatesTheSameRow()
        {
            var h = Warehouses();
            var w = new BS_WAREHOUSE_INFO { EM_ID = "E1", WI_NAME = "甲库" };
            Assert.True(h.Save1(w, new ClassForSaveToDB()));
            Assert.False(string.IsNullOrEmpty(w.ID));
            Assert.Equal("9101", Db.Scalar("SELECT STATUS FROM BS_WAREHOUSE_INFO"));
            Assert.NotEqual("", Db.Scalar("SELECT CREATEDATE FROM BS_WAREHOUSE_INFO"));
            w.WI_NAME = "乙库";
            Assert.True(h.Save1(w, new ClassForSaveToDB { IsSubmit = true }));
            Assert.Equal("1", Db.Scalar("SELECT COUNT(*) FROM BS_WAREHOUSE_INFO"));
            Assert.Equal("乙库|9102", Db.Scalar("SELECT WI_NAME || '|' || STATUS FROM BS_WAREHOUSE_INFO WHERE ID='" + w.ID + "'"));
        }

        [Fact]
        public void PagingIsNewestFirst()
        {
            var h = Warehouses("2023-01-01 00:00:00", "2025-01-01 00:00:00", "2024-01-01 00:00:00");
            Assert.Equal(new[] { "W1", "W2" }, h.Query1("", 0, 2, "CREATEDATE").Cast<BS_WAREHOUSE_INFO>().Select(w => w.WI_NAME));
            Assert.Equal(new[] { "W0" }, h.Query1("", 2, 2, "CREATEDATE").Cast<BS_WAREHOUSE_INFO>().Select(w => w.WI_NAME));
        }
    }
}
