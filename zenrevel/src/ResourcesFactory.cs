/*
 * Reads client settings from an XML configuration file that is loaded once when the object is
 * built. For a fixed set of tag names it supplies built-in defaults when a setting is missing or
 * empty, and it uses the settings to call an HTTP service. Every getter reads the loaded document
 * through getElementsByTagName, and the path getters also strip backslashes. getPathWebServiceHome
 * takes the configured service address, asks that service through GET for the address to use, and
 * falls back to the configured one on any failure. Before each request, GET applies the proxy
 * settings from the same document and sets process-wide TLS and certificate options through
 * chkSecurityProtocol.
 */
using System;
using System.IO;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Xml;
using dranolix;
using System.Security.Cryptography;
using System.Net.Security;
using Newtonsoft.Json;

namespace zenrevel
{
    public class ResourcesFactory
    {
        #region Props
        private string path;
        private XmlDocument doc;
        /// <summary>
        /// Sent as the last URL segment when the service is asked for its home address.
        /// </summary>
        private string clientVesion = Helper.obj2ProductAssembly(typeof(ResourcesFactory).Assembly.GetName().Version);
        #endregion

        #region Constructor
        public ResourcesFactory(string path)
        {
            this.path = path;
            // The document is loaded here, so a missing or unreadable file makes construction
            // throw, and no instance exists without a loaded document.
            loadConfigDocument();
        }
        #endregion

        #region Methods
        public string getUseSystemProxies()
        {
            return getElementsByTagName("useSystemProxies");
        }
        public string getProxyHost()
        {
            return getElementsByTagName("proxyHost");
        }
        public string getProxyPort()
        {
            return getElementsByTagName("proxyPort");
        }
        public string getProxiyAuthenticationRequired()
        {
            return getElementsByTagName("proxyAuthenticationRequired");
        }
        public string getProxyUser()
        {
            return getElementsByTagName("proxyUser");
        }
        public string getProxyPassword()
        {
            return getElementsByTagName("proxyPassword");
        }
        public string getPathWebServiceHome()
        {
            return getUrlWebServiceHome(getElementsByTagName("pathWebServiceHome"));
        }
        public string getRegRefNo()
        {
            return getElementsByTagName("regRefNo");
        }
        public string getSenderNid()
        {
            return getElementsByTagName("senderNid");
        }
        public string getSenderBranch()
        {
            return getElementsByTagName("senderBranch");
        }
        public string getSenderRole()
        {
            return getElementsByTagName("senderRole");
        }
        public string getUserName()
        {
            return getElementsByTagName("username");
        }
        public string getPassword()
        {
            return getElementsByTagName("password");
        }
        public string getCertName()
        {
            return getElementsByTagName("clientPubKeyName");
        }
        public string getPathExportRDX()
        {
            // Every backslash is removed, so the default "rdx\" becomes "rdx" and a nested value
            // such as a\b becomes ab. Because getElementsByTagName already supplies that default,
            // the fallback below is reached only when the stored value contains nothing but
            // backslashes.
            string path = getElementsByTagName("pathExportRDX").Replace(@"\", "");
            if (String.IsNullOrEmpty(path))
            {
                path = @"rdx";
            }
            return path;
        }
        public string getPathAuthSignature()
        {
            // Uses the same backslash stripping and fallback as getPathExportRDX.
            string path = getElementsByTagName("pathAuthSignature").Replace(@"\", "");
            if (String.IsNullOrEmpty(path))
            {
                path = @"auth_signature";
            }
            return path;
        }
        public string getPathOrgLogo()
        {
            string path = getElementsByTagName("pathOrgLogo").Replace(@"\", "");
            if (String.IsNullOrEmpty(path))
            {
                path = @"org_logo";
            }
            return path;
        }
        /// <summary>
        /// Returns the InnerXml of the first element with this tag anywhere in the document, so
        /// escaped characters come back as markup; for example, &amp; comes back as &amp;amp;. A
        /// missing or empty element falls back to a fixed default for the tag names listed below,
        /// compared with equalsIgnoreCase, and to an empty string for any other name.
        /// </summary>
        public string getElementsByTagName(string tagName)
        {
            string value = string.Empty;
            try
            {
                if (doc.GetElementsByTagName(tagName).Count > 0)
                {
                    value = doc.GetElementsByTagName(tagName)[0].InnerXml;
                }
            }
            catch (System.NullReferenceException)
            {
                value = "";
            }
            if (string.IsNullOrEmpty(value))
            {

                if (tagName.equalsIgnoreCase("pathHomeDir"))
                {
                    value = @"";
                }
                else if (tagName.equalsIgnoreCase("pathExportPDF"))
                {
                    value = @"pdf\";
                }
                else if (tagName.equalsIgnoreCase("pathExportSVS"))
                {
                    value = @"svs\";
                }
                else if (tagName.equalsIgnoreCase("pathExportZip"))
                {
                    value = @"zip\";
                }
                else if (tagName.equalsIgnoreCase("pathImportTXT"))
                {
                    value = @"txt\";
                }
                else if (tagName.equalsIgnoreCase("pathImportXLS"))
                {
                    value = @"xls\";
                }
                else if (tagName.equalsIgnoreCase("pathImportCSV"))
                {
                    value = @"csv\";
                }
                else if (tagName.equalsIgnoreCase("pathImportXML"))
                {
                    value = @"xml\";
                }
                else if (tagName.equalsIgnoreCase("pathMasterXML"))
                {
                    value = @"master\xml\";
                }
                else if (tagName.equalsIgnoreCase("pathTemplate"))
                {
                    value = @"template\";
                }
                else if (tagName.equalsIgnoreCase("pathExportRDX"))
                {
                    value = @"rdx\";
                }
                else if (tagName.equalsIgnoreCase("pathAuthSignature"))
                {
                    value = @"auth_signature\";
                }
                else if (tagName.equalsIgnoreCase("pathOrgLogo"))
                {
                    value = @"org_logo\";
                }
                else if (tagName.equalsIgnoreCase("pathWebServiceHome"))
                {
                    value = @"https://service-host.example/ServiceHome";
                }
                else if (tagName.equalsIgnoreCase("serverPubKeyName"))
                {
                    value = "whtcas.crt";
                }
                else if (tagName.equalsIgnoreCase("formatFolderName"))
                {
                    value = @"yyyyMMddHHmmss";
                }
                else if (tagName.equalsIgnoreCase("pathSessionKey"))
                {
                    value = @"clientkey\key.sessionkey";
                }
                else if (tagName.equalsIgnoreCase("fileSize"))
                {
                    value = "2048";
                }
                else if (tagName.equalsIgnoreCase("pathClientKey"))
                {
                    value = @"clientkey\";
                }
                else if (tagName.equalsIgnoreCase("pathServerKey"))
                {
                    value = @"serverkey\";
                }
                else
                {
                    value = "";
                }
            }
            return value;
        }
        #endregion

        #region private member
        private void loadConfigDocument()
        {
            XmlDocument doc = null;

            try
            {
                doc = new XmlDocument();
                // With no resolver, Load does not fetch external DTDs or entities that the file
                // references.
                doc.XmlResolver = null;
                doc.Load(path);
                this.doc = doc;

            }
            catch (FileNotFoundException ex)
            {
                // A missing file becomes a plain Exception carrying the original as its inner
                // exception. Other load failures, such as malformed XML, become SWCException
                // EC001, whose constructor also logs the code and message.
                Logger.Log(ex);
                Logger.Error("No configuration file found.");
                throw new Exception("No configuration file found.", ex);
            }
            catch (Exception ex)
            {
                Logger.Log(ex);
                Logger.Error("Error whie loding " + doc.BaseURI);
                throw new SWCException("EC001", "Error whie loding " + doc.BaseURI);
            }
        }

        private string getUrlWebServiceHome(string pathWebServiceConfig)
        {
            string realPathWebService = string.Empty;
            
                try
                {
                    string url = string.Format("{0}/rest/swcguiservice/getwebservicehome/swc_gui/{1}", pathWebServiceConfig, clientVesion);
                   
                    // The response is parsed as JSON and its str property is read dynamically. A
                    // failed request or bad JSON throws into the catch, an empty result is handled
                    // by the check below, and in both cases the configured address is used.
                    dynamic dJson = JsonConvert.DeserializeObject(GET(url));
                    realPathWebService = Helper.obj2str(dJson.str);

                if (string.IsNullOrEmpty(realPathWebService))
                    {
                        realPathWebService = pathWebServiceConfig;
                    }
                }
                catch (Exception ex)
                {
                    realPathWebService = pathWebServiceConfig;
                    Logger.Error(ex);
                }
            

            return realPathWebService;
        }
        #endregion
        public string GET(string url)
        {
            // The TLS and certificate settings are process-wide and are set again on every
            // request.
            chkSecurityProtocol();

            string content = string.Empty;
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                // The proxy is used only when the setting is exactly "Y"; any other value,
                // lowercase y included, leaves the request on its default proxy.
                if ("Y".Equals(getUseSystemProxies()))
                {
                    // Convert.ToInt32 throws FormatException for an empty or non-numeric port.
                    // That is not a WebException, so it passes through the catch below to the
                    // caller.
                    IWebProxy proxy = new WebProxy(getProxyHost(), Convert.ToInt32(getProxyPort()));
                    if ("Y".Equals(getProxiyAuthenticationRequired()))
                    {
                        proxy.Credentials = new NetworkCredential(getProxyUser(), getProxyPassword());
                    }
                    request.Proxy = proxy;
                }
                // GetResponse throws WebException for HTTP error statuses as well as for
                // connection failures, so reaching the reader means the response succeeded.
                using (Stream stream = request.GetResponse().GetResponseStream())
                {
                    content = new StreamReader(stream, Encoding.UTF8).ReadToEnd();
                }
            }
            catch (WebException ex)
            {
                // Timeouts and connection failures carry no response, so only HTTP errors have a
                // body to read; in both cases the exception is rethrown.
                if (ex.Response != null)
                {
                    using (Stream stream = ex.Response.GetResponseStream())
                    {
                        content = new StreamReader(stream, Encoding.GetEncoding("utf-8")).ReadToEnd();
                    }
                }
                throw ex;
            }
            return content;
        }
        public static string chkSecurityProtocol()
        {
            string result = string.Empty;

            try
            {
                // TLS 1.3 is tried first. Each time the runtime rejects a combination with
                // NotSupportedException, the next narrower set is tried, down to TLS 1.0 alone,
                // and the returned string names the highest version accepted.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12 | SecurityProtocolType.Tls13;
                result = "1.3";
            }
            catch (NotSupportedException)
            {

                try
                {
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
                    result = "1.2";
                }
                catch (NotSupportedException)
                {

                    try
                    {
                        ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11;
                        result = "1.1";
                    }
                    catch (NotSupportedException)
                    {
                        ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls;
                        result = "1.0";
                    }
                }
            }

            // The callback accepts a server certificate only when there are no SSL policy errors,
            // and it replaces any earlier callback for the whole process.
            ServicePointManager.ServerCertificateValidationCallback = new RemoteCertificateValidationCallback((sender, cert, chain, error) =>
            {
                return error == SslPolicyErrors.None;
            });

            return result;
        }
    }
}
