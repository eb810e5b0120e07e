/*
 * Polls every 500 ms until the exit flag is set. When a signing request is flagged, it reads the
 * USB key certificate into shared static fields and ends the process if no result comes back.
 * Static flags report when a read starts and finishes.
 */
using System.Threading;
using PTALib;
using PIS.Entities;
using WebAccess;
using PIS.Utils;
using KernelUtils;
using MsgMgr;

namespace DrabeVia
{
    public class SignMsg
    {
        private bool isRun = false;

        public SignMsg() { }

        public void Run()
        {
            while (!Statics.IsExit)
            {
                Exec();
                Thread.Sleep(500);
            }
            Statics.IsSignStart = false;
        }

        private void Exec()
        {
            if (isRun)
            {
                return;
            }
            isRun = true;
            PIS.Utils.Statics.IsSignStart = true;
            // IsBeginSign is not cleared here, so the key is read again on each pass while it
            // stays set.
            if (PIS.Utils.Statics.IsBeginSign)
            {
                // IsEndSign is false during the read and becomes true only after the result and
                // certificate are stored.
                PIS.Utils.Statics.IsEndSign = false;
                PIS.Utils.Statics.CertSignMessage = "";

                PTALib.Certificate Cert = new CertificateClass();
                bool IsEnvVerRun = false;
                USBKey4Net.USBKeyHelper.CertResult = USBKey4Net.USBKeyHelper.GetCertInfo(ref Cert, ref IsEnvVerRun);
                USBKey4Net.USBKeyHelper.Cert = Cert;
                PIS.Utils.Statics.IsEndSign = true;

                // A null result is logged and then the process instance is ended.
                if (USBKey4Net.USBKeyHelper.CertResult == null)
                {
                    KernelUtils.LogHelper.WriteLog("检测不到证书，直接退出程序");
                    PIS.Utils.Helper.KillInstance();
                }

            }
            isRun = false;
        }
    }
}
