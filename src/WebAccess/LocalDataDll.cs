/*
 * Copies the version, file name and download URL of an UpdateInfo into plain fields. frmUpdate
 * reads them for its title, its temp file name and its download.
 */
using PISWebService;

namespace WebAccess
{
    /// <summary>
    /// 服务器提供的客户端更新包
    /// </summary>
    public class LocalDataDll
    {
        public string Version;
        public string FileName;
        public string Url;

        public LocalDataDll(UpdateInfo info)
        {
            Version = info.Version;
            FileName = info.FileName;
            Url = info.Url;
        }
    }
}
