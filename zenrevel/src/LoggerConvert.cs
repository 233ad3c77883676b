/*
 * Configures log4net once, in a static constructor, so that log events go both to a date-rolled
 * UTF-8 file in a Log folder beside the assembly folder and to the console. The class then offers
 * static wrappers that forward messages and exceptions to a single logger. The constructor changes
 * the repository's root, so its appenders and level apply to every logger in that repository, not
 * only to this class. The level-named methods pass through Log with a LogType. The code-and-text
 * overloads always write at Fatal, and each exception overload writes at the fixed level of its
 * method: Warn, Error or Fatal.
 */
using log4net;
using log4net.Appender;
using log4net.Config;
using log4net.Layout;
using log4net.Repository.Hierarchy;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;

namespace zenrevel
{
    public class LoggerConvert
    {

        #region ";Field;"

        private const string LOG_NAMESPACE = "SOLMETIX.log";
        private static readonly log4net.Core.Level LOG_LEVEL = log4net.Core.Level.All;
        private const string LOG_PATTERN_2 = "%d{yyyy-MM-dd HH:mm:ss.fff} %level [%thread] %type.%method - %message%n";
        /// <summary>
        /// The logger is named after the declaring type, which is found by reflection at run time
        /// and is LoggerConvert.
        /// </summary>
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        private const string LOG_PATTERN = @"[%date - %-5level - %stacktrace{5}] - Message: %message%newline";
            #endregion

        #region ";Constructor;"
        static LoggerConvert()
        {
            // The log folder sits beside the assembly folder. For example, an assembly in
            // C:\app\bin logs to C:\app\Log\SOLMETIX.log.
            var path = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
            if (!path.EndsWith("\\"))
            {
                path += "\\";
            }
            DirectoryInfo dir = new DirectoryInfo(path);
            string logPath = dir.Parent.FullName + "\\Log\\";
            if (!Directory.Exists(logPath))
            {
                Directory.CreateDirectory(logPath);
            }
            Hierarchy hierarchy = (Hierarchy)LogManager.GetRepository();
            // Removing the root's appenders first leaves only the appenders added below on the
            // root.
            hierarchy.Root.RemoveAllAppenders();
            PatternLayout sLayout = new PatternLayout();
            // Each file line holds only the date and the message; level, thread and caller are not
            // written.
            sLayout.ConversionPattern = "%date - %message%n";
            sLayout.ActivateOptions();
            // Date rolling with a static file name keeps writing to SOLMETIX.log and gives
            // older files a date suffix.
            RollingFileAppender appender = new RollingFileAppender
            {
                AppendToFile = true,
                File = logPath + LOG_NAMESPACE,
                Layout = sLayout,
                Encoding = Encoding.UTF8,
                RollingStyle = RollingFileAppender.RollingMode.Date,
                StaticLogFileName = true
            };
            // ActivateOptions applies the properties set above. Without it, the appender would not
            // open its file with those settings.
            appender.ActivateOptions();
            hierarchy.Root.AddAppender(appender);
            // Setting the root level to All lets every event, Debug included, reach the appenders.
            hierarchy.Root.Level = log4net.Core.Level.All;
            hierarchy.Configured = true;
            MemoryAppender memAppender = new MemoryAppender();
            // Nothing reads its events, so it takes none; else it would keep every event for the
            // life of the process.
            memAppender.Threshold = log4net.Core.Level.Off;
            memAppender.ActivateOptions();
            hierarchy.Root.AddAppender(memAppender);
            // BasicConfigurator adds a ConsoleAppender to the root, and the lookup below relies on
            // that; First throws if no console appender is present.
            BasicConfigurator.Configure(hierarchy);

            var consoleAppender = LogManager.GetRepository().GetAppenders().OfType<log4net.Appender.ConsoleAppender>().First();
            // The console shows only the message text and a newline, without the date written to
            // the file.
            consoleAppender.Layout = new PatternLayout("%m%n");
        }
        #endregion

        #region ";Method;"

        public static void Info(string message)
        {
            Log(message, LogType.Info);
        }
        public static void Debug(string message)
        {
            Log(message, LogType.Debug);
        }
        public static void Warn(SWCException ex)
        {
            log.Warn(ex);
        }
        public static void Warn(string message)
        {
            Log(message, LogType.Warn);
        }
        public static void Error(string message)
        {
            Log(message, LogType.Error);
        }
        public static void Fatal(string message)
        {
            Log(message, LogType.Fatal);
        }

        /// <summary>
        /// Maps a LogType onto the matching log4net call; a value outside the five cases logs
        /// nothing.
        /// </summary>
        public static void Log(string message, LogType logtype = LogType.Info)
        {
            switch (logtype)
            {
                case LogType.Debug:
                    log.Debug(message);
                    break;
                case LogType.Info:
                    log.Info(message);
                    break;
                case LogType.Warn:
                    log.Warn(message);
                    break;
                case LogType.Error:
                    log.Error(message);
                    break;
                case LogType.Fatal:
                    log.Fatal(message);
                    break;
            }
        }
        /// <summary>
        /// Log Exception on Error level.
        /// </summary>
        /// <param name="ex"></param>
        public static void Error(System.Exception ex)
        {
            log.Error(ex);
        }
        /// <summary>
        /// Log Error Message Code, Message Text and Message Description.
        /// </summary>
        /// <param name="msgCode"></param>
        /// <param name="msgText"></param>
        /// <param name="msgDescription"></param>
        public static void Log(string msgCode, string msgText, string msgDescription)
        {
            // Joins the non-empty parts with " : " and always logs at Fatal. For example, ("E01",
            // "", "disk full") logs "E01 : disk full", and when all three parts are empty an empty
            // message is still written.
            List<string> parts = new List<string>();
            if (!string.IsNullOrEmpty(msgCode))
            {
                parts.Add(msgCode);
            }
            if (!string.IsNullOrEmpty(msgText))
            {
                parts.Add(msgText);
            }
            if (!string.IsNullOrEmpty(msgDescription))
            {
                parts.Add(msgDescription);
            }
            log.Fatal(string.Join(" : ", parts));
        }
        /// <summary>
        ///  Log Error Message Code, Message Text .
        /// </summary>
        /// <param name="msgCode"></param>
        /// <param name="msgText"></param>
        public static void Log(string msgCode, string msgText)
        {
            // Uses the same joining rule with two parts, so ("E01", null) logs just "E01".
            List<string> parts = new List<string>();
            if (!string.IsNullOrEmpty(msgCode))
            {
                parts.Add(msgCode);
            }
            if (!string.IsNullOrEmpty(msgText))
            {
                parts.Add(msgText);
            }
            log.Fatal(string.Join(" : ", parts));
        }
        /// <summary>
        /// Log Custom Error Message and Exception.
        /// </summary>
        /// <param name="Message"> Custom Error Message</param>
        /// <param name="ex">Exception</param>
        public static void Log(string Message, System.Exception ex)
        {
            // Logs at Fatal with the exception attached, unlike Log(Exception) below, which logs
            // at Error.
            log.Fatal(Message, ex);
        }
        /// <summary>
        /// Log Exception.
        /// </summary>
        /// <param name="ex"></param>
        public static void Log(System.Exception ex)
        {
            log.Error(ex);
        }
        #endregion
    }
}
