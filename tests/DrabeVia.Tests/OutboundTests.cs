using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CommonCtrls;
using CommonCtrls.BaseCtrls;
using Elvonex.Data;
using PIS.Utils;
using WebAccess;
using Xunit;

namespace DrabeVia.Tests
{
    /// <summary>Issue 8: outbound filing (出库备案) on the demo enterprise's database, with stock filed in.</summary>
    [Collection("app")]
    public class OutboundTests
    {
        /// <summary>The demo database, the chemicals the logon loads, and 100 千克 of 丙酮 approved into 一号仓库.</summary>
        static void Demo()
        {
            Db.Demo();
            ValidateId.frmLogon.LoadChemicalSelf();
            Db.Sql("INSERT INTO BS_WAREHOUSE_INPUT (ID,EM_ID,WI_ID,WI_NAME,WII_TYPE,WII_PC_CATE_CODE,WII_PC_CATE_NAME,WII_QTY,WII_UNIT,STATUS,CREATEDATE) "
                + "SELECT 'IN1',EM_ID,ID,WI_NAME,'0702','0302','丙酮',100,'千克','9106','2026-01-05 10:00:00' FROM BS_WAREHOUSE_INFO WHERE WI_NAME='一号仓库'");
        }

        static IEnumerable<Control> Descendants(Control c) =>
            c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(Descendants(x)));

        /// <summary>Clicks the save bar's own button (提交, 保存...).</summary>
        static void Click(Form f, string button) =>
            Ui.Click(Descendants(Ui.Field<UCSaveControl>(f, "ucSaveControl1")).OfType<Button>().First(b => b.Text.StartsWith(button)));

        /// <summary>Picks the warehouse in a Select_Storage's drop-down as a user does.</summary>
        static void PickWarehouse(Control storage, string name = "一号仓库")
        {
            var cbx = Descendants(storage).OfType<ComboBox>().Single();
            cbx.SelectedIndex = cbx.Items.Cast<PIS.Entities.BS_WAREHOUSE_INFO>().ToList().FindIndex(w => w.WI_NAME == name);
        }

        /// <summary>Chemical, warehouse and quantity of the use-out / loss forms.</summary>
        static void Fill(Form f, decimal qty)
        {
            Ui.Field<CustChemicalCombox>(f, "custChemicalCombox1").Text = "丙酮";
            PickWarehouse(Ui.Field<Select_Storage>(f, "select_Storage1"));
            Ui.Field<UCQty>(f, "ucQty1").Qty = qty;
        }

        static string Row(string where) =>
            Db.Scalar("SELECT WO_TYPE||'|'||WO_PC_CATE_CODE||'|'||WO_QTY||'|'||WO_UNIT||'|'||WI_NAME||'|'||STATUS FROM BS_WAREHOUSE_OUTPUT WHERE " + where);

        static string Stock() => Db.Scalar("SELECT QTY FROM VL_STORE_QUERY WHERE PC_CATE_CODE='0302' AND WI_NAME='一号仓库'");

        /// <summary>
        /// The main frame's sync uploads the submitted records; the authority approves the output on the platform
        /// (the stand-in's own database); the next logon brings the change down.
        /// </summary>
        static void ApproveOnPlatform(string outputId)
        {
            WebAccessBase.UploadAll();
            using (var c = SqliteHelper.CreateConnection(Path.Combine(PisServerFixture.TempRoot, "server", "pisserver.db")))
            using (var cmd = new SQLiteCommand("UPDATE BS_WAREHOUSE_OUTPUT SET STATUS='9106' WHERE ID=@ID;"
                + "UPDATE PIS_CHANGE SET CHANGED=@NOW WHERE TABLE_NAME='BS_WAREHOUSE_OUTPUT' AND ROW_ID=@ID", c))
            {
                cmd.Parameters.AddWithValue("@ID", outputId);
                cmd.Parameters.AddWithValue("@NOW", DateTime.Now.AddSeconds(1).ToString("yyyy-MM-dd HH:mm:ss"));
                Assert.Equal(2, cmd.ExecuteNonQuery());
            }
            new WebAccessBase(null).GetUpdatedBRdata();
        }

        [Fact]
        public void UseOutIsFiledListedAndLowersStockOnceApproved() => Ui.Run(() =>
        {
            Demo();
            using (var d = new Dialogs())
            {
                var list = Ui.Open(new BaoBei_ChuKu_ShiYong_List());
                d.When<BaoBei_ChuKu_ShiYong>(e =>
                {
                    Fill(e, 30);
                    Assert.Equal("100千克", Ui.Field<BCLabel>(e, "lblQty").Text);
                    Ui.Field<BCTextBox>(e, "txtReciUser").Text = "王五";
                    Ui.Field<BCTextBox>(e, "txtReason").Text = "生产领用";
                    Click(e, "提交");
                });
                Ui.Click(Ui.Grid(list).Buttons["add"]);
                Ui.WaitFor(() => Ui.Shows(list, "王五"));
                Assert.Contains("提交成功！", d.Messages);
                Assert.Equal("0801|0302|30|千克|一号仓库|9102", Row("RECIPIENTS_USER='王五'"));
                Assert.Equal("100", Stock());
                ApproveOnPlatform(Db.Scalar("SELECT ID FROM BS_WAREHOUSE_OUTPUT"));
                Assert.Equal("70", Stock());
                list.Dispose();
            }
        });

        [Fact]
        public void LossIsFiledAndListed() => Ui.Run(() =>
        {
            Demo();
            using (var d = new Dialogs())
            {
                var list = Ui.Open(new BaoBei_Loss_List());
                d.When<BaoBei_Loss>(e =>
                {
                    Fill(e, 5);
                    Ui.Field<BCTextBox>(e, "txtReason").Text = "包装破损";
                    Click(e, "提交");
                });
                Ui.Click(Ui.Grid(list).Buttons["add"]);
                Ui.WaitFor(() => Ui.Shows(list, "丙酮"));
                Assert.Equal("0806|0302|5|千克|一号仓库|9102", Row("RECIPIENTS_REASON='包装破损'"));
                list.Dispose();
            }
        });
    
        [Fact]
        public void QuantityAboveTheWarehousesStockIsRefused() => Ui.Run(() =>
        {
            Demo();
            Db.Sql("INSERT INTO BS_WAREHOUSE_INFO (ID,EM_ID,WI_NAME,WI_TYPE,WI_STATUS,WI_CUSTODIAN_NAME,STATUS) VALUES "
                + "('W2','" + Statics.EM_ID + "','二号仓库','自有仓库',1,'赵六','9106')");
            Db.Sql("INSERT INTO BS_WAREHOUSE_INPUT (ID,EM_ID,WI_ID,WI_NAME,WII_TYPE,WII_PC_CATE_CODE,WII_PC_CATE_NAME,WII_QTY,WII_UNIT,STATUS) VALUES "
                + "('IN2','" + Statics.EM_ID + "','W2','二号仓库','0702','0302','丙酮',10,'千克','9106'),"
                + "('IN3','" + Statics.EM_ID + "','W2','二号仓库','0702','0302','丙酮',50,'千克','9102')");
            using (var d = new Dialogs())
            {
                d.When<BaoBei_ChuKu_ShiYong>(e =>
                {
                    Fill(e, 20);
                    PickWarehouse(Ui.Field<Select_Storage>(e, "select_Storage1"), "二号仓库");
                    Ui.Field<UCQty>(e, "ucQty1").Qty = 20;
                    Assert.Equal("10千克", Ui.Field<BCLabel>(e, "lblQty").Text);
                    Ui.Field<BCTextBox>(e, "txtReciUser").Text = "王五";
                    Ui.Field<BCTextBox>(e, "txtReason").Text = "生产领用";
                    Click(e, "提交");
                    Assert.Equal(new[] { "数量不能大于当前库存10！", "提交失败！" }, d.Messages.Select(m => m.Trim()));
                    e.Close();
                });
                new BaoBei_ChuKu_ShiYong(null).ShowDialog();
                Assert.Equal(2, d.Messages.Count);
                Assert.Equal("0", Db.Scalar("SELECT COUNT(*) FROM BS_WAREHOUSE_OUTPUT"));
            }
        });
    }
}
