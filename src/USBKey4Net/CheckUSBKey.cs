/*
 * Polls about once a second for a signing certificate and raises OnFindUsbKey with its kind, or
 * OnLostUsbKey when none is found. The events fire on every pass, not only when the result
 * changes. Each pass stores the certificate and its details in USBKeyHelper's static Cert and
 * CertResult, which the signing helpers read later. Run blocks the calling thread until the static
 * isExit is set.
 */
using System;
using System.Threading;
using KernelUtils;  
using PIS.Utils;

namespace USBKey4Net
{
    public delegate void FindUsbKey(string model);
    public delegate void LostUsbKey();

    public class CheckUSBKey
    {
        private bool isRun = false;
        /// <summary>
        /// Static, so setting it stops every poller after its current pass.
        /// </summary>
        public static bool isExit = false;

        private bool isFind = false;

        public event FindUsbKey OnFindUsbKey;

        private void DoFindUsbKey(string model)
        {
            if (OnFindUsbKey != null)
            {
                OnFindUsbKey(model);
            }
        }

        public event LostUsbKey OnLostUsbKey;

        private void DoLostUsbKey()
        {
            if (OnLostUsbKey != null)
            {
                OnLostUsbKey();
            }
        }

        public void Run()
        {
            while (!CheckUSBKey.isExit)
            {
                try
                {
                    DoRun();
                    Thread.Sleep(1000);
                }
                catch (Exception e)
                {
                    LogHelper.WriteLog("检查USBKEY异常：",e);
                    WebAccess.LogClientHelperHelper.Default.SaveClientLog("检查KEY",e);
                    // The sleep is skipped after an exception, so the next pass starts at once.
                    continue;
                }
            }
        }

        private void DoRun()
        {
            // Prevents overlapping passes. The finally block clears the flag even when the
            // certificate lookup throws.
            if (isRun)
            {
                return;
            }

            isRun = true;
            try
            {
            bool isFindUk = false;
            PTALib.Certificate cc = new PTALib.CertificateClass();
            USBKeyHelper.CertResult = USBKeyHelper.GetCertInfo(ref cc, ref isFindUk);

            USBKeyHelper.Cert = cc;

            // Subscribers get the token label when the certificate came from the hardware token,
            // and the file-certificate label otherwise. LogonUsbKey skips PIN entry only for the
            // file-certificate label.
            if (USBKeyHelper.CertResult != null)
            {
                string certType = "文件证书";
                if (isFindUk)
                {
                    certType = "ePass3000";
                }
                DoFindUsbKey(certType);
            }
            else
            {
                DoLostUsbKey();
            }
            }
            finally
            {
                isRun = false;
            }
        }

    }
}
