/*
 * Process-wide mutable settings and session state held in public static fields: the current
 * enterprise and user, connection and signing flags, the local database location, and UI column
 * widths and input patterns. Most fields start unset and are filled at run time. Only IsExit is
 * volatile; the other fields have no cross-thread protection.
 */
using System;
using System.Configuration;
using System.IO;

namespace PIS.Utils
{
    /// <summary>
    /// 全局静态信息（登录企业、用户、本地库、界面参数）
    /// </summary>
    public static class Statics
    {
        // 当前企业
        public static string EM_ID;
        public static string E_ID;
        public static bool E_Update;
        public static string EI_NAME;
        public static string EI_CLASS;
        public static int EM_ID_VER;
        public static bool IsLock;
        public static int INPUT_TYPE;

        // 当前用户及所属公安机关
        public static string UserID;
        public static string UserName;
        public static string OrgName;
        public static string OrgCode;
        public static string OrgSysCode;

        // 运行状态
        public static volatile bool IsExit;
        public static bool IsConnect;
        public static bool IsConnectServer;
        public static bool IsSignStart;
        public static bool IsBeginSign;
        public static bool IsEndSign;
        public static string CertSignMessage;
        /// <summary>
        /// Read once when the class is first used; only the exact string "1" turns key logon on,
        /// and a missing setting leaves it off.
        /// </summary>
        public static bool isKeyLogon = ConfigurationManager.AppSettings["isKeyLogon"] == "1";
        public static string CertPin;
        public static DateTime afterTime;
        public static string SkinName;

        // 本地数据库
        public static string LocalDBFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "pis.db");
        public static string LocalDBPwd = "";
        public static string DefaultTableName = "pis.db";
        public static int SynIntervalTime = 5;
        public static int ReportYear;

        // 界面
        public static bool ChemicalDisplayImage = false;
        /// <summary>
        /// The patterns carry no ^ or $: a 17-digit string ending in X matches, but so does any
        /// longer text that contains one, unless the caller anchors the match.
        /// </summary>
        public static string ValidateIDCardNo = @"\d{17}[0-9Xx]|\d{15}";
        public static string ValidateTel = @"(\d{3,4}-)?\d{7,8}|1\d{10}";
        public static int WidthChemicalType = 90;
        public static int WidthEnterpriseName = 200;
        public static int WidthLicense = 150;
        public static int WidthOrgNo = 120;
        public static int WidthPrintTimes = 70;
        public static int WidthQty = 80;
        /// <summary>
        /// A second spelling that reads WidthQty live, so changing WidthQty changes both.
        /// </summary>
        public static int WIdthQty { get { return WidthQty; } }
        public static int WidthSecurityNo = 150;
        public static int WidthSeqNo = 130;
        public static int WidthStatus = 80;
        public static int WidthValidTimes = 100;
    }
}
