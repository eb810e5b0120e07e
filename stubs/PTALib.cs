// Stand-in for the USB-key COM libraries: PTALib (iTrus PTA certificate store, "iTrusPTA" COM) and
// EPAS2KVERPINLib (FEITIAN ePass PIN check). No device here: the certificate store is empty and every
// PIN check fails, so the key logon path finds no key (请插入USBKEY).
using System;
using System.Collections;

namespace PTALib
{
    public enum OPTION
    {
        OPTION_REMOVEKEYPAIR = 8
    }

    public interface ICertificate
    {
        string CSP { get; }
        string Issuer { get; }
        string Subject { get; }
        string SerialNumber { get; }
        DateTime ValidFrom { get; }
        DateTime ValidTo { get; }
        string SignLogonData(string data, OPTION option);
    }

    public interface Certificate : ICertificate
    {
    }

    public class CertificateClass : Certificate
    {
        public string CSP { get { return ""; } }
        public string Issuer { get { return ""; } }
        public string Subject { get { return ""; } }
        public string SerialNumber { get { return ""; } }
        public DateTime ValidFrom { get { return DateTime.MinValue; } }
        public DateTime ValidTo { get { return DateTime.MinValue; } }

        public string SignLogonData(string data, OPTION option)
        {
            throw new InvalidOperationException("没有证书");
        }
    }

    public class Certificates : IEnumerable
    {
        public IEnumerator GetEnumerator()
        {
            return new ICertificate[0].GetEnumerator();
        }
    }

    public class CertFilter
    {
        public string Issuer { get; set; }
        public string SerialNumber { get; set; }

        public void Clear()
        {
            Issuer = "";
            SerialNumber = "";
        }
    }

    public interface IiTrusPTA
    {
        CertFilter Filter { get; }
        object MyCertificates { get; }
    }

    public class iTrusPTAClass : IiTrusPTA
    {
        private readonly CertFilter filter = new CertFilter();

        public CertFilter Filter { get { return filter; } }
        public object MyCertificates { get { return new Certificates(); } }
    }
}

namespace EPAS2KVERPINLib
{
    public class VerPIN
    {
        /// <summary>
        /// 0 = PIN 正确；没有设备，总是失败
        /// </summary>
        public int SetUKeyPINWithCSP(string pin, string csp)
        {
            return -1;
        }
    }
}
