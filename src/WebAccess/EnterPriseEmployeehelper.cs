/*
 * Binds the generic data access base, with no owner, to the enterprise employee entity for reads
 * and writes.
 */
using PIS.Entities;

namespace WebAccess
{
    /// <summary>企业职员（BS_ENTERPRISE_EMPLOYEE）</summary>
    public class EnterPriseEmployeehelper : WebAccessBase<BS_ENTERPRISE_EMPLOYEE, BS_ENTERPRISE_EMPLOYEE>
    {
        public EnterPriseEmployeehelper() : base(null) { }
    }
}
