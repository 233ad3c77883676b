/*
 * Runs once from start to end and prints each result to the console. It reads pnd1.txt beside the
 * executable and splits its first two lines on '|' into a header and a detail PND1File. It then
 * asks JavaHelper for a Java version under the stubs folder. Last, it makes a fixed series of
 * calls through one CallWebService built from config.xml. No call is wrapped in a try block, so
 * the first exception ends the run.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using dranolix;
using solmetix;
using zenrevel;

namespace example
{
    /// <summary>
    /// The libraries in one short run: a PND1 file read with solmetix, its encoding checked, the
    /// Java version asked through the stand-in's java.exe, and the RD web service client called
    /// against the stand-in of stubs/ (start it first on port 8089, as the README says).
    /// </summary>
    class Program
    {
        static void Main(string[] args)
        {
            // BaseDirectory is the executable's folder, so pnd1.txt and config.xml are found there
            // whatever the working directory is.
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            // The first argument, if given, names the stubs folder; otherwise "stubs" resolves
            // against the working directory, not the executable's folder.
            string stubs = Path.GetFullPath(args.Length > 0 ? args[0] : "stubs");

            string file = Path.Combine(folder, "pnd1.txt");
            Encoding encoding = FileUtil.checkUTF8(file);
            Console.WriteLine("pnd1.txt is UTF-8: " + encoding.WebName);
            // lines[0] and lines[1] are read below, so a file with fewer than two lines ends the
            // run with an IndexOutOfRangeException.
            string[] lines = File.ReadAllLines(file, encoding);
            PND1File header = new PND1File { LINE = lines[0].Split('|') };
            header.LineToMaster();
            Console.WriteLine("PND1 header: sender " + header.SENDER_NID + ", " + header.DEPT_NAME + ", " + header.TAX_MONTH + "/" + header.TAX_YEAR + ", tax " + header.TOT_TAX);
            // The same PND1File type holds the detail line; LineToDetailNew is called instead of
            // LineToMaster.
            PND1File detail = new PND1File { LINE = lines[1].Split('|') };
            detail.LineToDetailNew();
            Console.WriteLine("PND1 detail: " + detail.PIN + " " + detail.TITLE_NAME + detail.FNAME + " " + detail.SNAME + ", paid " + detail.PAID_AMT + ", tax " + detail.TAX_AMT + ", " + detail.TAMBON + " " + detail.PROVINCE + " " + detail.POSTAL_CODE);

            Console.WriteLine("Java version from " + stubs + ": '" + JavaHelper.findJavaVersion(stubs) + "' (only versions of the 1.8.0_x form are reported)");

            CallWebService service = new CallWebService(new ResourcesFactory(Path.Combine(folder, "config.xml")));
            Console.WriteLine("testProxy: " + service.testProxy());
            // By ValidateHelper.chkSenderNid this number is valid: its weighted sum is 110, 110
            // mod 11 = 0, and (11 - 0) mod 10 = 1, its last digit.
            NidModel nid = service.getTalrotoNidData("3100100123451", "1", "000000");
            Console.WriteLine("getTalrotoNidData 3100100123451: " + nid.errorCode + " " + nid.fullName + ", " + nid.fullAddress);
            // Differs only in the check digit, so it fails chkSenderNid, and errorMessage is
            // printed instead of the name and address.
            nid = service.getTalrotoNidData("3100100123452", "1", "000000");
            Console.WriteLine("getTalrotoNidData 3100100123452: " + nid.errorCode + " " + nid.errorMessage);
            RegisterInfoModel register = service.getRegisterInfo("REG0001", "swcuser", "swcpass");
            Console.WriteLine("getRegisterInfo REG0001: " + register.errorCode + " " + register.deptName + ", " + register.nid);
            // Same registration and user with another password; the error fields are printed
            // instead of the details.
            register = service.getRegisterInfo("REG0001", "swcuser", "wrong");
            Console.WriteLine("getRegisterInfo REG0001, wrong password: " + register.errorCode + " " + register.errorMessage);
            CheckUpdateModel update = service.checkUpdate("swc_gui");
            Console.WriteLine("checkUpdate: latest " + update.lastestGUIVersion + " at " + update.lastetGUIVersionDownloadUrl);
            Console.WriteLine("getAnnouncement: " + string.Join(" / ", service.getAnnouncement()));
            WHTCCodeModel codes = service.getWHTCCodeByCondition("REG0001", "0105551234567", "000000", "PND1", "", "2569", "", "", "");
            Console.WriteLine("getWHTCCodeByCondition PND1 2569: " + string.Join(", ", codes.data.Select(code => code.REF_DOC_NO + " " + code.WHTCCODE)));
            Console.WriteLine("CheckConsentStatus role 1: " + service.CheckConsentStatus("1"));
            string serial = service.getCertSerial("REG0001");
            // The serial returned by getCertSerial is passed straight back to certSerialStatus.
            Console.WriteLine("getCertSerial REG0001: " + serial + ", certSerialStatus: " + service.certSerialStatus(serial));
            Console.WriteLine("certSerialStatus 4F2A0002: " + service.certSerialStatus("4F2A0002"));
            Console.WriteLine("getManualUrl: " + service.getManualUrl("swc_gui", "1.0.0"));
        }
    }
}
