/*
 * Binds the generic data access base to the combined application view, used as both the read type
 * and the write type.
 */
using PIS.Entities;

namespace WebAccess
{
    /// <summary>本单位的全部业务申请（视图 VL_ZALL_LIST_APPLY：购买、运输、调剂、退货）</summary>
    public class BRApplyHelper : WebAccessBase<VL_ZALL_LIST_APPLY, VL_ZALL_LIST_APPLY>
    {
        public BRApplyHelper(object owner) : base(owner) { }
    }
}
