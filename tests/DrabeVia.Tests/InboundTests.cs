using System;
using System.Linq;
using System.Windows.Forms;
using CommonCtrls;
using CommonCtrls.BaseCtrls;
using PIS.Utils;
using Xunit;

namespace DrabeVia.Tests
{
    /// <summary>Issue 7: inbound filing (入库备案) on the demo enterprise's database.</summary>
    [Collection("app")]
    public class InboundTests
    {
        /// <summary>The demo database with the chemicals the logon loads for the enterprise.</summary>
        static void Demo()
        {
            Db.Demo();
            ValidateId.frmLogon.LoadChemicalSelf();
        }

        /// <summary>Clicks the save bar's own button (提交, 保存...).</summary>
        static void Click(Form f, string button, string bar = "ucSaveControl1") =>
            Ui.Click(Descendants(Ui.Field<UCSaveControl>(f, bar)).OfType<Button>().First(b => b.Text.StartsWith(button)));

        static System.Collections.Generic.IEnumerable<Control> Descendants(Control c) =>
            c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(Descendants(x)));

        /// <summary>Picks the warehouse in a Select_Storage's drop-down as a user does.</summary>
        static void PickWarehouse(Form f, string name, string field = "select_Storage1")
        {
            var cbx = Descendants(Ui.Field<Select_Storage>(f, field)).OfType<ComboBox>().Single();
            cbx.SelectedIndex = cbx.Items.Cast<PIS.Entities.BS_WAREHOUSE_INFO>().ToList().FindIndex(w => w.WI_NAME == name);
        }

        /// <summary>Chemical, warehouse and quantity of the usual edit form.</summary>
        static void Fill(Form f, string chemical, decimal qty, string warehouse = "一号仓库")
        {
            Ui.Field<CustChemicalCombox>(f, "custChemicalCombox1").Text = chemical;
            if (warehouse != null) PickWarehouse(f, warehouse);
            Ui.Field<UCQty>(f, "ucQty1").Qty = qty;
        }

        static string Row(string where) =>
            Db.Scalar("SELECT WII_TYPE||'|'||WII_PC_CATE_CODE||'|'||WII_QTY||'|'||WII_UNIT||'|'||WI_NAME||'|'||STATUS FROM BS_WAREHOUSE_INPUT WHERE " + where);

        [Fact]
        public void ProductionInIsFiledAndListed() => Ui.Run(() =>
        {
            Demo();
            using (var d = new Dialogs())
            {
                var list = Ui.Open(new BaoBei_ShengChanRuKu_List());
                d.When<BaoBei_ShengChanRuKu>(e =>
                {
                    Fill(e, "丙酮", 50);
                    Assert.Equal("李强", Ui.Field<BCTextBox>(e, "tbBaoGuanYuan").Text);
                    Click(e, "提交");
                });
                Ui.Click(Ui.Grid(list).Buttons["add"]);
                Ui.WaitFor(() => Ui.Shows(list, "丙酮"));
                Assert.Contains("提交成功！", d.Messages);
                Assert.Equal("0701|0302|50|千克|一号仓库|9102", Row("WII_PC_CATE_NAME='丙酮'"));
                list.Dispose();
            }
        });
    }
}
