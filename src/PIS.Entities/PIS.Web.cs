/*
 * Re-exposes two entity types under the PIS.Web namespace as empty subclasses.
 */
namespace PIS.Web
{
    public class SYS_DOC_IDCARD : PIS.Entities.SYS_DOC_IDCARD
    {
    }

    public class REPORT_UPLOAD : PIS.Entities.REPORT_UPLOAD
    {
    }
}
