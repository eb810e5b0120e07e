/*
 * Shows the main window, then starts background threads: one that syncs through
 * WebAccessBase.UploadAll, plus a SignMsg thread when the user logged on with a key.
 */
using System.Threading;
using PIS.Utils;

namespace DrabeVia
{
    /// <summary>
    /// 登录成功后加载主窗体
    /// </summary>
    public class SplashHelper
    {
        public void LoadMainForm()
        {
            frmMain main = new frmMain();
            main.Show();

            SynHelper syn = new SynHelper();
            syn.OnSyn += delegate { WebAccess.WebAccessBase.UploadAll(); };
            // Background threads do not keep the process alive after the application exits.
            new Thread(syn.Run) { IsBackground = true }.Start();
            if (Statics.isKeyLogon)
            {
                new Thread(new SignMsg().Run) { IsBackground = true }.Start();
            }
        }
    }
}
