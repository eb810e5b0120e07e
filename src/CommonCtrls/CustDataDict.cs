/*
 * Dictionary combo box with two ways to fill it. Setting CODE loads a category from
 * StaticData.DataDicts; setting PARENTID loads child entries through DataHelper.GetDictWithID.
 * Both replace the list, so the current selection is lost. The select helpers map between entries
 * and their DD_CODE or DD_NAME.
 */
using System.Collections.Generic;
using System.Linq;
using CommonCtrls.BaseCtrls;
using PIS.Entities;

namespace CommonCtrls
{
    /// <summary>数据字典下拉框：CODE 为字典类别代码（列出登录时载入的该类各项），PARENTID 为上级项的 ID（列出本地库中其下级项）</summary>
    public class CustDataDict : BCComboBox
    {
        string code;
        int parentId;

        public string CODE
        {
            get { return code; }
            // A null or unknown code empties the list.
            set { code = value; Fill(Dict(value)); }
        }

        public int PARENTID
        {
            get { return parentId; }
            set
            {
                parentId = value;
                // Zero only stores the value. The current items stay.
                if (value != 0) Fill(WebAccess.DataHelper.GetDictWithID(value));
            }
        }

        static List<SYS_DATA_DICT> Dict(string code)
        {
            List<SYS_DATA_DICT> list;
            lock (StaticData.DataDicts)
                return code != null && StaticData.DataDicts.TryGetValue(code, out list) ? list : new List<SYS_DATA_DICT>();
        }

        void Fill(List<SYS_DATA_DICT> items)
        {
            Items.Clear();
            if (items != null) Items.AddRange(items.ToArray());
        }

        /// <summary>所选项的代码，未选为 null</summary>
        public string SelectCode()
        {
            SYS_DATA_DICT d = SelectedItem as SYS_DATA_DICT;
            return d == null ? null : d.DD_CODE;
        }

        public void SetSetlectItemFromCode(string code)
        {
            // When no entry has the code, the selection is cleared.
            SelectedItem = Items.Cast<SYS_DATA_DICT>().FirstOrDefault(d => d.DD_CODE == code);
        }

        /// <summary>按代码或名称选中</summary>
        public void SetSelectItemString(string s)
        {
            // The first entry in list order whose code or name equals s wins.
            SelectedItem = Items.Cast<SYS_DATA_DICT>().FirstOrDefault(d => d.DD_CODE == s || d.DD_NAME == s);
        }
    }
}
