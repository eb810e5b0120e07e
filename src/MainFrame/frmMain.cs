/*
 * Main window: a menu built from a table of groups, titles and form factories, and a tab control
 * that hosts each opened form as a borderless child. The home page sits in the first tab and
 * cannot be closed from the UI. Forms can also be opened by class name, from code and from three
 * NotifyAndSubscribe messages. Closing a hosted form removes its tab and returns to the home tab,
 * and closing the main window sets Statics.IsExit and exits the application.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using PIS.Entities;
using PIS.Utils;

namespace DrabeVia
{
    /// <summary>
    /// 主窗体：菜单、首页、按名称打开窗体
    /// </summary>
    public class frmMain : Form
    {
        private MenuStrip menuStrip1 = new MenuStrip();
        /// <summary>
        /// Each page's Tag holds the form it hosts, which CloseTab relies on.
        /// </summary>
        private TabControl tabForms = new TabControl();

        public frmMain()
        {
            Text = "易制毒化学品企业端 - " + Statics.EI_NAME;
            // Bounds are set to the working area before maximizing, so restoring the window gives
            // one that fills the working area.
            Bounds = Screen.PrimaryScreen.WorkingArea;
            WindowState = FormWindowState.Maximized;
            tabForms.Dock = DockStyle.Fill;
            // Double-clicking a tab closes the selected page, except the home page.
            tabForms.DoubleClick += delegate { CloseTab(tabForms.SelectedTab); };
            Controls.Add(tabForms);
            // The tab control is added before the menu, so the menu is docked first and the tab
            // control fills the space below it.
            Controls.Add(menuStrip1);
            MainMenuStrip = menuStrip1;
            BuildMenu();

            // Each of the three message types carries a class name in e.Arg, which is passed to
            // OpenForm.
            NotifyAndSubscribe.Subscribe<EventArgs<string, Main>>().Handler += (s, e) => OpenForm(e.Arg);
            NotifyAndSubscribe.Subscribe<EventArgs<string, Main, BS_BUYLICENSE_APPLY>>().Handler += (s, e) => OpenForm(e.Arg);
            NotifyAndSubscribe.Subscribe<EventArgs<string, Main, BS_TRALICENSE_APPLY>>().Handler += (s, e) => OpenForm(e.Arg);

            // The home tab is opened first, so it stays at index 0.
            ShowInTab(new Main(), "首页");
            FormClosed += delegate { Statics.IsExit = true; Application.Exit(); };
        }

        /// <summary>
        /// 菜单：分组、标题、窗体
        /// </summary>
        private static readonly Tuple<string, string, Func<Form>>[] MenuItems =
        {
            // 许可证/备案证明申请
            Tuple.Create<string, string, Func<Form>>("许可申请", "购买申请", () => new frmOneClassApplyList()),
            Tuple.Create<string, string, Func<Form>>("许可申请", "个人第三类购买备案", () => new frmPersonApplyList()),
            Tuple.Create<string, string, Func<Form>>("许可申请", "进口申请", () => new frmImport_Apply_List()),
            Tuple.Create<string, string, Func<Form>>("许可申请", "运输申请", () => new frmTransferList()),
            Tuple.Create<string, string, Func<Form>>("许可申请", "调剂证明申请", () => new Apply_AdjustCertList()),
            Tuple.Create<string, string, Func<Form>>("许可申请", "退货证明申请", () => new Apply_ReturnCertList()),
            Tuple.Create<string, string, Func<Form>>("许可申请", "废料回购申请", () => new Apply_WasteReturnList()),
            Tuple.Create<string, string, Func<Form>>("许可申请", "外地证录入", () => new frmOutCertList()),
            // 证件管理
            Tuple.Create<string, string, Func<Form>>("许可证", "许可证查询打印", () => new Check_MyCertsList()),
            Tuple.Create<string, string, Func<Form>>("许可证", "许可证注销", () => new CancellationsList()),
            Tuple.Create<string, string, Func<Form>>("许可证", "许可证核销", () => new CancelAfterVerification_List()),
            Tuple.Create<string, string, Func<Form>>("许可证", "申请撤销", () => new FailsToSubmit_CertsList()),
            Tuple.Create<string, string, Func<Form>>("许可证", "购买证使用情况", () => new frmBuyCertificateUse(SysEnums.BR_Type.COMPANY_LICENSE)),
            Tuple.Create<string, string, Func<Form>>("许可证", "运输证使用情况", () => new frmBuyCertificateUse(SysEnums.BR_Type.TRANSPORT)),
            Tuple.Create<string, string, Func<Form>>("许可证", "调剂证明使用情况", () => new frmBuyCertificateUse(SysEnums.BR_Type.ADJUST)),
            Tuple.Create<string, string, Func<Form>>("许可证", "购买许可证续表打印", () => new frmXuBiaoPrint()),
            Tuple.Create<string, string, Func<Form>>("许可证", "运输许可证续表打印", () => new trafrmXuBiaoPrint()),
            Tuple.Create<string, string, Func<Form>>("许可证", "运输备案证明续表打印", () => new trafrmXuBiaoPrintThree()),
            // 入库备案
            Tuple.Create<string, string, Func<Form>>("入库备案", "购买入库", () => new BaoBei_RuKu_GouMai_List()),
            Tuple.Create<string, string, Func<Form>>("入库备案", "生产入库", () => new BaoBei_ShengChanRuKu_List()),
            Tuple.Create<string, string, Func<Form>>("入库备案", "退货入库", () => new BaoBei_RuKu_TuiHuo_List()),
            Tuple.Create<string, string, Func<Form>>("入库备案", "调剂入库", () => new BaoBei_RuKu_TiaoJi_List()),
            Tuple.Create<string, string, Func<Form>>("入库备案", "调拨入库", () => new BaoBei_Ruku_DiaoBo_List()),
            Tuple.Create<string, string, Func<Form>>("入库备案", "增溢入库", () => new BaoBei_Increase_List()),
            Tuple.Create<string, string, Func<Form>>("入库备案", "内部调拨", () => new InsideAdjust_List()),
            Tuple.Create<string, string, Func<Form>>("入库备案", "期初化学品", () => new frmBeginChemicals()),
            // 出库备案
            Tuple.Create<string, string, Func<Form>>("出库备案", "销售出库", () => new BaoBei_ChuKu_Saled_List()),
            Tuple.Create<string, string, Func<Form>>("出库备案", "使用出库", () => new BaoBei_ChuKu_ShiYong_List()),
            Tuple.Create<string, string, Func<Form>>("出库备案", "退货出库", () => new BaoBei_ChuKu_TuiHuo_List()),
            Tuple.Create<string, string, Func<Form>>("出库备案", "调剂出库", () => new BaoBei_ChuKu_TiaoJi_List()),
            Tuple.Create<string, string, Func<Form>>("出库备案", "调拨出库", () => new BaoBei_ChuKu_DiaoBo_List()),
            Tuple.Create<string, string, Func<Form>>("出库备案", "报损出库", () => new BaoBei_Loss_List()),
            Tuple.Create<string, string, Func<Form>>("库存", "单位库存", () => new frmStorelist()),
            Tuple.Create<string, string, Func<Form>>("库存", "仓库列表", () => new frmStorageList()),
            Tuple.Create<string, string, Func<Form>>("库存", "库存变更记录", () => new WarehouseStore_ChangedLog()),
            Tuple.Create<string, string, Func<Form>>("台账", "购买台账", () => new frmBuyLedger()),
            Tuple.Create<string, string, Func<Form>>("台账", "销售台账", () => new frmSellLedgercs()),
            Tuple.Create<string, string, Func<Form>>("台账", "使用台账", () => new frmUseLedger()),
            Tuple.Create<string, string, Func<Form>>("台账", "生产台账", () => new frmProductionLedger()),
            Tuple.Create<string, string, Func<Form>>("台账", "运输台账", () => new frmTrainLedger()),
            Tuple.Create<string, string, Func<Form>>("台账", "进口台账", () => new frmImportLedger()),
            Tuple.Create<string, string, Func<Form>>("台账", "出口台账", () => new frmExportLedger()),
            Tuple.Create<string, string, Func<Form>>("台账", "仓储台账", () => new frmStorageLedger()),
            // 报表
            Tuple.Create<string, string, Func<Form>>("报表", "购买入库报表", () => new frmBuyRuKu()),
            Tuple.Create<string, string, Func<Form>>("报表", "销售出库报表", () => new frmSellChuKu()),
            Tuple.Create<string, string, Func<Form>>("报表", "生产报备报表", () => new frmProductionBaobei()),
            Tuple.Create<string, string, Func<Form>>("报表", "库存报表", () => new frmProductionStore()),
            Tuple.Create<string, string, Func<Form>>("报表", "年度统计", () => new frmReportYear()),
            Tuple.Create<string, string, Func<Form>>("报表", "企业年度情况上报", () => new ReportYearStat()),
            Tuple.Create<string, string, Func<Form>>("单位信息", "从业人员", () => new frmEmployeeList()),
            Tuple.Create<string, string, Func<Form>>("单位信息", "基础信息", () => new frmBaseInfo()),
            Tuple.Create<string, string, Func<Form>>("单位信息", "基本信息记录查看", () => new frmBaseInfo(new WebAccess.EnterPriseHelper().GetCurrentBaseInfo())),
            Tuple.Create<string, string, Func<Form>>("单位信息", "基本信息变更", () => new frmEnterpriseChangeInfo(new WebAccess.EnterPriseHelper().GetLastChange() ?? new WebAccess.EnterPriseHelper().GetCurrentBaseInfo())),
            Tuple.Create<string, string, Func<Form>>("单位信息", "账户信息", () => new frmPiseInfo(Statics.UserID)),
            Tuple.Create<string, string, Func<Form>>("单位信息", "单位基本信息维护", () => new frmEnterpriseDefendEidt(new WebAccess.EnterPriseHelper().GetCurrentBaseInfo())),
            Tuple.Create<string, string, Func<Form>>("单位信息", "证件", () => new Identity_List()),
            Tuple.Create<string, string, Func<Form>>("单位信息", "信息员", () => new frmMessagerInfo(new WebAccess.EnterPriseMessagerHelper().GetCurrent())),
            Tuple.Create<string, string, Func<Form>>("单位信息", "单位关系", () => new frmRelationlist()),
            Tuple.Create<string, string, Func<Form>>("单位信息", "记忆备份", () => new frmRemBackupList()),
            Tuple.Create<string, string, Func<Form>>("单位信息", "新增记忆信息", () => new frmRemInfo(null)),
            Tuple.Create<string, string, Func<Form>>("单位信息", "化学品信息", () => new frmChemCateInfoList()),
            // 通知公告
            Tuple.Create<string, string, Func<Form>>("通知公告", "门户首页", () => new FirstForm()),
            Tuple.Create<string, string, Func<Form>>("通知公告", "入网协议", () => new frmConfidentialAgree(SysEnums.PolicyType.YWRWXY.GetEnumStr())),
            Tuple.Create<string, string, Func<Form>>("通知公告", "责任书", () => new frmConfidentialAgree(SysEnums.PolicyType.FWZRS.GetEnumStr())),
            Tuple.Create<string, string, Func<Form>>("通知公告", "举报投诉", () => new frmRepComList()),
        };

        private void BuildMenu()
        {
            // GroupBy keeps groups in order of first appearance and items in table order, so the
            // menu follows the table; entries of one group placed apart still join the same menu.
            foreach (var group in MenuItems.GroupBy(m => m.Item1))
            {
                ToolStripMenuItem top = new ToolStripMenuItem(group.Key);
                foreach (var item in group)
                {
                    // The factory runs on every click, so each click opens a fresh instance in a
                    // new tab even if that page is already open.
                    Func<Form> create = item.Item3;
                    // The tab title is the menu title, not the form's Text.
                    top.DropDownItems.Add(item.Item2, null, delegate { ShowInTab(create(), item.Item2); });
                }
                menuStrip1.Items.Add(top);
            }
            // "Home" is placed first and "close current page" last, around the grouped menus.
            menuStrip1.Items.Insert(0, new ToolStripMenuItem("首页", null, delegate { tabForms.SelectedIndex = 0; }));
            menuStrip1.Items.Add(new ToolStripMenuItem("关闭当前页", null, delegate { CloseTab(tabForms.SelectedTab); }));
        }

        /// <summary>
        /// 按类名打开窗体
        /// </summary>
        public Form OpenForm(string name)
        {
            // Tries DrabeVia.<name> first, then any type in this assembly with that simple name
            // that derives from Form; e.g. "frmStorelist" resolves on the first try.
            Type type = typeof(frmMain).Assembly.GetType("DrabeVia." + name)
                ?? typeof(frmMain).Assembly.GetTypes().FirstOrDefault(t => t.Name == name && typeof(Form).IsAssignableFrom(t));
            if (type == null)
            {
                MessageBox.Show("找不到功能：" + name, "提示");
                return null;
            }
            // The type needs a public parameterless constructor; the tab title comes from the new
            // form's Text.
            Form form = (Form)Activator.CreateInstance(type);
            return ShowInTab(form, form.Text);
        }

        private Form ShowInTab(Form form, string title)
        {
            TabPage page = new TabPage(title) { Tag = form };
            // A form must stop being top-level before it can be placed inside a tab page.
            form.TopLevel = false;
            form.FormBorderStyle = FormBorderStyle.None;
            form.Dock = DockStyle.Fill;
            // Home is selected before the page is removed, so home rather than a neighbouring page
            // becomes current.
            form.FormClosed += delegate { tabForms.SelectedIndex = 0; tabForms.TabPages.Remove(page); };
            page.Controls.Add(form);
            tabForms.TabPages.Add(page);
            tabForms.SelectedTab = page;
            form.Show();
            return form;
        }

        private void CloseTab(TabPage page)
        {
            // Index 0 (home) is refused, and a null page or one no longer in the tab control
            // (index -1) is ignored.
            if (page != null && tabForms.TabPages.IndexOf(page) > 0)
            {
                ((Form)page.Tag).Close();
            }
        }
    }
}
