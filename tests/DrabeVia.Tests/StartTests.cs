using System.Linq;
using System.Windows.Forms;
using CommonCtrls.BaseCtrls;
using Elvonex.Data;
using PIS.Utils;
using ValidateId;
using Xunit;

namespace DrabeVia.Tests
{
    /// <summary>Issue 3: logon, first-logon download, main frame, registration (the frame opening a form by name is driven by the home tiles in ApplyTests and LicenseTests).</summary>
    [Collection("app")]
    public class StartTests
    {
        [Theory]
        [InlineData("demo", "wrong", "登录失败")]
        [InlineData("", "demo123", "请输入登录账号")]
        public void LogonRefused(string account, string pwd, string message) => Ui.Run(() =>
        {
            Db.Fresh();
            using (var d = new Dialogs())
            {
                var f = AppState.Type(account, pwd);
                Ui.WaitFor(() => d.Messages.Count > 0);
                Assert.Contains(message, d.Messages[0]);
                Assert.False(f.IsDisposed);
                Assert.False(System.IO.File.Exists(Statics.LocalDBFile));
                f.Dispose();
            }
        });

        [Fact]
        public void DemoLogonDownloadsDatabaseAndOpensMainFrame() => Ui.Run(() =>
        {
            Db.Fresh();
            AppState.Reset();
            using (var d = new Dialogs())
            {
                var main = AppState.LogOn();
                Assert.Empty(d.Messages);
                Assert.Equal("示范化工有限公司", SqliteOperateDataHelper.ExecuteScalar("SELECT EI_NAME FROM BS_ENTERPRISE_INFO WHERE EM_ID='" + Statics.EM_ID + "'"));
                Assert.Equal("一号仓库", SqliteOperateDataHelper.ExecuteScalar("SELECT WI_NAME FROM BS_WAREHOUSE_INFO"));
                var tabs = Ui.Field<TabControl>(main, "tabForms");
                Assert.IsType<Main>(tabs.TabPages[0].Tag);
                Assert.NotEmpty(Ui.Field<MenuStrip>(main, "menuStrip1").Items);
                AppState.Close(main);

                // a later logon reuses the local database (a local-only row survives)
                Db.Sql("INSERT INTO BS_WAREHOUSE_INFO (ID, EM_ID, WI_NAME) VALUES ('local', '" + Statics.EM_ID + "', '本地仓库')");
                AppState.Close(AppState.LogOn());
                Assert.Empty(d.Messages);
                Assert.Equal("本地仓库", SqliteOperateDataHelper.ExecuteScalar("SELECT WI_NAME FROM BS_WAREHOUSE_INFO WHERE ID='local'"));
            }
        });

        [Fact]
        public void RegisteredAccountLogsOn() => Ui.Run(() =>
        {
            Db.Fresh();
            AppState.Reset();
            string account = "u" + System.Guid.NewGuid().ToString("N").Substring(0, 8);
            using (var d = new Dialogs())
            {
                d.When<frmUserRegister>(r =>
                {
                    string[] values = { account, "pw1", "pw1", "新注册化工厂", "91" + account, "王五", "13900000000" };
                    string[] boxes = { "txtAccount", "txtPwd", "txtPwd2", "txtName", "txtBrNo", "txtLinkman", "txtPhone" };
                    for (int i = 0; i < boxes.Length; i++) Ui.Field<TextBox>(r, boxes[i]).Text = values[i];
                    Ui.Click(Ui.Field<Button>(r, "btnOK"));
                });
                Assert.Equal(DialogResult.OK, new frmUserRegister().ShowDialog());
                Assert.Contains("注册成功", d.Messages.Single());
                var main = AppState.LogOn(account, "pw1");
                Assert.Equal("新注册化工厂", Statics.EI_NAME);
                Assert.Equal("新注册化工厂", SqliteOperateDataHelper.ExecuteScalar("SELECT EI_NAME FROM BS_ENTERPRISE_INFO"));
                AppState.Close(main);
            }
        });
    }
}
