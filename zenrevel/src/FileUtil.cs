/*
 * Detects the encodings of text files, reads files as lists of lines and writes messages to log
 * files. GetEncoding, which ReadCSV and ReadTEXT use, first looks for a byte order mark and then
 * decodes the whole file strictly as UTF-8, ISO-8859-1 and UTF-7 in turn, returning the first that
 * succeeds. GetType with IsUTF8Bytes is a separate heuristic that scans every byte, while
 * checkUTF8 relies on TextEncodingDetect and accepts only UTF-8. The log writers put files in a
 * log folder under the parent of the executing assembly's directory, and they temporarily redirect
 * Console output into a TIS-620 stream before restoring the previous writer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Reflection;

namespace zenrevel
{
    public class FileUtil
    {
        /// <summary>
        /// Opens the file read-only and hands the stream to GetType, which loads the whole file
        /// into memory.
        /// </summary>
        public static Encoding GetEncodingType(string filename)
        {
            using (FileStream fs = new FileStream(filename, System.IO.FileMode.Open, System.IO.FileAccess.Read))
            {
                Encoding cdtype = FileUtil.GetType(fs);
                fs.Close();
                return cdtype;
            }
        }
        /// <summary>
        /// 通过给定的文件流，判断文件的编码类型
        /// </summary>
        /// <param name="fs">文件流</param>
        /// <returns>文件的编码类型</returns>
        public static System.Text.Encoding GetType(FileStream fs)
        {
            // Encoding.Default is returned when none of the rules below matches.
            Encoding reVal = Encoding.Default;
            BinaryReader r = new BinaryReader(fs, System.Text.Encoding.Default);
            int i;
            // The length is parsed into an int; for a file longer than int.MaxValue bytes the
            // parse fails, i stays 0 and no bytes are read.
            int.TryParse(fs.Length.ToString(), out i);
            byte[] bytes = r.ReadBytes(i);
            // IsUTF8Bytes runs first and accepts an empty array, so an empty file is reported as
            // UTF8 and the bytes[0] checks never run for it. Plain ASCII also passes and is
            // reported as UTF8.
            if (FileUtil.IsUTF8Bytes(bytes) || (bytes[0] == 0xEF && bytes[1] == 0xBB && bytes[2] == 0xBF))
            {
                reVal = Encoding.UTF8;
            }
            else if (bytes[0] == 0xFE && bytes[1] == 0xFF && bytes[2] == 0x00)
            {
                reVal = Encoding.BigEndianUnicode;
            }
            else if (bytes[0] == 0xFF && bytes[1] == 0xFE && bytes[2] == 0x41)
            {
                reVal = Encoding.Unicode;
            }
            r.Close();
            return reVal;

        }
        /// <summary>
        /// charByteCounter holds how many bytes the current character still needs, counting the
        /// lead byte. The leading 1 bits of a lead byte set it: 0xE2 is 11100010, and the shifts
        /// find two more 1s, so the counter becomes 3. The next two bytes must each match 10xxxxxx,
        /// which the &amp; 0xC0 == 0x80 test checks, and they count the counter back down to 1. A
        /// lone continuation byte (one leading 1) or more than six leading 1s fails.
        /// </summary>
        private static bool IsUTF8Bytes(byte[] data)
        {
            int charByteCounter = 1; //计算当前正分析的字符应还有的字节数
            for (int i = 0; i < data.Length; i++)
            {
                byte curByte = data[i]; //当前分析的字节.
                if (charByteCounter == 1)
                {
                    if (curByte >= 0x80)
                    {
                        //判断当前
                        while (((curByte <<= 1) & 0x80) != 0)
                        {
                            charByteCounter++;
                        }
                        //标记位首位若为非0 则至少以2个1开始 如:110XXXXX...........1111110X  
                        if (charByteCounter == 1 || charByteCounter > 6)
                        {
                            return false;
                        }
                    }
                }
                else
                {
                    //若是UTF-8 此时第一位必须为1
                    if ((curByte & 0xC0) != 0x80)
                    {
                        return false;
                    }
                    charByteCounter--;
                }
            }
            // Data that ends while continuation bytes are still expected throws instead of
            // returning false, so a truncated final character reaches GetType's caller as an
            // exception.
            if (charByteCounter > 1)
            {
                throw new Exception("Error byte format");
            }
            return true;
        }
        /// <summary>
        /// Reads the whole file and asks TextEncodingDetect for its verdict. Any result other than
        /// UTF-8 with or without a BOM is passed to Logger.Warn and raised as SWCException with
        /// code E00E1. Both accepted results return a new UTF8Encoding instance.
        /// </summary>
        public static Encoding checkUTF8(string filename)
        {
            byte[] Testbyte = System.IO.File.ReadAllBytes(filename);
            TextEncodingDetect detectEncoding = new TextEncodingDetect();
            var encode = detectEncoding.DetectEncoding(Testbyte, Testbyte.Length);
            if (encode != TextEncodingDetect.Encoding.UTF8_BOM && encode != TextEncodingDetect.Encoding.UTF8_NOBOM)
            {
                Logger.Warn("Program avaliable convert only the UTF8 file.");
                throw new SWCException("E00E1", "Program avaliable convert only the UTF8 file.");
            }
            else
            {
                if (encode == TextEncodingDetect.Encoding.UTF8_NOBOM)
                    return new UTF8Encoding(false);
                else
                    return new UTF8Encoding();
            }


        }
        /// <summary>
        /// Creates or truncates the log with FileMode.Create, whereas WriteLog appends. Every
        /// ".txt" is removed from fileName and ".log" is added; with the assembly in C:\app\bin,
        /// "out.txt" becomes C:\app\log\out.log. The log folder must already exist, because
        /// FileStream does not create directories.
        /// </summary>
        public static string startWriteLog(string fileName, string message)
        {
            string appPath = Path.GetDirectoryName(
                    Assembly.GetExecutingAssembly().Location);
            // The trailing backslash makes DirectoryInfo treat appPath as the directory itself, so
            // Parent is the folder one level above it.
            if (!appPath.EndsWith(@"\"))
            {
                appPath += @"\";
            }
            DirectoryInfo di = new DirectoryInfo(appPath);
            string logName = di.Parent.FullName + @"\log\" + fileName.Replace(".txt", "") + ".log";
            Logger.Info(message);
            FileStream fs = new FileStream(logName, FileMode.Create);
            var sw1 = Console.Out;
            StreamWriter swLog = new StreamWriter(
                stream: fs, encoding:
                Encoding.GetEncoding("TIS-620"));
            // The previous Console.Out is saved in sw1 and restored after the write, before swLog
            // is closed.
            Console.SetOut(swLog);
            if (message.ToLower().StartsWith("error"))
            {
                // The colour applies to the console window; the text written to the file carries
                // no colour.
                Console.ForegroundColor = ConsoleColor.Red;
            }
            else
            {
                Console.ForegroundColor = ConsoleColor.Green;
            }

            // A bare \n in the message is expanded to Environment.NewLine before it is written.
            Console.WriteLine(message.Replace("\n", Environment.NewLine));
            Console.ResetColor();
            Console.SetOut(sw1);
            swLog.Close();
            return logName;
        }
        /// <summary>
        /// Appends to the same log path that startWriteLog computes. The message goes to
        /// Logger.Info only when it is non-empty, but it must not be null because of the ToLower
        /// calls below.
        /// </summary>
        public static string WriteLog(string fileName, string message)
        {
            string appPath = Path.GetDirectoryName(
                    Assembly.GetExecutingAssembly().Location);
            if (!appPath.EndsWith(@"\"))
            {
                appPath += @"\";
            }
            DirectoryInfo di = new DirectoryInfo(appPath);
            string logName = di.Parent.FullName + @"\log\" + fileName.Replace(".txt", "") + ".log";
            if (!string.IsNullOrEmpty(message))
            {
                Logger.Info(message);
            }
            // Names ending in "nid0" write the message unchanged; all other names expand \n to
            // Environment.NewLine, the same way startWriteLog does.
            if (fileName.EndsWith("nid0"))
            {
                FileStream fs = new FileStream(logName, FileMode.Append);
                var sw1 = Console.Out;
                StreamWriter swLog = new StreamWriter(
                    stream: fs, encoding:
                    Encoding.GetEncoding("TIS-620"));
                Console.SetOut(swLog);
                if (message.ToLower().StartsWith("error"))
                {
                    Console.ForegroundColor = ConsoleColor.Red;
                }
                else
                {
                    Console.ForegroundColor = ConsoleColor.Green;
                }
                Console.WriteLine(message);
                Console.ResetColor();
                Console.SetOut(sw1);
                swLog.Close();
            }
            else
            {
                FileStream fs = new FileStream(logName, FileMode.Append);
                var sw1 = Console.Out;
                StreamWriter swLog = new StreamWriter(
                    stream: fs, encoding:
                    Encoding.GetEncoding("TIS-620"));
                Console.SetOut(swLog);
                if (message.ToLower().StartsWith("error"))
                {
                    Console.ForegroundColor = ConsoleColor.Red;
                }
                else
                {
                    Console.ForegroundColor = ConsoleColor.Green;
                }
                Console.WriteLine(message.Replace("\n", Environment.NewLine));
                Console.ResetColor();
                Console.SetOut(sw1);
                swLog.Close();
            }


            return logName;
        }
        /// <summary>
        /// 读取 文件内容
        /// </summary>
        /// <param name="csvFile"></param>
        /// <returns></returns>
        public static List<string> ReadCSV(string csvFile)
        {
            var encode = FileUtil.GetEncoding(csvFile);
            return File.ReadAllLines(csvFile, encode).ToList();
        }

        public static List<string> ReadTEXT(string txtFile)
        {
            Encoding encode = FileUtil.GetEncoding(txtFile);
            // When detection settles on ISO-8859-1, matched by its display, header or body name,
            // the file is read with Encoding.Default instead.
            if (encode.EncodingName.equalsIgnoreCase("western european (iso)")
            || encode.HeaderName.equalsIgnoreCase("iso-8859-1")
            || encode.BodyName.equalsIgnoreCase("iso-8859-1")
            )
            {
                encode = System.Text.Encoding.Default;
            }
            return File.ReadAllLines(txtFile, encode).ToList();
        }

        /// <summary>
        /// The order matters: a BOM is checked first, and strict UTF-8 is tried before ISO-8859-1
        /// because plain ASCII decodes under both and should be reported as UTF-8. Returns null
        /// only when every attempt fails.
        /// </summary>
        public static Encoding GetEncoding(string filename)
        {
            // Read the BOM
            Encoding encoding_1 = GetEncodingByBOM(filename);
            if (encoding_1 != null)
            {
                return encoding_1;
            }

            Encoding encoding_2 = GetEncodingByParsing(filename, Encoding.UTF8);
            if (encoding_2 != null)
            {
                return encoding_2;
            }

            // This pass is tried only after strict UTF-8 decoding failed, for example on a lone
            // 0xE9 byte followed by a space.
            Encoding encoding_3 = GetEncodingByParsing(filename, Encoding.GetEncoding("iso-8859-1"));
            if (encoding_3 != null)
            {
                return encoding_3;
            }



            Encoding encoding_4 = GetEncodingByParsing(filename, Encoding.UTF7);
            if (encoding_4 != null)
            {
                return encoding_4;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Reads up to four bytes; for a shorter file the remaining slots stay 0. The checks run in
        /// the order written, and the first match wins.
        /// </summary>
        private static Encoding GetEncodingByBOM(string filename)
        {
            byte[] temp = new byte[4];
            using (FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read))
            {
                fs.Read(temp, 0, 4);
            }

            if (temp[0] == 0x2B && temp[1] == 0x2F && temp[2] == 0x76)
            {
                return Encoding.UTF7;
            }
            if (temp[0] == 0xEF && temp[1] == 0xBB && temp[2] == 0xBF)
            {
                return Encoding.UTF8;
            }

            if (temp[0] == 0xFF && temp[1] == 0xFE)
            {
                return Encoding.Unicode;
            }
            if (temp[0] == 0xFE && temp[1] == 0xFF)
            {
                return Encoding.BigEndianUnicode;
            }

            if (temp[0] == 0 && temp[1] == 0 && temp[2] == 0xFE && temp[3] == 0xFF)
            {
                return new UTF32Encoding(true, true);
            }

            return null;
        }

        /// <summary>
        /// Builds a copy of the candidate by BodyName with exception fallbacks, so an invalid byte
        /// throws during ReadLine instead of becoming a replacement character. The catch turns that
        /// exception, or any error opening the file, into null. CurrentEncoding is returned, which
        /// is the strict instance unless the reader's BOM detection switched encodings.
        /// </summary>
        private static Encoding GetEncodingByParsing(string filename, Encoding encoding)
        {
            Encoding encodingVerifier = Encoding.GetEncoding(encoding.BodyName, new EncoderExceptionFallback(), new DecoderExceptionFallback());

            try
            {
                using (StreamReader sr = new StreamReader(filename, encodingVerifier, true))
                {
                    while (!sr.EndOfStream)
                    {
                        // The whole file has to be read, because an invalid sequence can appear
                        // anywhere in it.
                        sr.ReadLine(); // we have to read the whole file...
                    }
                    return sr.CurrentEncoding;
                }
            }
            catch (Exception ex)
            {
            }
            return null;
        }
    }
}
