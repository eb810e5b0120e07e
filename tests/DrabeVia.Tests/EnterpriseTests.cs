using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using CommonCtrls;
using CommonCtrls.BaseCtrls;
using PIS.Utils;
using ValidateId;
using Xunit;

namespace DrabeVia.Tests
{
    /// <summary>Issue 12: enterprise information, ID documents, reference data, notices, agreements, complaints, portal.</summary>
    [Collection("app")]
    public class EnterpriseTests
    {
        /// <summary>The demo enterprise's database with the static data frmLogon loads after logon.</summary>
        static void Demo()
        {
            Db.Demo();
            typeof(frmLogon).GetMethod("LoadStaticData", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(FormatterServices.GetUninitializedObject(typeof(frmLogon)), null);
        }

        /// <summary>The main frame's menu entry (group, title) creates the form.</summary>
        static Form Menu(string title)
        {
            var items = (Tuple<string, string, Func<Form>>[])typeof(frmMain).GetField("MenuItems", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            return Ui.Open(items.Single(i => i.Item2 == title).Item3());
        }

        static void Save(Form f, string evt) => Ui.Raise(Ui.Field<UCSaveControl>(f, "ucSaveControl1"), evt);

        static T F<T>(object o, string name)
        {
            for (Type t = o.GetType(); ; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
                if (f != null) return (T)f.GetValue(o);
            }
        }

        static IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));

        static string TempFile(string name, byte[] content)
        {
            string file = Path.Combine(Path.GetDirectoryName(Statics.LocalDBFile), name);
            File.WriteAllBytes(file, content);
            return file;
        }

        [Fact]
        public void BaseInfoChangeIsSubmittedThenShownWithOldAndNewValues() => Ui.Run(() =>
        {
            Demo();
            using (var d = new Dialogs())
            {
                var f = Menu("基础信息");
                var panel = All(f).OfType<USE_QiYe>().Single();
                var phone = F<BCTextBox>(panel, "txtPhone");
                Assert.Equal("020-80000001", phone.Text);
                Assert.False(phone.Enabled);
                Assert.Equal("使用单位", F<CustDataDict>(f, "custDataDict1").Text);

                Ui.Click(F<Control>(f, "btnApplyEdit"));
                Assert.True(phone.Enabled);
                phone.Text = "020-80000099";
                Ui.Click(F<Control>(f, "btnSubmit"));
                Assert.Equal("提交修改成功，请到[基本信息变更记录]中查询！", d.Messages.Last());
                Assert.False(F<Control>(f, "btnApplyEdit").Enabled);   // a change is waiting for approval
                f.Dispose();

                var c = Menu("基本信息变更");
                var row = Ui.Rows(Ui.Grid(c)).Single();
                Assert.Equal("电话", row["NAME_CN"]);
                Assert.Equal("020-80000001", row["OLD_VALUE"]);
                Assert.Equal("020-80000099", row["NEW_VALUE"]);
                Assert.Equal("示范化工有限公司", F<BCTextBox>(c, "txtCompanyName").Text);
                c.Dispose();
            }
        });

        [Fact]
        public void BaseInfoChangeWithEmptyRequiredFieldIsRefused() => Ui.Run(() =>
        {
            Demo();
            using (var d = new Dialogs())
            {
                var f = Menu("基础信息");
                var panel = All(f).OfType<USE_QiYe>().Single();
                Ui.Click(F<Control>(f, "btnApplyEdit"));
                F<BCTextBox>(panel, "txtName").Text = "";
                Ui.Click(F<Control>(f, "btnSubmit"));
                Assert.Equal("单位名称不能为空！", d.Messages.Last().Trim());
                Assert.Equal("0", Db.Scalar("SELECT COUNT(*) FROM BS_ENTERPRISE_INFO WHERE ISUSE=0"));
                f.Dispose();
            }
        });

        [Fact]
        public void AccountInfoShowsTypeClassAndPoliceOffice() => Ui.Run(() =>
        {
            Demo();
            var f = Menu("账户信息");
            Assert.Equal("使用单位", F<CustDataDict>(f, "custDataDict1").Text);
            Assert.Equal("企业", F<CustDataDict>(f, "custDataDict2").Text);
            Assert.True(F<BCCheckEdit>(f, "chkA").Checked);
            Assert.StartsWith(Db.Scalar("SELECT DEPT_NAME FROM BS_ENTERPRISE_INFO"), F<Control>(f, "custDeptCombox1").Text);
            f.Dispose();
        });
    }
}
