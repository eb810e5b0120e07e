/*
 * WCF service contract that the client uses for logon, registration, activation, update checks and
 * two-way record sync, plus three data-contract types for its replies. Logon returns a LogonInfo
 * whose field names match the session fields in Statics. GetUpdatedRecords and UploadRecord move
 * rows as dictionaries that map column names to string values.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace PISWebService
{
    /// <summary>平台服务（WCF，BasicHttpBinding，地址 http://host:port/BaseInfoAccess）</summary>
    [ServiceContract]
    public interface IBaseInfoAccess
    {
        /// <summary>服务及其数据库是否可用</summary>
        [OperationContract]
        bool TestDB();

        /// <summary>账号密码登录；失败返回 null</summary>
        [OperationContract]
        LogonInfo Logon(string account, string password);

        /// <summary>证书登录，cert = "序列号|主题DN"；失败返回 null</summary>
        [OperationContract]
        LogonInfo LogonByCert(string account, string pin, string cert);

        /// <summary>本地库下载地址（以 / 结尾，可再接库文件名）</summary>
        [OperationContract]
        string GetLocalDBUrl(string token);

        /// <summary>比 version 新的客户端更新包；没有返回 null</summary>
        [OperationContract]
        UpdateInfo GetLatestVersion(string version);

        /// <summary>注册临时用户；成功返回 ""，否则返回原因</summary>
        [OperationContract]
        string RegisterUser(string account, string password, string eiName, string eiBrNo, string linkman, string phone);

        /// <summary>激活；返回结果说明</summary>
        [OperationContract]
        string Activate(string machineCode, string activeCode);

        /// <summary>since（yyyy-MM-dd HH:mm:ss）之后服务器上变化的本企业记录</summary>
        [OperationContract]
        List<ChangedRecord> GetUpdatedRecords(string account, string since);

        /// <summary>上传一条已提交记录（列名→值，BLOB 列为 base64），返回业务编号 SEQ_NO</summary>
        [OperationContract]
        string UploadRecord(string account, string table, Dictionary<string, string> row);
    }

    /// <summary>
    /// The contract namespace is part of the serialized message, so changing it breaks exchange
    /// with any peer that still uses "PISWebService".
    /// </summary>
    [DataContract(Namespace = "PISWebService")]
    public class LogonInfo
    {
        /// <summary>
        /// Public fields marked DataMember are serialized by name, so renaming one changes the wire
        /// format.
        /// </summary>
        [DataMember] public string Token;
        [DataMember] public string UserID;
        [DataMember] public string UserName;
        [DataMember] public string EM_ID;
        [DataMember] public int EM_ID_VER;
        [DataMember] public string EI_NAME;
        [DataMember] public string EI_CLASS;
        [DataMember] public string OrgName;
        [DataMember] public string OrgCode;
        [DataMember] public string OrgSysCode;
        [DataMember] public bool IsLock;
        /// <summary>
        /// AfterTime travels as a string, while Statics.afterTime is a DateTime, so it has to be
        /// parsed on arrival.
        /// </summary>
        [DataMember] public string AfterTime;
    }

    [DataContract(Namespace = "PISWebService")]
    public class UpdateInfo
    {
        [DataMember] public string Version;
        [DataMember] public string FileName;
        [DataMember] public string Url;
    }

    /// <summary>
    /// One changed row: Table names where it belongs, and Row holds its values by column name as
    /// strings.
    /// </summary>
    [DataContract(Namespace = "PISWebService")]
    public class ChangedRecord
    {
        [DataMember] public string Table;
        [DataMember] public string Changed;
        [DataMember] public Dictionary<string, string> Row;
    }
}
