/*
 * Logs in through the platform service, by password or by certificate. On success, it copies the
 * returned session data into Statics and into the static Token. Fill then switches the local
 * database file to the logged-in enterprise, so local data read afterwards belongs to that
 * enterprise. GetUpdateUrl sends the stored Token and therefore depends on an earlier successful
 * login.
 */
using System;
using System.Globalization;
using PIS.Utils;
using PISWebService;

namespace WebAccess
{
    /// <summary>
    /// 登录验证（平台服务）：成功后把企业、用户、公安机关等信息填入 Statics
    /// </summary>
    public class ValidateHelper
    {
        /// <summary>本次登录的令牌（下载本地库用）</summary>
        public static string Token;

        public ValidateHelper(object owner) { }

        public bool Logon(string account, string password)
        {
            return Fill(WCFHelper.Call(s => s.Logon(account, password)));
        }

        public bool LogonByCert(string account, string pin, string serial)
        {
            return Fill(WCFHelper.Call(s => s.LogonByCert(account, pin, serial)));
        }

        /// <summary>本地库下载地址</summary>
        public string GetUpdateUrl()
        {
            return WCFHelper.Call(s => s.GetLocalDBUrl(Token));
        }

        private static bool Fill(LogonInfo info)
        {
            // A null reply means the login was refused; Token and Statics are left unchanged and
            // false is returned.
            if (info == null) return false;
            Token = info.Token;
            Statics.UserID = info.UserID;
            Statics.UserName = info.UserName;
            Statics.EM_ID = info.EM_ID;
            Statics.EM_ID_VER = info.EM_ID_VER;
            Statics.EI_NAME = info.EI_NAME;
            Statics.EI_CLASS = info.EI_CLASS;
            Statics.OrgName = info.OrgName;
            Statics.OrgCode = info.OrgCode;
            Statics.OrgSysCode = info.OrgSysCode;
            Statics.IsLock = info.IsLock;
            DateTime after;
            // AfterTime is parsed with the invariant culture; an empty or unparsable value becomes
            // DateTime.MinValue.
            Statics.afterTime = DateTime.TryParse(info.AfterTime, CultureInfo.InvariantCulture, DateTimeStyles.None, out after) ? after : DateTime.MinValue;
            Statics.IsConnect = true;
            // Runs last, once EM_ID is known, so the matching enterprise's database file is in
            // place when the caller continues.
            DBHelper.UseLocalDBOf(info.EM_ID);
            return true;
        }
    }
}
