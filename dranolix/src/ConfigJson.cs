/*
 * Groups one unit's settings into four nested objects: connection and credential data, offline
 * registration details, a signature record and a title entry, alongside a unit string. Every
 * member is a settable property with no logic, so nested objects stay null until assigned. Data,
 * OfflineRegInfo and SignatureInfo are also reused by UnitModel.
 */
namespace dranolix
{
    public class ConfigJson
    {
        public string unit { get; set; }
        public Data data { get; set; }
        public OfflineRegInfo offlineRegInfo { get; set; }
        public SignatureInfo signInfo { get; set; }
        public RdbTitle rdbTitle { get; set; }
    }

    /// <summary>
    /// Connection, key file and credential settings; on/off switches and the proxy port are kept as
    /// strings, so whatever reads them has to parse them.
    /// </summary>
    public class Data
    {
        public string clientPriKeyName { get; set; }
        public string clientPubKeyName { get; set; }
        public string senderNid { get; set; }
        public string senderBranch { get; set; }
        public string regRefNo { get; set; }
        public string useSystemProxies { get; set; }
        public string proxyHost { get; set; }
        public string proxyPort { get; set; }
        public string proxyAuthenticationRequired { get; set; }
        public string proxyUser { get; set; }
        public string proxyPassword { get; set; }
        public string username { get; set; }
        public string password { get; set; }
        public string passphase { get; set; }
        public string useJavaCustomEnv { get; set; }
        public string javaPath { get; set; }
        public string useVmOptions { get; set; }
        public string vmOptions { get; set; }
    }

    /// <summary>
    /// Registration identity and postal address fields, all strings except unitId, which defaults
    /// to zero.
    /// </summary>
    public class OfflineRegInfo
    {
        public int unitId { get; set; }
        public string regRefNo { get; set; }
        public string nid { get; set; }
        public string branchNo { get; set; }
        public string titleName { get; set; }
        public string firstName { get; set; }
        public string lastName { get; set; }
        public string deptName { get; set; }
        public string buildName { get; set; }
        public string villageName { get; set; }
        public string floorNo { get; set; }
        public string roomNo { get; set; }
        public string addNo { get; set; }
        public string mooNo { get; set; }
        public string soi { get; set; }
        public string streetName { get; set; }
        public string province { get; set; }
        public string amphur { get; set; }
        public string tumbon { get; set; }
        public string postCode { get; set; }
        public string telephone { get; set; }
        public string email { get; set; }
    }
    /// <summary>
    /// Signature record; the issue date is split into day, month and year strings, file size is a
    /// string, and the image bytes sit inline in signImage.
    /// </summary>
    public class SignatureInfo
    {
        public int unitId { get; set; }
        public string rdformPath { get; set; }
        public int signId { get; set; }
        public string signTitleName { get; set; }
        public string signTitleCode { get; set; }
        public string signFullname { get; set; }
        public string signFirstName { get; set; }
        public string signSurName { get; set; }
        public string signJobPostion { get; set; }
        public string signDayIssue { get; set; }
        public string signMonthIssue { get; set; }
        public string signYearIssue { get; set; }
        public string signFilePath { get; set; }
        public string signFileName { get; set; }
        public string signFileSize { get; set; }
        public byte[] signImage { get; set; }
        public string signFileStatus { get; set; }
        public string signCreateDate { get; set; }
        public string signUpdDate { get; set; }
        /// <summary>
        /// An int like unitId and signId, so an unset record reads zero rather than null.
        /// </summary>
        public int activeStatus { get; set; }
    }

    /// <summary>
    /// A title code and name with its taxpayer type.
    /// </summary>
    public class RdbTitle
    {
        public string titleCode { get; set; }
        public string titleName { get; set; }
        public string taxPayerType { get; set; }
    }
}
