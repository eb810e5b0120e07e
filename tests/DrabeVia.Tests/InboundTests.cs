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

        static System.Collections.Generic.IEnumerable<Control> Descendants(Control c) =>
            c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(Descendants(x)));

        /// <summary>Picks the warehouse in a Select_Storage's drop-down as a user does.</summary>
        static void PickWarehouse(Control f, string name, string field = "select_Storage1")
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

        /// <summary>A licence issued to the demo enterprise (valid, 9201).</summary>
        static void Licence(string type, string no, string chemical, string code, decimal qty)
        {
            Db.Sql("INSERT INTO BS_LICENSE (ID,EM_ID,LICENSE_NO,TYPE_CODE,STATUS,PC_CATE_CODE,PC_CATE_NAME,PC_QTY,PC_UNIT,SELL_NAME,TRA_NAME) VALUES ('"
                + Guid.NewGuid() + "','" + Statics.EM_ID + "','" + no + "','" + type + "','9201','" + code + "','" + chemical + "'," + qty + ",'千克','广州甲化工有限公司','广州顺达运输公司')");
        }

        /// <summary>Picks a licence in the licence drop-down inside a form's section.</summary>
        static void PickLicence(Form f, string section, string no)
        {
            var c = Descendants(Ui.Field<Control>(f, section)).OfType<BCComboBox>().First(x => x.GetType().Name.EndsWith("LicenseCombox"));
            c.SelectedIndex = c.Items.IndexOf(no);
        }

        /// <summary>The carrier section: transport licence (brings the carrier) and the way of transport.</summary>
        static void Carrier(Form f, string no)
        {
            PickLicence(f, "baoBei_TransferEnterpriseInfo1", no);
            Ui.Field<BCComboBox>(Ui.Field<Control>(f, "baoBei_TransferEnterpriseInfo1"), "cbxWay").Text = "公路运输";
        }

        /// <summary>Warehouse and quantity in the input section (its chemical comes from the licence).</summary>
        static void Input(Form f, decimal qty)
        {
            var sec = Ui.Field<Control>(f, "baoBei_BuyInputInfo1");
            PickWarehouse(sec, "一号仓库");
            Ui.Field<UCQty>(sec, "ucQty1").Qty = qty;
        }

        /// <summary>Adds a filing through the list's 新增 and the edit form's 提交; returns the messages shown.</summary>
        static System.Collections.Generic.List<string> Add<TEdit>(Form list, Action<TEdit> fill, string button = "btnSubmit") where TEdit : Form
        {
            using (var d = new Dialogs())
            {
                d.When<TEdit>(e => { fill(e); Ui.SaveBar(e, button); if (e.Visible) e.Close(); });
                Ui.Click(Ui.Grid(list).Buttons["add"]);
                return d.Messages;
            }
        }

        [Fact]
        public void InboundMenuOpensEachList() => Ui.Run(() =>
        {
            Db.Demo();
            AppState.Reset();
            new SplashHelper().LoadMainForm();
            var main = Application.OpenForms.OfType<frmMain>().Last();
            var menu = Ui.Field<MenuStrip>(main, "menuStrip1").Items.Cast<ToolStripMenuItem>().Single(i => i.Text == "入库备案");
            var opened = menu.DropDownItems.Cast<ToolStripItem>().Select(i =>
            {
                i.PerformClick();
                Application.DoEvents();
                return ((Form)Ui.Field<TabControl>(main, "tabForms").SelectedTab.Tag).GetType().Name;
            }).ToArray();
            Assert.Equal(new[] { "BaoBei_RuKu_GouMai_List", "BaoBei_ShengChanRuKu_List", "BaoBei_RuKu_TuiHuo_List", "BaoBei_RuKu_TiaoJi_List",
                "BaoBei_Ruku_DiaoBo_List", "BaoBei_Increase_List", "InsideAdjust_List", "frmBeginChemicals" }, opened);
            main.Dispose();
            AppState.Reset();
        });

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
                    Ui.SaveBar(e, "btnSubmit");
                });
                Ui.Click(Ui.Grid(list).Buttons["add"]);
                Ui.WaitFor(() => Ui.Shows(list, "丙酮"));
                Assert.Contains("提交成功！", d.Messages);
                Assert.Equal("0701|0302|50|千克|一号仓库|9102", Row("WII_PC_CATE_NAME='丙酮'"));
                list.Dispose();
            }
        });
    

        [Fact]
        public void PurchaseInIsSavedAsDraftEditedAndSubmitted() => Ui.Run(() =>
        {
            Demo();
            Licence("8001", "GM001", "甲苯", "0301", 100);
            var list = Ui.Open(new BaoBei_RuKu_GouMai_List());
            var m = Add<BaoBei_RuKu_GouMai>(list, e => { PickLicence(e, "baoBei_BuyLicence1", "GM001"); Input(e, 30); }, "btnSave");
            Assert.Contains("保存成功！", m);
            Ui.WaitFor(() => Ui.Shows(list, "甲苯"));
            Assert.Equal("0702|0301|30|千克|一号仓库|9101", Row("WII_LICENSE_NO='GM001' AND WII_FROM_NAME='广州甲化工有限公司'"));
            using (var d = new Dialogs())
            {
                d.When<BaoBei_RuKu_GouMai>(e => { Ui.Field<UCQty>(Ui.Field<Control>(e, "baoBei_BuyInputInfo1"), "ucQty1").Qty = 40; Ui.SaveBar(e, "btnSubmit"); });
                Ui.ClickRowButton(Ui.Grid(list), "甲苯", "edit");
                Assert.Contains("提交成功！", d.Messages);
            }
            Assert.Equal("0702|0301|40|千克|一号仓库|9102", Row("1=1"));
            list.Dispose();
        });

        [Fact]
        public void ReturnInIsFiledAgainstReturnCertificate() => Ui.Run(() =>
        {
            Demo();
            Licence("8004", "TH001", "丙酮", "0302", 20);
            Licence("8002", "YS001", "丙酮", "0302", 20);
            var list = Ui.Open(new BaoBei_RuKu_TuiHuo_List());
            Assert.Contains("提交成功！", Add<BaoBei_RuKu_TuiHuo>(list, e => { PickLicence(e, "baoBei_RetLicence1", "TH001"); Carrier(e, "YS001"); Input(e, 8); }));
            Ui.WaitFor(() => Ui.Shows(list, "丙酮"));
            Assert.Equal("0705|0302|8|千克|一号仓库|9102", Row("WII_LICENSE_NO='TH001' AND WII_TUNIT_NAME='广州顺达运输公司'"));
            list.Dispose();
        });

        [Fact]
        public void AdjustmentInIsFiledAgainstAdjustmentCertificate() => Ui.Run(() =>
        {
            Demo();
            Licence("8003", "TJ001", "盐酸", "0306", 50);
            Licence("8002", "YS002", "盐酸", "0306", 50);
            var list = Ui.Open(new BaoBei_RuKu_TiaoJi_List());
            Assert.Contains("提交成功！", Add<BaoBei_RuKu_TiaoJi>(list, e => { PickLicence(e, "baoBei_TiaoJiXuKeZheng1", "TJ001"); Carrier(e, "YS002"); Input(e, 50); }));
            Ui.WaitFor(() => Ui.Shows(list, "盐酸"));
            Assert.Equal("0703|0306|50|千克|一号仓库|9102", Row("WII_LICENSE_NO='TJ001' AND WII_FROM_NAME='广州甲化工有限公司'"));
            list.Dispose();
        });

        [Fact]
        public void TransferInIsFiledAgainstTransportLicence() => Ui.Run(() =>
        {
            Demo();
            Licence("8002", "YS003", "甲苯", "0301", 12);
            var list = Ui.Open(new BaoBei_Ruku_DiaoBo_List());
            Assert.Contains("提交成功！", Add<BaoBei_RuKu_DiaoBo_edit>(list, e =>
            {
                PickLicence(e, "baoBei_DiaoBoLicence1", "YS003");
                Ui.Field<BCComboBox>(Ui.Field<Control>(e, "baoBei_TransferEnterpriseInfo1"), "cbxWay").Text = "公路运输";
                Input(e, 12);
            }));
            Ui.WaitFor(() => Ui.Shows(list, "甲苯"));
            Assert.Equal("0704|0301|12|千克|一号仓库|9102", Row("WII_LICENSE_NO='YS003' AND WII_TUNIT_LICENSE_NO='YS003'"));
            list.Dispose();
        });

        [Fact]
        public void SurplusInIsFiled() => Ui.Run(() =>
        {
            Demo();
            var list = Ui.Open(new BaoBei_Increase_List());
            Assert.Contains("提交成功！", Add<BaoBei_Increase>(list, e => { Fill(e, "盐酸", 3); Ui.Field<BCTextBox>(e, "txtReason").Text = "盘点增溢"; }));
            Ui.WaitFor(() => Ui.Shows(list, "盐酸"));
            Assert.Equal("0706|0306|3|千克|一号仓库|9102", Row("WII_LOST_REASON='盘点增溢'"));
            list.Dispose();
        });

        [Fact]
        public void OpeningStockIsEnteredOnce() => Ui.Run(() =>
        {
            Demo();
            var list = Ui.Open(new frmBeginChemicals());
            Assert.Contains("提交成功！", Add<frmBeginChemicals_Edit>(list, e => Fill(e, "甲苯", 200)));
            Ui.WaitFor(() => Ui.Shows(list, "甲苯"));
            Assert.Equal("0707|0301|200|千克|一号仓库|9102", Row("1=1"));
            using (var d = new Dialogs())
            {
                Ui.Click(Ui.Grid(list).Buttons["add"]);
                Assert.Equal(new[] { "已经进行了申请操作，不能再进行此操作！" }, d.Messages);
            }
            Assert.Equal("1", Db.Scalar("SELECT COUNT(*) FROM BS_WAREHOUSE_INPUT"));
            list.Dispose();
        });

        [Fact]
        public void InternalMoveIsFiledShownAndMovesStock() => Ui.Run(() =>
        {
            Demo();
            string w1 = Db.Scalar("SELECT ID FROM BS_WAREHOUSE_INFO WHERE WI_NAME='一号仓库'");
            Db.Sql("INSERT INTO BS_WAREHOUSE_INFO (ID,EM_ID,WI_NAME,WI_STATUS,WI_CUSTODIAN_NAME,STATUS) VALUES ('W2','" + Statics.EM_ID + "','二号仓库',1,'王五','9106')");
            Db.Sql("INSERT INTO BS_WAREHOUSE_INPUT (ID,EM_ID,WI_ID,WI_NAME,WII_TYPE,WII_PC_CATE_CODE,WII_PC_CATE_NAME,WII_QTY,WII_UNIT,STATUS) VALUES "
                + "('I0','" + Statics.EM_ID + "','" + w1 + "','一号仓库','0702','0301','甲苯',100,'千克','9106')");
            var list = Ui.Open(new InsideAdjust_List());
            Assert.Contains("提交成功！", Add<InsideAdjust_Edit>(list, e =>
            {
                Fill(e, "甲苯", 30);
                PickWarehouse(e, "二号仓库", "select_Storage2");
                string[] boxes = { "bcTextBox2", "bcTextBox3", "bcTextBox4", "bcTextBox5" }, values = { "YS009", "仓库整理", "张明", "无" };
                for (int i = 0; i < boxes.Length; i++) Ui.Field<BCTextBox>(e, boxes[i]).Text = values[i];
                Ui.Field<BCDataTimePicker>(e, "bcDataTimePicker1").Text = "2024-06-01";
                Ui.Field<BCDataTimePicker>(e, "bcDataTimePicker2").Text = "2024-06-02";
            }));
            Ui.WaitFor(() => Ui.Shows(list, "二号仓库"));
            Assert.Equal("0708|0301|30|千克|二号仓库|9102", Row("WII_FROM_ID='" + w1 + "' AND WII_CUSTODIAN='仓库整理'"));
            string shown = null;
            using (var d = new Dialogs())
            {
                d.When<InsideAdjust_Edit>(e => { shown = Ui.Field<Select_Storage>(e, "select_Storage1").SelectText + Ui.Field<UCQty>(e, "ucQty1").Qty; e.Close(); });
                Ui.ClickRowButton(Ui.Grid(list), "二号仓库", "edit");
            }
            Assert.Equal("一号仓库30", shown);
            Db.Sql("UPDATE BS_WAREHOUSE_INPUT SET STATUS='9106'");
            var stock = Ui.Open(new frmStorelist());
            Ui.WaitFor(() => Ui.Shows(stock, "甲苯"));
            Assert.Equal(new[] { "一号仓库70", "二号仓库30" }, Ui.Rows(Ui.Grid(stock)).Select(r => r["WI_NAME"] + r["QTY"]).OrderBy(x => x));
            stock.Dispose();
            list.Dispose();
        });

        [Fact]
        public void WarehouseNotReportedOrLockedIsRefused() => Ui.Run(() =>
        {
            Demo();
            Db.Sql("INSERT INTO BS_WAREHOUSE_INFO (ID,EM_ID,WI_NAME,WI_STATUS,WI_CUSTODIAN_NAME,STATUS) VALUES ('W2','" + Statics.EM_ID + "','二号仓库',1,'王五','9101'),"
                + "('W3','" + Statics.EM_ID + "','三号仓库',0,'赵六','9106')");
            using (var d = new Dialogs())
            {
                string left = null;
                d.When<BaoBei_ShengChanRuKu>(e =>
                {
                    Fill(e, "丙酮", 5, "三号仓库");
                    left = Ui.Field<Select_Storage>(e, "select_Storage1").SelectText;
                    PickWarehouse(e, "二号仓库");
                    Ui.SaveBar(e, "btnSubmit");
                    e.Close();
                });
                new BaoBei_ShengChanRuKu(null).ShowDialog();
                Assert.Equal("", left);
                Assert.Equal(new[] { "该仓库已经被锁定！", "该仓库未完成上报，请更换其他仓库", "提交失败！" }, d.Messages);
            }
            Assert.Equal("0", Db.Scalar("SELECT COUNT(*) FROM BS_WAREHOUSE_INPUT"));
        });

        [Fact]
        public void FilingWithoutWarehouseOrQuantityOrOverLicenceIsRefused() => Ui.Run(() =>
        {
            Demo();
            Licence("8001", "GM002", "甲苯", "0301", 100);
            Db.Sql("INSERT INTO BS_WAREHOUSE_INPUT (ID,WII_TYPE,WII_LICENSE_NO,WII_QTY,STATUS) VALUES ('I1','0702','GM002',90,'9106')");
            using (var d = new Dialogs())
            {
                d.When<BaoBei_ShengChanRuKu>(e => { Fill(e, "丙酮", 0, null); Ui.SaveBar(e, "btnSubmit"); e.Close(); });
                new BaoBei_ShengChanRuKu(null).ShowDialog();
                d.When<BaoBei_RuKu_GouMai>(e => { PickLicence(e, "baoBei_BuyLicence1", "GM002"); Input(e, 11); Ui.SaveBar(e, "btnSubmit"); e.Close(); });
                new BaoBei_RuKu_GouMai(null).ShowDialog();
                Assert.Equal(new[] { "数量必须大于0！\r\n仓库不能为空！\r\n保管员不能为空！", "提交失败！", "购买数量不能大于证明剩余数量10！", "提交失败！" },
                    d.Messages.Select(m => m.Trim()));
            }
            Assert.Equal("1", Db.Scalar("SELECT COUNT(*) FROM BS_WAREHOUSE_INPUT"));
        });

        [Theory]
        [InlineData("BaoBei_RuKu_GouMai_List", "0702")]
        [InlineData("BaoBei_ShengChanRuKu_List", "0701")]
        [InlineData("BaoBei_RuKu_TuiHuo_List", "0705")]
        [InlineData("BaoBei_RuKu_TiaoJi_List", "0703")]
        [InlineData("BaoBei_Ruku_DiaoBo_List", "0704")]
        [InlineData("BaoBei_Increase_List", "0706")]
        [InlineData("frmBeginChemicals", "0707")]
        [InlineData("InsideAdjust_List", "0708")]
        public void EachListShowsOnlyItsOwnType(string form, string type) => Ui.Run(() =>
        {
            Demo();
            foreach (string t in new[] { "0701", "0702", "0703", "0704", "0705", "0706", "0707", "0708" }) Db.Move(true, t, "I" + t, 10, "2024-06-01 10:00:00");
            var f = Ui.Open((Form)Activator.CreateInstance(typeof(frmMain).Assembly.GetType("DrabeVia." + form)));
            Ui.WaitFor(() => Ui.Shows(f, "I" + type));
            Assert.Single(Ui.Rows(Ui.Grid(f)));
            f.Dispose();
        });

        [Fact]
        public void ReturnListFiltersByDate() => Ui.Run(() =>
        {
            Demo();
            Db.Move(true, "0705", "退旧", 1, "2023-03-01 10:00:00");
            Db.Move(true, "0705", "退新", 2, "2024-06-01 10:00:00");
            var f = Ui.Open(new BaoBei_RuKu_TuiHuo_List());
            Ui.WaitFor(() => Ui.Shows(f, "退旧") && Ui.Shows(f, "退新"));
            var panel = new[] { "ucSenQueryW1", "ucSenQuery1" }.Select(n => Ui.Field<Control>(f, n)).Single(p => p.Visible);
            var from = Descendants(panel).OfType<DateTimePicker>().First();
            from.Value = new DateTime(2024, 1, 1);
            from.Checked = true;
            Ui.Click(Ui.Field<Control>(f, "btnQuery"));
            Ui.WaitFor(() => !Ui.Shows(f, "退旧"));
            Assert.True(Ui.Shows(f, "退新"));
            f.Dispose();
        });

        [Fact]
        public void ApprovedFilingRaisesStock() => Ui.Run(() =>
        {
            Demo();
            var list = Ui.Open(new BaoBei_ShengChanRuKu_List());
            Add<BaoBei_ShengChanRuKu>(list, e => Fill(e, "盐酸", 70));
            Assert.Equal(1, WebAccess.WebAccessBase.UploadAll());
            string id = Db.Scalar("SELECT ID FROM BS_WAREHOUSE_INPUT");
            Db.OnPlatform("UPDATE BS_WAREHOUSE_INPUT SET STATUS='9106' WHERE ID='" + id + "';"
                + "UPDATE PIS_CHANGE SET CHANGED='" + DateTime.Now.AddSeconds(1).ToString("yyyy-MM-dd HH:mm:ss") + "' WHERE ROW_ID='" + id + "'");
            new WebAccess.WebAccessBase().GetUpdatedBRdata();
            var stock = Ui.Open(new frmStorelist());
            Ui.WaitFor(() => Ui.Shows(stock, "盐酸"));
            var row = Ui.Rows(Ui.Grid(stock)).Single(r => r["PC_CATE_NAME"] == "盐酸");
            Assert.Equal("70|一号仓库", row["QTY"] + "|" + row["WI_NAME"]);
            stock.Dispose();
            list.Dispose();
        });
    }
}
