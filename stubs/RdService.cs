// Stand-in for the RD web service (not the real service): a small HttpListener server bound to
// 127.0.0.1 on the port given on its command line. It answers the calls that
// zenrevel.ResourcesFactory and zenrevel.CallWebService make, in the shapes they parse, from the
// records of rdservice-data.json beside it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace rdservice_stub
{
    class RdService
    {
        /// <summary>
        /// Paths that the URL lookup hands out, under this server; {0} and {1} are formatted by the
        /// callers, and a trailing / takes the name or key they append.
        /// </summary>
        private static readonly Dictionary<string, string> services = new Dictionary<string, string>
        {
            { "GETNIDDATA", "/rest/rdform/getniddata" },
            { "GETREGISTRATION", "/rest/rdform/getregistration" },
            { "PREPAIRCERT", "/rest/rdform/prepaircert" },
            { "CHECKUPDATE", "/rest/rdform/checkupdate/" },
            { "GETRDBTITLE", "/rest/rdform/getrdbtitle" },
            { "GETRDBMOI", "/rest/rdform/getrdbmoi" },
            { "GETMOIPOSTCODE", "/rest/rdform/getmoipostcode" },
            { "CERTSERIAL", "/rest/rdform/certserial" },
            { "CERTSERIALSTATUS", "/rest/rdform/certserialstatus" },
            { "GETMANUALURL", "/rest/rdform/getmanualurl/{0}/{1}" },
            { "GETURL", "/rest/rdform/geturl/{0}/{1}" },
            { "GETCONFIGJAVAVERSION", "/rest/rdform/getconfigjavaversion/{0}/{1}" },
            { "GETCONFIG", "/rest/rdform/getconfig/{0}/{1}/" },
            { "GETANNOUNCEMENT", "/rest/rdform/getannouncement/" },
            { "GETSQLUPDATE", "/rest/rdform/getsqlupdate/" },
            { "GETWHTCCODELIST", "/rest/rdform/getwhtccodelist" },
            { "CHECKCONSENTSTATUS", "/rest/rdform/checkconsentstatus" }
        };

        private static JObject data;

        static void Main(string[] args)
        {
            int port = int.Parse(args[0]);
            data = JObject.Parse(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "rdservice-data.json")));
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Console.WriteLine("RD web service stand-in on http://127.0.0.1:" + port + "/");
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                int status = 200;
                string answer;
                try
                {
                    answer = handle(context.Request);
                    if (answer == null)
                    {
                        status = 404;
                        answer = "Not Found";
                    }
                }
                catch (Exception ex)
                {
                    status = 500;
                    answer = ex.Message;
                }
                byte[] bytes = Encoding.UTF8.GetBytes(answer);
                context.Response.StatusCode = status;
                context.Response.ContentType = answer.StartsWith("{") ? "application/json; charset=utf-8" : "text/plain; charset=utf-8";
                context.Response.ContentLength64 = bytes.Length;
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        /// <summary>
        /// The answer to one request, or null when nothing is found at its path.
        /// </summary>
        private static string handle(HttpListenerRequest request)
        {
            string[] path = request.Url.AbsolutePath.Trim('/').Split('/').Select(Uri.UnescapeDataString).ToArray();
            string route = string.Join("/", path.Take(3));
            if (route == "" && request.HttpMethod == "GET")
                return "RD web service stand-in";
            if (route == "rest/home")
                return "OK";
            if (route == "rest/swcguiservice/getwebservicehome")
                return str("http://" + request.Url.Authority);
            if (route == "rest/rdformservice/geturlservice" && path.Length == 5)
                return str(services.ContainsKey(path[4]) ? services[path[4]] : "");
            if (path.Length < 3 || path[0] != "rest" || path[1] != "rdform")
                return null;

            JObject body = new JObject();
            if (request.HttpMethod == "POST")
            {
                using (StreamReader reader = new StreamReader(request.InputStream, Encoding.UTF8))
                {
                    body = JObject.Parse(reader.ReadToEnd());
                }
            }
            string app = path.Length > 3 ? path[3] : "";
            switch (path[2])
            {
                case "getniddata":
                    return getNidData(body);
                case "getregistration":
                    return getRegistration(body);
                case "prepaircert":
                    return prepairCert(body);
                case "certserial":
                    return certSerial(body);
                case "certserialstatus":
                    return certSerialStatus(body);
                case "checkconsentstatus":
                    return checkConsentStatus(body);
                case "getwhtccodelist":
                    return getWhtcCodeList(body);
                case "checkupdate":
                    JObject update = (JObject)data["updates"][app];
                    return update == null ? error("WS006", "ไม่พบโปรแกรม " + app) : ok(update);
                case "getrdbtitle":
                    return ok(new JObject { { "text", lines("titles", "code", "taxpayerType", "description") } });
                case "getrdbmoi":
                    return ok(new JObject { { "text", lines("moi", "code", "name", "officeCode") } });
                case "getmoipostcode":
                    return ok(new JObject { { "text", lines("postcodes", "moiCode", "postalCode") } });
                case "getmanualurl":
                    return text(data["manuals"][app], "url=");
                case "geturl":
                    return path.Length > 4 ? text(data["urls"][app]?[path[4]], "url=") : null;
                case "getconfigjavaversion":
                    return text(data["config"]["javaVersion"], "");
                case "getconfig":
                    return path.Length > 5 ? text(data["config"][path[5]], "") : null;
                case "getannouncement":
                    return quotedList(data["announcements"][app]);
                case "getsqlupdate":
                    return quotedList(data["sqlUpdates"][app]);
                default:
                    return null;
            }
        }

        private static string getNidData(JObject body)
        {
            JObject nid = find("nids", record => same(record, "nid", body, "nid") && (empty(body, "branchno") || same(record, "branceNo", body, "branchno")));
            return nid == null ? error("WS001", "ไม่พบข้อมูลเลขประจำตัวผู้เสียภาษีอากร " + body["nid"]) : ok(nid);
        }

        private static string getRegistration(JObject body)
        {
            JObject registration = findRegistration(body);
            if (registration == null)
                return error("WS002", "ไม่พบเลขอ้างอิงการลงทะเบียน " + body["regRefNo"]);
            if (decode(body, "username") != (string)registration["username"] || decode(body, "password") != (string)registration["password"])
                return error("WS003", "ชื่อผู้ใช้หรือรหัสผ่านไม่ถูกต้อง");
            JObject info = (JObject)registration["info"].DeepClone();
            info["regRefNo"] = registration["regRefNo"];
            return ok(info);
        }

        private static string prepairCert(JObject body)
        {
            JObject registration = findRegistration(body);
            if (registration == null)
                return error("WS002", "ไม่พบเลขอ้างอิงการลงทะเบียน " + body["regRefNo"]);
            return empty(body, "fileName") ? error("WS007", "ไม่ระบุชื่อไฟล์ใบรับรอง") : ok(new JObject());
        }

        private static string certSerial(JObject body)
        {
            JObject registration = findRegistration(body);
            if (registration == null)
                return error("WS002", "ไม่พบเลขอ้างอิงการลงทะเบียน " + body["regRefNo"]);
            return ok(new JObject { { "certSerialNumber", registration["certSerialNumber"] } });
        }

        private static string certSerialStatus(JObject body)
        {
            JObject registration = find("registrations", record => same(record, "certSerialNumber", body, "certSerial"));
            if (registration == null)
                return error("WS004", "ไม่พบใบรับรองหมายเลข " + body["certSerial"]);
            if ((string)registration["certStatus"] != "ACTIVE")
                return error("WS005", "ใบรับรองหมายเลข " + body["certSerial"] + " ถูกเพิกถอน");
            return ok(new JObject { { "errorMessage", "ใบรับรองใช้งานได้" } });
        }

        private static string checkConsentStatus(JObject body)
        {
            JObject registration = findRegistration(body);
            if (registration == null)
                return new JObject { { "responseStatus", false }, { "responseCode", "WS002" }, { "responseMessage", "ไม่พบเลขอ้างอิงการลงทะเบียน " + body["regRefNo"] } }.ToString(Formatting.None);
            string consent = (string)registration["consents"][(string)body["senderRole"] ?? ""] ?? "0";
            return new JObject { { "responseStatus", true }, { "responseCode", "0" }, { "responseMessage", "" }, { "consentStatus", consent } }.ToString(Formatting.None);
        }

        /// <summary>
        /// The codes that match every key posted with a value.
        /// </summary>
        private static string getWhtcCodeList(JObject body)
        {
            string[] keys = { "senderNid", "senderBranch", "formCode", "formType", "taxYear", "taxMonth", "talrotoCCode", "refDocNo" };
            IEnumerable<string> rows = data["whtcCodes"].Cast<JObject>()
                .Where(record => keys.All(key => empty(body, key) || same(record, key == "talrotoCCode" ? "whtcCode" : key, body, key)))
                .Select(record => string.Join("|", new[] { "refDocNo", "taxYear", "taxMonth", "type", "status", "whtcCode" }.Select(key => (string)record[key])));
            return ok(new JObject { { "text", string.Join("\n", rows) } });
        }

        private static JObject findRegistration(JObject body)
        {
            return find("registrations", record => same(record, "regRefNo", body, "regRefNo"));
        }

        private static JObject find(string list, Func<JObject, bool> match)
        {
            return data[list].Cast<JObject>().FirstOrDefault(match);
        }

        private static bool same(JObject record, string recordKey, JObject body, string bodyKey)
        {
            return ((string)record[recordKey] ?? "") == ((string)body[bodyKey] ?? "");
        }

        private static bool empty(JObject body, string key)
        {
            return string.IsNullOrEmpty((string)body[key]);
        }

        private static string decode(JObject body, string key)
        {
            return Encoding.UTF8.GetString(Convert.FromBase64String((string)body[key] ?? ""));
        }

        /// <summary>
        /// One line a record, its fields joined by |.
        /// </summary>
        private static string lines(string list, params string[] fields)
        {
            return string.Join("\n", data[list].Select(record => string.Join("|", fields.Select(field => (string)record[field]))));
        }

        private static string quotedList(JToken items)
        {
            return items == null ? null : string.Join("|", items.Select(item => JsonConvert.ToString((string)item)));
        }

        private static string text(JToken value, string prefix)
        {
            return value == null ? null : prefix + (string)value;
        }

        private static string str(string value)
        {
            return new JObject { { "str", value } }.ToString(Formatting.None);
        }

        private static string ok(JObject answer)
        {
            JObject copy = (JObject)answer.DeepClone();
            copy["errorCode"] = "0";
            if (copy["errorMessage"] == null)
                copy["errorMessage"] = "";
            return copy.ToString(Formatting.None);
        }

        private static string error(string code, string message)
        {
            return new JObject { { "errorCode", code }, { "errorMessage", message } }.ToString(Formatting.None);
        }
    }
}
