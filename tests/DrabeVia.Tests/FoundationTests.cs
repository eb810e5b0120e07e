using System;
using System.IO;
using Elvonex.Data;
using Xunit;

namespace DrabeVia.Tests
{
    /// <summary>Issue 2: the Elvonex.Data rules the later jobs rest on.</summary>
    [Collection("app")]
    public class FoundationTests
    {
        [Fact]
        public void ServerAddressIsTheSetupEntryOfItsCode()
        {
            string f = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "setup.dat");
            byte[] keep = File.ReadAllBytes(f);
            DateTime stamp = File.GetLastWriteTimeUtc(f);
            try
            {
                File.WriteAllText(f, "10.0.0.1:81,10.0.0.2:82, 10.0.0.3:83");
                Assert.Equal("10.0.0.2:82", ConfigHelper.GetServerAddress("002"));
                Assert.Equal("10.0.0.3:83", ConfigHelper.GetServerAddress("003"));
                Assert.Equal("", ConfigHelper.GetServerAddress("004"));
            }
            finally
            {
                File.WriteAllBytes(f, keep);
                File.SetLastWriteTimeUtc(f, stamp);
            }
        }

        [Theory]
        [InlineData("SELECT SUM(x) FROM (SELECT 1 AS x) WHERE x > 1", "")]
        [InlineData("SELECT 0.00001", "0.00001")]
        public void ExecuteScalarGivesPlainText(string sql, string expected)
        {
            Db.Fresh();
            Assert.Equal(expected, SqliteOperateDataHelper.ExecuteScalar(sql));
        }
    }
}
