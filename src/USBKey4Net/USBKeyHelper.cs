/*
 * Wraps a PKCS#11 token library and a certificate COM component to detect a hardware token, pick
 * the signing certificate, change the token PIN and sign data. GetCertInfo prefers a certificate
 * from the token's CSP and falls back to a file certificate from a fixed issuer. CheckUSBKey
 * stores its results in the static CertResult and Cert fields. SignLogonData and SignData read
 * those fields and return the trimmed serial number joined to the signature by a bar.
 */
using System;
using PTALib;
using EPAS2KVERPINLib;
using System.Runtime.InteropServices;
using KernelUtils;
using WebAccess;
using PIS.Utils;

namespace USBKey4Net
{
    /// <summary>
    /// 提供一些USB加密锁相关的操作
    /// </summary>
    public class USBKeyHelper
    {
        /// <summary>
        /// 检查是否存在USB加密锁
        /// </summary>
        /// <returns></returns>
        public static bool CheckIsExistUKEY()
        {
            // Stays false unless a slot holding a token is found and the last return code checked
            // is 0.
            bool bRet = false;
            int nRet = 0;
            int lCount = 0;
            try
            {
                // If initialization returns 401 the library is finalized at once. The slot count
                // is then read with a null buffer, and if it is zero the library is initialized
                // again and the count is read once more.
                nRet = USBKeyNative.C_Initialize(System.IntPtr.Zero);
                if (nRet == 401) nRet = USBKeyNative.C_Finalize(System.IntPtr.Zero);

                nRet = USBKeyNative.C_GetSlotList(true, System.IntPtr.Zero, ref lCount);
                if (lCount == 0)
                {
                    nRet = USBKeyNative.C_Initialize(System.IntPtr.Zero);
                    nRet = USBKeyNative.C_GetSlotList(true, System.IntPtr.Zero, ref lCount);
                }

                if (lCount > 0)
                {
                    // The second call fills a pinned array with slot ids. The handle is freed
                    // right after that call, and only the first slot is examined.
                    int[] SlotArry = new int[lCount];

                    GCHandle hSlotArray = GCHandle.Alloc(SlotArry, GCHandleType.Pinned);
                    IntPtr SArray = hSlotArray.AddrOfPinnedObject();

                    nRet = USBKeyNative.C_GetSlotList(true, SArray, ref lCount);
                    if (hSlotArray.IsAllocated)
                        hSlotArray.Free();

                    CK_TOKEN_INFO tInfo = new CK_TOKEN_INFO();

                    nRet = USBKeyNative.C_GetTokenInfo(SlotArry[0], ref tInfo);
                    // If token info returns 400 the library is reinitialized and that call's code
                    // decides the result. A 401 from either step leads to finalization, and its
                    // code decides instead.
                    if (nRet == 400)
                    {
                        nRet = USBKeyNative.C_Initialize(System.IntPtr.Zero);
                    }

                    if (nRet == 401)
                    {
                        nRet = USBKeyNative.C_Finalize(System.IntPtr.Zero);
                    }

                    bRet = (nRet == 0);
                }
            }
            finally
            {
                // Runs on every path, so the library is finalized even after a successful check.
                // ChangePIN initializes it again for its own use.
                nRet = USBKeyNative.C_Finalize(System.IntPtr.Zero);
            }
            return bRet;
        }

        /// <summary>
        /// 获取证书信息
        /// </summary>
        /// <param name="cc"></param>
        /// <param name="isFindUK"></param>
        /// <returns></returns>
        public static CertInfoResult GetCertInfo(ref Certificate cc, ref bool isFindUK)
        {
            // Stays null when neither pass finds a matching certificate, so callers treat null as
            // no certificate.
            CertInfoResult ret = null;
            try
            {
                IiTrusPTA igi = new iTrusPTAClass();

                CertFilter filter = igi.Filter;
                // The filter is cleared, and issuer and serial are set to empty strings, before
                // MyCertificates is read.
                filter.Clear();
                filter.Issuer = "";
                filter.SerialNumber = "";
                Certificates certs = igi.MyCertificates as Certificates;
                //优先判断USBKEY
                if (CheckIsExistUKEY())
                {
                    // cc is passed by reference and is set to every certificate visited. After the
                    // loops it holds the match, or the last certificate examined when none
                    // matched.
                    foreach (ICertificate icert in certs)
                    {
                        cc = icert as Certificate;
                        // The first certificate from the token CSP wins and sets isFindUK. This
                        // pass runs only when CheckIsExistUKEY reports a token.
                        if (cc.CSP == "FEITIAN ePassNG RSA Cryptographic Service Provider")
                        {
                            isFindUK = true;
                            ret = new CertInfoResult();
                            ret.CERTISSUERDN = cc.Issuer;
                            ret.CERTSUBJECTDN = cc.Subject;
                            ret.CERTSERIALNUMBER = cc.SerialNumber;
                            ret.CERTNOTBEFORE = cc.ValidFrom;
                            ret.CERTNOTAFTER = cc.ValidTo;
                            break;
                        }
                    }
                }

                // The fallback skips token-CSP certificates and takes the first one whose issuer
                // DN starts with the fixed prefix.
                if (!isFindUK)
                {
                    foreach (ICertificate icert in certs)
                    {
                        cc = icert as Certificate;
                        if (cc.CSP != "FEITIAN ePassNG RSA Cryptographic Service Provider" && cc.Issuer.StartsWith("O=示范网络科技有限公司, OU=技术部, CN=示范网络科技有限公司用户CA"))
                        {
                            ret = new CertInfoResult();
                            ret.CERTISSUERDN = cc.Issuer;
                            ret.CERTSUBJECTDN = cc.Subject;
                            ret.CERTSERIALNUMBER = cc.SerialNumber;
                            ret.CERTNOTBEFORE = cc.ValidFrom;
                            ret.CERTNOTAFTER = cc.ValidTo;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Logged locally and to the client log before rethrowing, so CheckUSBKey.Run logs
                // the same failure again.
                LogHelper.WriteLog("获取证书异常：", ex);
                LogClientHelperHelper.Default.SaveClientLog("获取证书", ex);
                throw ex;
            }
            return ret;
        }

        /// <summary>
        /// 使用指定PIN码登陆
        /// </summary>
        /// <param name="name"></param>
        /// <param name="spin"></param>
        /// <returns></returns>
        public static bool LogonUsbKey(string name, string spin)
        {
            VerPIN oVerPIN;
            oVerPIN = new VerPIN();
            int ret = 0;
            string csp = "FEITIAN ePassNG RSA Cryptographic Service Provider";
            //文件证书
            if (name == "文件证书")
            {
                csp = "Microsoft Enhanced Cryptographic Provider v1.0";
            }
            else
            {
                ret = oVerPIN.SetUKeyPINWithCSP(spin, csp);
            }
            return ret == 0;
        }

        /// <summary>
        /// 必须在选择证书窗口之后才能获取证书
        /// </summary>
        /// <returns></returns>
        public static CertInfoResult GetCertInfo()
        {
            Certificate cc = new CertificateClass();
            bool isFindUK = false;
            // The fresh certificate object is passed only to satisfy the ref parameter; it is
            // discarded and only the details are returned.
            CertInfoResult ret = GetCertInfo(ref cc, ref isFindUK);
            return ret;
        }

        public static Certificate GetCert()
        {
            // Returns whatever GetCertInfo left in cc, which is the last certificate examined when
            // nothing matched.
            Certificate cc = new CertificateClass();
            bool isFindUK = false;
            GetCertInfo(ref cc, ref isFindUK);
            return cc;
        }

        /// <summary>
        /// Written by CheckUSBKey on each poll and read by SignLogonData and SignData. Both stay
        /// null until a poll runs, and CertResult is null again whenever a poll finds nothing.
        /// </summary>
        public static CertInfoResult CertResult;
        public static Certificate Cert;

        /// <summary>
        /// 在权限校验之前获取签名（已包含证书SN）
        /// </summary>
        /// <returns></returns>
        public static string SignLogonData()
        {
            string sRet = "";
            try
            {
                // NUL characters are removed from the subject DN before it is signed behind a
                // fixed prefix.
                string subjectdn = CertResult.CERTSUBJECTDN.Replace("\0", "");
                string sn = CertResult.CERTSERIALNUMBER;
                // TrimStart with the characters of "00" strips every leading zero, so 000A1F
                // becomes A1F. A serial that starts with a single zero, such as 0A1F, is kept
                // whole.
                if (sn.StartsWith("00")) sn = CertResult.CERTSERIALNUMBER.TrimStart(("00").ToCharArray());
                sRet = sn + "|" + Cert.SignLogonData("LOGONDATA:" + subjectdn, PTALib.OPTION.OPTION_REMOVEKEYPAIR);
            }
            catch (Exception ex)
            {
                // When CertResult or Cert is still null the resulting exception lands here, and an
                // empty string is returned.
                LogHelper.WriteLog("签名异常", ex);
            }
            return sRet;
        }

        /// <summary>
        /// 修改PIN码
        /// </summary>
        /// <param name="oldPin"></param>
        /// <param name="newPin"></param>
        /// <param name="isAdmin"></param>
        /// <returns></returns>
        public static bool ChangePIN(string oldPin, string newPin, bool isAdmin)
        {
            // Stays false when no slot holding a token is found.
            bool bRet = false;

            try
            {
                int nRet = 0;
                int lCount = 0;
                nRet = USBKeyNative.C_Initialize(System.IntPtr.Zero);
                if (nRet == 401) nRet = USBKeyNative.C_Finalize(System.IntPtr.Zero);

                nRet = USBKeyNative.C_GetSlotList(true, System.IntPtr.Zero, ref lCount);
                if (lCount == 0)
                {
                    nRet = USBKeyNative.C_Initialize(System.IntPtr.Zero);
                    nRet = USBKeyNative.C_GetSlotList(true, System.IntPtr.Zero, ref lCount);
                }

                if (lCount > 0)
                {
                    int[] SlotArry = new int[lCount];

                    GCHandle hSlotArray = GCHandle.Alloc(SlotArry, GCHandleType.Pinned);
                    IntPtr SArray = hSlotArray.AddrOfPinnedObject();

                    nRet = USBKeyNative.C_GetSlotList(true, SArray, ref lCount);
                    if (hSlotArray.IsAllocated)
                        hSlotArray.Free();

                    int hSession = 0;

                    // Opens a read-write serial session on the first slot, with flags 2 | 4 = 6.
                    nRet = USBKeyNative.C_OpenSession(SlotArry[0],
                        USBKeyNative.CKF_RW_SESSION | USBKeyNative.CKF_SERIAL_SESSION,
                        IntPtr.Zero,
                        IntPtr.Zero,
                        ref hSession);
                    // bOk collects only the open, login and set-PIN results; the logout and close
                    // codes are ignored.
                    bool bOk = (nRet == 0);

                    // PINs are passed as UTF-8 bytes together with their byte length, so a
                    // non-ASCII PIN's length counts bytes, not characters.
                    byte[] oldPin_bytes = System.Text.Encoding.UTF8.GetBytes(oldPin);

                    // An admin logs in as the security officer (0), anyone else as the normal user
                    // (1). C_SetPIN then changes the PIN of whichever user is logged in.
                    nRet = USBKeyNative.C_Login(hSession, isAdmin ? USBKeyNative.CKU_SO : USBKeyNative.CKU_USER, oldPin_bytes, oldPin_bytes.Length);
                    bOk = bOk && nRet == 0;

                    byte[] newPin_bytes = System.Text.Encoding.UTF8.GetBytes(newPin);

                    nRet = USBKeyNative.C_SetPIN(hSession, oldPin_bytes, oldPin_bytes.Length, newPin_bytes, newPin_bytes.Length);
                    bOk = bOk && nRet == 0;

                    nRet = USBKeyNative.C_Logout(hSession);

                    if (hSession != 0)
                    {
                        nRet = USBKeyNative.C_CloseSession(hSession);
                    }

                    bRet = bOk;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Finalization runs even when an exception occurs, and the exception still reaches
                // the caller.
                USBKeyNative.C_Finalize(System.IntPtr.Zero);
            }
            return bRet;
        }

        public static string SignData(string msg)
        {
            // Returns an empty string when no certificate has been found yet or no PIN is stored.
            if (CertResult == null || string.IsNullOrEmpty(Statics.CertPin))
            {
                return "";
            }

            // The empty name selects the token-CSP path, and the returned flag is not checked.
            LogonUsbKey("", Statics.CertPin);

            // Unlike SignLogonData, this strips leading zeros unconditionally and does not remove
            // NUL characters from the message.
            string sRet = CertResult.CERTSERIALNUMBER.TrimStart(("00").ToCharArray()) + "|" + Cert.SignLogonData("LOGONDATA:" + msg, PTALib.OPTION.OPTION_REMOVEKEYPAIR);
            return sRet;
        }
    }

    /// <summary>
    /// GetCertInfo fills only the issuer, subject, serial number and validity dates; the other
    /// fields are not set by the code here.
    /// </summary>
    public class CertInfoResult
    {
        public string CERTISSUERDN;
        public string CERTISSUERHASHMD5;
        public DateTime? CERTAPPROVALDATE;
        public string CERTSERIALNUMBER;
        public string CERTSIGNBUF;
        public string CERTSIGNBUFP7;
        public string CERTSUBJECTDN;
        public string CERTSUBJECTHASHMD5;
        public DateTime? CERTNOTBEFORE;
        public DateTime? CERTNOTAFTER;
        public DateTime? CERTREQDATE;
        public DateTime? CERTSIGNDATE;
    }
}
