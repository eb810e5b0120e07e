using System.Linq;
using PIS.Entities;
using PIS.Utils;

namespace WebAccess
{
    /// <summary>入网协议、责任书（INFO_RESCON，TYPE 为 SysEnums.PolicyType 的代码）</summary>
    public class InfoResconHelper : WebAccessBase<INFO_RESCON, INFO_RESCON>
    {
        public InfoResconHelper(object owner) : base(owner) { }

        /// <summary>该类型最新的一份</summary>
        public INFO_RESCON GetOneByType(string type)
        {
            // With skip 0, top 1 and CREATEDATE descending, this returns the newest row, or null
            // when there is none.
            return (INFO_RESCON)Query1("TYPE='" + (type ?? "").Replace("'", "''") + "'", 0, 1, "CREATEDATE").FirstOrDefault();
        }

        /// <summary>本企业是否已签订该类型最新的一份</summary>
        public static bool CheckIsSign(SysEnums.PolicyType type)
        {
            INFO_RESCON ds = new InfoResconHelper(null).GetOneByType(type.GetEnumStr());
            INFO_RESCON_ENTERPRISE signRecord = ds == null ? null : new InfoResconDetailHelper(null).GetOneByPID(ds.ID);
            // Only a signature on the newest document of the type counts. A record for an older
            // one does not.
            return signRecord != null && signRecord.SIGN_STATUS == SysEnums.SignStatus.YQD.GetEnumStr();
        }
    }
}
