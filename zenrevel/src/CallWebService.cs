/*
 * Wraps calls to a REST web service and turns the replies into model objects or plain values for
 * the rest of the program. Most business methods first ask getUrlService for an endpoint URL by
 * service name, which is itself a GET to the configured home path. They then send a GET, or a JSON
 * POST that adds the version, Base64-encoded credentials and registration number when the caller
 * left them out. Several lists arrive as newline-separated, pipe-delimited text in a "text" field
 * and are split into typed rows. Failures are logged and turned into an error field, false, an
 * empty value or null; testProxy instead lets exceptions from GET reach its caller.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Collections.Specialized;
using System.Text;
using System.Linq;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using dranolix;

namespace zenrevel
{
    /// <summary>
    /// Class : CallWebService
    /// </summary>
    public class CallWebService
    { 
        #region Member Variable Decalaration
        #region "private variable"
        /// <summary>
        /// Source of every setting read at request time: home service path, credentials,
        /// registration number, certificate name and proxy options. It is queried on each call
        /// rather than cached.
        /// </summary>
        private ResourcesFactory resource;
        private string fileName { set; get; }
        #endregion
        #region "field"
        /// <summary>
        /// Client version string built from this assembly's version by Helper.obj2ProductAssembly.
        /// POST adds it as "version" when the caller did not, and the two config URLs put it in
        /// their second format slot.
        /// </summary>
        private string clientVesion = Helper.obj2ProductAssembly(typeof(CallWebService).Assembly.GetName().Version);
        /// <summary>
        /// Application name used by the parameterless getAnnouncement and as the first format
        /// argument of the two config URLs.
        /// </summary>
        private string app_name = "swc_gui";
        #endregion
        #endregion
        #region Method for main stream
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="resource"></param>
        public CallWebService(ResourcesFactory resource)
        {
            this.resource = resource;
        }
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="fileName"></param>
        public CallWebService(ResourcesFactory resource, string fileName)
        {
            this.resource = resource;
            this.fileName = fileName;
        }
        /// <summary>
        /// Main method
        /// </summary>
        /// <param name="args"></param>
        public void Main(string[] args)
        {
        }
        #endregion
        #region Method for business
        /// <summary>
        /// Test connection to web service home
        /// </summary>
        /// <returns></returns>
        public bool testProxy()
        {
            // Builds the path from the home setting directly rather than through getUrlService.
            // There is no catch here, so a network or HTTP failure in GET reaches the caller as an
            // exception instead of false.
            string url = string.Format("{0}/rest/home", resource.getPathWebServiceHome());
            // True only when the body is "OK" in any letter case; any other body, including an
            // empty one, gives false.
            return Extensions.equalsIgnoreCase(GET(url), "OK");
        }

        /// <summary>
        /// Get NID data
        /// </summary>
        public NidModel getTalrotoNidData(string talrotoNid, string taxType, string branchNo)
        {
            // This empty model is replaced by the deserialized reply or, on failure, by a fresh
            // model that carries only error fields.
            NidModel model = new NidModel();
            try
            {
                string url = getUrlService("GETNIDDATA");
                NameValueCollection nvc = new NameValueCollection();
                nvc["nid"] = talrotoNid;
                nvc["taxtype"] = taxType;
                nvc["branchno"] = branchNo;
                // POST fills in version, username, password and regRefNo from resource, since nvc
                // has none of those keys.
                model = JsonConvert.DeserializeObject<NidModel>(POST(url, nvc));
                // An errorCode of "0" or empty counts as success. Any other code is thrown as
                // SWCException so that the catch below builds the error result in one place.
                if (model.errorCode.Equals("0") || model.errorCode.Equals(""))
                {
                    return model;
                }
                throw new SWCException(model.errorCode, model.errorMessage);
            }
            catch (SWCException swcEx)
            {
                // Server-reported errors are logged as warnings, not errors. The returned model
                // keeps only the code and message and drops any data fields from the reply.
                Logger.Warn(swcEx.Message);
                model = new NidModel();
                model.errorCode = swcEx.errorCode;
                model.errorMessage = swcEx.Message;
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                model = new NidModel();
                // The errorCode comes from a Win32Exception, either the exception itself or its
                // direct inner exception. For any other failure, errorCode stays as the new model
                // sets it and only errorMessage is filled.
                Win32Exception win32Ex = ex as Win32Exception;
                if (win32Ex == null)
                {
                    win32Ex = ex.InnerException as Win32Exception;
                }
                if (win32Ex != null)
                {
                    model.errorCode = win32Ex.ErrorCode.ToString();
                }
                model.errorMessage = ex.Message;
            }
            return model;
        }

        /// <summary>
        /// Get register info
        /// </summary>
        public RegisterInfoModel getRegisterInfo()
        {
            // Uses the registration number stored in resource.
            return getRegisterInfo(resource.getRegRefNo());
        }

        public RegisterInfoModel getRegisterInfo(string regRefNo)
        {
            // Uses the stored user name and password.
            return getRegisterInfo(regRefNo, resource.getUserName(), resource.getPassword());
        }

        public RegisterInfoModel getRegisterInfo(string regRefNo, string username, string password)
        {
            RegisterInfoModel model = new RegisterInfoModel();
            try
            {
                string url = getUrlService("GETREGISTRATION");
                NameValueCollection nvc = new NameValueCollection();
                nvc["regRefNo"] = regRefNo;
                // Credentials are Base64-encoded here; because these keys now exist, POST leaves
                // them and does not substitute the stored ones.
                nvc["username"] = Helper.Base64Encode(username);
                nvc["password"] = Helper.Base64Encode(password);
                model = JsonConvert.DeserializeObject<RegisterInfoModel>(POST(url, nvc));
                // Same success rule and error mapping as getTalrotoNidData: a code of "0" or empty
                // returns the reply, anything else becomes a model holding only code and message.
                if (model.errorCode.Equals("0") || model.errorCode.Equals(""))
                {
                    return model;
                }
                throw new SWCException(model.errorCode, model.errorMessage);
            }
            catch (SWCException swcEx)
            {
                Logger.Warn(swcEx.Message);
                model = new RegisterInfoModel();
                model.errorCode = swcEx.errorCode;
                model.errorMessage = swcEx.Message;
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                model = new RegisterInfoModel();
                Win32Exception win32Ex = ex as Win32Exception;
                if (win32Ex == null)
                {
                    win32Ex = ex.InnerException as Win32Exception;
                }
                if (win32Ex != null)
                {
                    model.errorCode = win32Ex.ErrorCode.ToString();
                }
                model.errorMessage = ex.Message;
            }
            return model;
        }

        /// <summary>
        /// Prepare certificate
        /// </summary>
        public bool prepairCert()
        {
            try
            {
                string url = getUrlService("PREPAIRCERT");
                NameValueCollection nvc = new NameValueCollection();
                // Sends only the certificate name; POST adds version, credentials and regRefNo.
                nvc["fileName"] = resource.getCertName();
                ResponseModel model = JsonConvert.DeserializeObject<ResponseModel>(POST(url, nvc));
                if (!string.IsNullOrEmpty(model.errorMessage))
                {
                    // The server message is logged at Info level even when the call succeeds.
                    Logger.Info(model.errorMessage);
                }
                // Success is an errorCode of "0" or empty. Any exception, including a failed URL
                // lookup or unreadable JSON, yields false.
                return model.errorCode.Equals("0") || model.errorCode.Equals("");
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                return false;
            }
        }

        /// <summary>
        /// Check update
        /// </summary>
        public CheckUpdateModel checkUpdate(string appName)
        {
            CheckUpdateModel model = new CheckUpdateModel();
            try
            {
                // The app name is appended directly to the looked-up URL, so that URL must end
                // exactly where the name belongs.
                string url = getUrlService("CHECKUPDATE") + appName;
                model = JsonConvert.DeserializeObject<CheckUpdateModel>(GET(url));
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                // Unlike most methods here, failure returns null rather than a model with an error
                // message, so callers must check for null.
                model = null;
            }
            return model;
        }

        /// <summary>
        /// Get title list
        /// </summary>
        public RDBTitleResModel getRDBTitle()
        {
            RDBTitleResModel model = new RDBTitleResModel();
            try
            {
                string url = getUrlService("GETRDBTITLE");
                model = JsonConvert.DeserializeObject<RDBTitleResModel>(GET(url));
                // The list arrives as text with one row per newline and fields split on '|'. For
                // example "A|B|C" gives TITLE_CODE "A", TAXPAYER_TYPE "B" and DESCRIPTION "C".
                // With more fields the description is the last one; with exactly two it equals
                // TAXPAYER_TYPE.
                if (!string.IsNullOrEmpty(model.text))
                {
                    model.data = new List<RDBTitleModel>();
                    foreach (string line in model.text.Split('\n'))
                    {
                        // Blank lines, such as the one after a trailing newline, are skipped.
                        if (!string.IsNullOrEmpty(line))
                        {
                            string[] values = line.Split('|');
                            RDBTitleModel item = new RDBTitleModel();
                            item.TITLE_CODE = Helper.obj2str(values.First());
                            // A line with only one field throws here at values[1]. The catch then
                            // keeps the rows already added and sets errorMessage.
                            item.TAXPAYER_TYPE = Helper.obj2str(values[1]);
                            item.DESCRIPTION = Helper.obj2str(values.Last());
                            model.data.Add(item);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                // An empty body deserializes to null.
                if (model == null)
                    model = new RDBTitleResModel();
                // errorMessage marks the failure, but data may still hold rows parsed before it.
                model.errorMessage = ex.Message;
            }
            return model;
        }

        /// <summary>
        /// Get MOI list
        /// </summary>
        public RDBMOIResModel getRDBMOI()
        {
            RDBMOIResModel model = new RDBMOIResModel();
            try
            {
                string url = getUrlService("GETRDBMOI");
                model = JsonConvert.DeserializeObject<RDBMOIResModel>(GET(url));
                // Same row format as getRDBTitle: "A|B|C" gives MOI_CODE "A", MOI_NAME "B" and
                // OFFICE_CODE "C".
                if (!string.IsNullOrEmpty(model.text))
                {
                    model.data = new List<RDBMOIModel>();
                    foreach (string line in model.text.Split('\n'))
                    {
                        if (!string.IsNullOrEmpty(line))
                        {
                            string[] values = line.Split('|');
                            RDBMOIModel item = new RDBMOIModel();
                            item.MOI_CODE = Helper.obj2str(values.First());
                            // A one-field line fails at values[1] and ends parsing through the
                            // catch, leaving earlier rows in data.
                            item.MOI_NAME = Helper.obj2str(values[1]);
                            item.OFFICE_CODE = Helper.obj2str(values.Last());
                            model.data.Add(item);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                // An empty body deserializes to null.
                if (model == null)
                    model = new RDBMOIResModel();
                model.errorMessage = ex.Message;
            }
            return model;
        }

        /// <summary>
        /// Get MOI postal code list
        /// </summary>
        public MOIPOSTCODEResModel getMOIPOSTCODE()
        {
            MOIPOSTCODEResModel model = new MOIPOSTCODEResModel();
            try
            {
                string url = getUrlService("GETMOIPOSTCODE");
                model = JsonConvert.DeserializeObject<MOIPOSTCODEResModel>(GET(url));
                // Only the first and last fields are read, so "A|B|C" gives MOI_CODE "A" and
                // POSTAL_CODE "C". A one-field line "A" sets both to "A" without any error.
                if (!string.IsNullOrEmpty(model.text))
                {
                    model.data = new List<MOIPOSTCODEModel>();
                    foreach (string line in model.text.Split('\n'))
                    {
                        if (!string.IsNullOrEmpty(line))
                        {
                            string[] values = line.Split('|');
                            MOIPOSTCODEModel item = new MOIPOSTCODEModel();
                            item.MOI_CODE = Helper.obj2str(values.First());
                            item.POSTAL_CODE = Helper.obj2str(values.Last());
                            model.data.Add(item);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                // An empty body deserializes to null.
                if (model == null)
                    model = new MOIPOSTCODEResModel();
                model.errorMessage = ex.Message;
            }
            return model;
        }

        /// <summary>
        /// Get certificate serial number
        /// </summary>
        public string getCertSerial(string regRefNo)
        {
            try
            {
                string url = getUrlService("CERTSERIAL");
                NameValueCollection nvc = new NameValueCollection();
                nvc["regRefNo"] = regRefNo;
                CertSerialResModel model = JsonConvert.DeserializeObject<CertSerialResModel>(POST(url, nvc));
                // On success the serial is logged and returned. A server error and an exception
                // both return an empty string, so callers cannot tell them apart by the result.
                if (model.errorCode.Equals("0") || model.errorCode.Equals(""))
                {
                    Logger.Info(model.certSerialNumber);
                    return model.certSerialNumber;
                }
                Logger.Warn(model.errorMessage);
                return string.Empty;
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                return string.Empty;
            }
        }

        /// <summary>
        /// Check certificate serial status
        /// </summary>
        public bool certSerialStatus(string SerialNumber)
        {
            try
            {
                string url = getUrlService("CERTSERIALSTATUS");
                NameValueCollection nvc = new NameValueCollection();
                nvc["certSerial"] = SerialNumber;
                ResponseModel model = JsonConvert.DeserializeObject<ResponseModel>(POST(url, nvc));
                // The server message is logged whatever the outcome.
                Logger.Info(model.errorMessage);
                // True only for errorCode "0" or empty; any other code, or any exception, gives
                // false.
                if (model.errorCode.Equals("0") || model.errorCode.Equals(""))
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                return false;
            }
        }

        /// <summary>
        /// Get manual url
        /// </summary>
        public string getManualUrl(string appName, string versionApp)
        {
            string result = string.Empty;
            try
            {
                // The looked-up URL is used as a format string whose {0} and {1} receive the app
                // name and version. A URL without those placeholders is used unchanged.
                string url = string.Format(getUrlService("GETMANUALURL"), appName, versionApp);
                // Keeps the text after the last '='. For example, a body "key=abc" gives "abc",
                // and a body with no '=' is kept whole. On failure the result stays empty.
                result = Helper.obj2str(Helper.obj2str(GET(url)).Split('=').Last());
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
            return result;
        }

        /// <summary>
        /// Get url
        /// </summary>
        public string getUrl(string appName, string detail)
        {
            string result = string.Empty;
            try
            {
                // Same parsing as getManualUrl, with detail in the second format slot instead of a
                // version.
                string url = string.Format(getUrlService("GETURL"), appName, detail);
                result = Helper.obj2str(Helper.obj2str(GET(url)).Split('=').Last());
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
            return result;
        }

        /// <summary>
        /// Get config java version
        /// </summary>
        public string getConfigJavaVersion()
        {
            string result = string.Empty;
            try
            {
                string url = string.Format(getUrlService("GETCONFIGJAVAVERSION"), app_name, clientVesion);
                // The raw body is returned without parsing; any failure leaves the empty string.
                result = GET(url);
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
            return result;
        }

        /// <summary>
        /// Get config file support
        /// </summary>
        public string getConfigFileSupport()
        {
            string result = string.Empty;
            try
            {
                // "FILE_SUPPORT" is appended after formatting, so the looked-up format string must
                // end where that key belongs.
                string url = string.Format(getUrlService("GETCONFIG"), app_name, clientVesion) + "FILE_SUPPORT";
                result = GET(url);
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
            return result;
        }

        /// <summary>
        /// Get announcement
        /// </summary>
        public List<string> getAnnouncement()
        {
            // Delegates with the app_name field as the application name.
            return getAnnouncement(app_name);
        }

        public List<string> getAnnouncement(string appName)
        {
            List<string> list = new List<string>();
            try
            {
                string url = getUrlService("GETANNOUNCEMENT") + appName;
                // The body is split on '|'. Each piece has its double quotes removed and escape
                // sequences such as \n decoded by Regex.Unescape, and empty results are dropped.
                // So a quoted a, a pipe, then an empty pair of quotes gives the single item a.
                foreach (string item in GET(url).Split('|'))
                {
                    string text = Regex.Unescape(item.Replace("\"", ""));
                    if (Helper.obj2str(text).Length > 0)
                    {
                        list.Add(text);
                    }
                }
            }
            catch (Exception ex)
            {
                // If Regex.Unescape fails on a malformed escape part-way through, the items
                // already added are still returned.
                Logger.Error(ex);
            }
            return list;
        }

        /// <summary>
        /// Get other data
        /// </summary>
        public List<string> getOtherData(string appName)
        {
            List<string> list = new List<string>();
            try
            {
                string url = getUrlService("GETSQLUPDATE") + appName;
                // Unlike getAnnouncement, quotes are kept and empty pieces are added, so a body
                // ending in '|' yields a trailing empty entry.
                foreach (string item in GET(url).Split('|'))
                {
                    list.Add(Regex.Unescape(item));
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
            return list;
        }

        /// <summary>
        /// Get TALROTO C code by condition
        /// </summary>
        public WHTCCodeModel getWHTCCodeByCondition(string regRefNo, string senderNid, string senderBranch, string formCode, string formType, string taxYear, string taxMonth, string talrotoCCode, string refDocNo)
        {
            WHTCCodeModel model = new WHTCCodeModel();
            try
            {
                string url = getUrlService("GETWHTCCODELIST");
                NameValueCollection nvc = new NameValueCollection();
                // Keys not set here (version, username, password and regRefNo) are filled by POST
                // from resource.
                nvc["senderNid"] = senderNid;
                nvc["senderBranch"] = senderBranch;
                nvc["formCode"] = formCode;
                nvc["formType"] = formType;
                nvc["taxYear"] = taxYear;
                nvc["taxMonth"] = taxMonth;
                nvc["talrotoCCode"] = talrotoCCode;
                nvc["refDocNo"] = refDocNo;
                model = JsonConvert.DeserializeObject<WHTCCodeModel>(POST(url, nvc));
                if (!string.IsNullOrEmpty(model.text))
                {
                    model.data = new List<WHTCCodeDataModel>();
                    foreach (string line in model.text.Split('\n'))
                    {
                        if (!string.IsNullOrEmpty(line))
                        {
                            // Each row needs at least six '|'-separated fields in fixed order. For
                            // example "R|Y|M|T|S|C" maps to REF_DOC_NO "R", TAX_YEAR "Y",
                            // TAX_MONTH "M", TYPE "T", STATUS "S" and WHTCCODE "C". Extra fields
                            // are ignored. A shorter row throws, and the catch keeps earlier rows
                            // and sets errorMessage.
                            string[] values = line.Split('|');
                            WHTCCodeDataModel item = new WHTCCodeDataModel();
                            item.REF_DOC_NO = Helper.obj2str(values[0]);
                            item.TAX_YEAR = Helper.obj2str(values[1]);
                            item.TAX_MONTH = Helper.obj2str(values[2]);
                            item.TYPE = Helper.obj2str(values[3]);
                            item.STATUS = Helper.obj2str(values[4]);
                            item.WHTCCODE = Helper.obj2str(values[5]);
                            model.data.Add(item);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                // An empty body deserializes to null.
                if (model == null)
                    model = new WHTCCodeModel();
                model.errorMessage = ex.Message;
            }
            return model;
        }

        /// <summary>
        /// Check consent status
        /// </summary>
        public bool CheckConsentStatus(string senderRole)
        {
            try
            {
                string url = getUrlService("CHECKCONSENTSTATUS");
                NameValueCollection nvc = new NameValueCollection();
                nvc["senderRole"] = senderRole;
                ConsentResModel model = JsonConvert.DeserializeObject<ConsentResModel>(POST(url, nvc));
                // A false responseStatus means the request was refused; it is logged and reported
                // as no consent.
                if (!model.responseStatus)
                {
                    Logger.Warn(model.responseMessage);
                    return false;
                }
                // Consent counts as given only when consentStatus is "1"; any other value gives
                // false, as does any exception.
                return Extensions.equalsIgnoreCase(model.consentStatus, "1");
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                return false;
            }
        }

        /// <summary>
        /// Check proxy
        /// </summary>
        public bool checkProxy()
        {
            try
            {
                // Fetches the bare home path, not /rest/home, and ignores the body. Any reply that
                // GetResponse accepts counts as reachable, while an HTTP error status arrives as
                // WebException and gives false.
                string url = resource.getPathWebServiceHome();
                GET(url);
                return true;
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                return false;
            }
        }

        /// <summary>
        /// Get url of service by name
        /// </summary>
        public string getUrlService(string serviceName)
        {
            string result = string.Empty;
            try
            {
                // Resolves a logical service name through a lookup GET, so each business call
                // makes two round trips. A failed lookup shows up in the caller only when the "Not
                // Found" result is used as a URL.
                string url = string.Format("{0}/rest/rdformservice/geturlservice/rdform/{1}", resource.getPathWebServiceHome(), serviceName);
                // The reply is JSON read dynamically; its "str" property holds either a full URL
                // or a path.
                dynamic json = JsonConvert.DeserializeObject(Helper.obj2str(GET(url)));
                result = Helper.obj2str(json.str);
                if (string.IsNullOrEmpty(result))
                {
                    // "Not Found" is not a usable address. WebRequest.Create rejects it, so the
                    // caller's own catch reports the failure.
                    result = "Not Found";
                }
                else if (!result.StartsWith("http"))
                {
                    // A value not starting with "http" (a test that also matches "https") is
                    // treated as a path under home, with no separator added. For example, home "H"
                    // plus "/x" gives "H/x".
                    return resource.getPathWebServiceHome() + result;
                }
            }
            catch (Exception ex)
            {
                result = "Not Found";
                // Logged through Logger.Log rather than Logger.Error.
                Logger.Log(ex);
            }
            return result;
        }
        #endregion
        #region Method operator call rest of web service RD
        #region Method to GET
        /// <summary>
        /// GET Method
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public string GET(string url)
        {
            #region [SECURITY FOR TLS]
            // Sets the process-wide TLS choice before every request, so it affects all
            // ServicePointManager-based connections in the process.
            chkSecurityProtocol();
            #endregion
            string response = string.Empty;
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                // An explicit proxy is built only when the setting is exactly "Y"; otherwise the
                // request keeps the runtime's default proxy.
                if ("Y".Equals(resource.getUseSystemProxies()))
                {
                    // A non-numeric port makes Convert.ToInt32 throw FormatException. That is not
                    // a WebException, so it leaves GET without being logged here.
                    IWebProxy proxy = new WebProxy(resource.getProxyHost(), Convert.ToInt32(@resource.getProxyPort()));
                    if ("Y".Equals(resource.getProxiyAuthenticationRequired()))
                    {
                        // Credentials are attached only when the separate authentication flag is
                        // also "Y".
                        proxy.Credentials = new NetworkCredential(resource.getProxyUser(), resource.getProxyPassword());
                    }
                    request.Proxy = proxy;
                }

                // GetResponse throws WebException for HTTP error statuses and network failures, so
                // only successful bodies reach here, decoded as UTF-8.
                using (Stream stream = request.GetResponse().GetResponseStream())
                {
                    response = new StreamReader(stream, Encoding.UTF8).ReadToEnd();
                }
            }
            catch (WebException webEx)
            {
                Logger.Error(webEx);
                // Response is null for pure network failures; for an HTTP error the server's body
                // is read. The exception is then rethrown for the caller's catch to handle.
                if (webEx.Response != null)
                {
                    using (Stream stream = webEx.Response.GetResponseStream())
                    {
                        response = new StreamReader(stream, Encoding.GetEncoding("utf-8")).ReadToEnd();
                    }
                }
                throw webEx;
            }
            return response;
        }
        #endregion
        #region Method to POST
        /// <summary>
        /// POST Method
        /// </summary>
        /// <param name="url"></param>
        /// <param name="nvc"></param>
        /// <returns></returns>
        public string POST(string url, NameValueCollection nvc)
        {
            #region [SECURITY FOR TLS]
            chkSecurityProtocol();
            #endregion
            string response = string.Empty;
            try
            {
                // Defaults are added only for keys the caller did not set, matched ignoring case.
                // The caller's collection is changed in place, so it still carries these keys
                // afterwards.
                if (!ContainsKey(nvc, "version"))
                {
                    nvc["version"] = clientVesion;
                }
               
                if (!ContainsKey(nvc, "username"))
                {
                    // Stored credentials go out Base64-encoded, matching what getRegisterInfo does
                    // for explicit ones.
                    nvc["username"] = Helper.Base64Encode(resource.getUserName());
                }
                if (!ContainsKey(nvc, "password"))
                {
                    nvc["password"] = Helper.Base64Encode(resource.getPassword());
                }
                if (!ContainsKey(nvc, "regRefNo"))
                {
                    nvc["regRefNo"] = resource.getRegRefNo();
                }
                
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                if ("Y".Equals(resource.getUseSystemProxies()))
                {
                    IWebProxy proxy = new WebProxy(resource.getProxyHost(), Convert.ToInt32(@resource.getProxyPort()));
                    if ("Y".Equals(resource.getProxiyAuthenticationRequired()))
                    {
                        proxy.Credentials = new NetworkCredential(resource.getProxyUser(), resource.getProxyPassword());
                    }
                    request.Proxy = proxy;
                }

                request.Method = "POST";
                // The fields are sent as a flat JSON object of strings, not form-encoded. Passing
                // false means a key with several values is sent as the collection's comma-joined
                // string.
                string json = JsonConvert.SerializeObject(NvcToDictionary(nvc, false));
                byte[] jsonBytes = new UTF8Encoding().GetBytes(json);
                // ContentLength is the UTF-8 byte count, which differs from json.Length for
                // non-ASCII text. It has to be set before GetRequestStream is called.
                request.ContentLength = jsonBytes.Length;
                request.ContentType = "application/json";
                using (Stream stream = request.GetRequestStream())
                {
                    stream.Write(jsonBytes, 0, jsonBytes.Length);
                }
                using (Stream stream = request.GetResponse().GetResponseStream())
                {
                    response = new StreamReader(stream, Encoding.UTF8).ReadToEnd();
                }
            }
            catch (WebException webEx)
            {
                Logger.Error(webEx);
                if (webEx.Response != null)
                {
                    using (Stream stream = webEx.Response.GetResponseStream())
                    {
                        response = new StreamReader(stream, Encoding.GetEncoding("utf-8")).ReadToEnd();
                    }
                }
                // As in GET, the failure is logged, any error body is read, and the exception goes
                // on to the calling method's catch.
                throw webEx;
            }
            return response;
        }

        /// <summary>
        /// When handleMultipleValuesPerKey is true, a key with one value maps to that string and a
        /// key with several maps to a string array. When it is false, nvc[key] joins the values
        /// with commas, so "a" and "b" become "a,b".
        /// </summary>
        private Dictionary<string, object> NvcToDictionary(NameValueCollection nvc, bool handleMultipleValuesPerKey)
        {
            Dictionary<string, object> list = new Dictionary<string, object>();
            foreach (string key in nvc.Keys)
            {
                if (handleMultipleValuesPerKey)
                {
                    string[] values = nvc.GetValues(key);
                    if (values.Length == 1)
                    {
                        list.Add(key, values[0]);
                    }
                    else
                    {
                        list.Add(key, values);
                    }
                }
                else
                {
                    list.Add(key, nvc[key]);
                }
            }
            return list;
        }

        /// <summary>
        /// Scans every key case-insensitively with the invariant culture, so "UserName" matches
        /// "username". An empty collection gives false.
        /// </summary>
        private bool ContainsKey(NameValueCollection nvc, string key)
        {
            foreach (string k in nvc.AllKeys)
            {
                if (StringComparer.InvariantCultureIgnoreCase.Equals(k, key))
                {
                    return true;
                }
            }
            return false;
        }
        #endregion
        #endregion
        #region Method checkSecurityProtocol
        /// <summary>
        /// ForceTo USE TLS 1.3 1.2
        /// </summary>
        public static string chkSecurityProtocol()
        {
            // Tries TLS 1.3 plus 1.2 first. Where the runtime does not support the 1.3 value,
            // setting it throws NotSupportedException and only TLS 1.2 is set. The returned label
            // is "1.3" or "1.2", and GET and POST ignore it.
            string protocolVersion = string.Empty;
            try
            {
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls13 | SecurityProtocolType.Tls12;
                protocolVersion = "1.3";
            }
            catch (NotSupportedException exc)
            {
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                protocolVersion = "1.2";
            }
            return protocolVersion;
        }
        #endregion
    }
}
