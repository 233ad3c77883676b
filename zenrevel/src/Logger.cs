/*
 * Sets up log4net once, in a static constructor, and exposes static methods that forward messages
 * and exceptions to a single logger. The constructor clears the root logger's appenders and
 * attaches a size-rolling UTF-8 file appender, a memory appender and a console appender that
 * prints only the message. The severity methods route through Log with a LogType. The
 * code-and-text Log overloads join their parts and always write at Fatal level.
 */
using System;
using log4net;
using log4net.Appender;
using log4net.Layout;
using log4net.Config;
using System.Reflection;
using System.Linq;
using System.IO;
using System.Text;
using log4net.Repository.Hierarchy;
using log4net.Core;
using System.Collections.Generic;

namespace zenrevel
{
	public class Logger
	{
		private const string LOG_NAMESPACE = "SWC_UI.log";
        private static readonly Level LOG_LEVEL = Level.All;
        /// <summary>
        /// The field initializer creates this logger before the constructor below configures the
        /// root. log4net looks up appenders when each message is written, so the setup still
        /// applies to it.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        private const string LOG_PATTERN_2 = "%d{yyyy-MM-dd HH:mm:ss.fff} %level [%thread] %type.%method - %message%n";
        private const string LOG_PATTERN = "[%date - %-5level - %stacktrace{5}] - Message: %message%newline";

        static Logger()
        {    
            // The log file goes in a Log folder beside the assembly's folder: an assembly in
            // C:\App\bin gives C:\App\Log\SWC_UI.log.
            string directoryUi = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

            if (!directoryUi.EndsWith("\\"))
                directoryUi = directoryUi + "\\";

            DirectoryInfo dirInfo = new DirectoryInfo(directoryUi);
            string directory = dirInfo.Parent.FullName + "\\Log\\";

            if (!Directory.Exists(directory))
            {
                Directory.CreateDirectory(directory);
            }
            Hierarchy hier = (Hierarchy)log4net.LogManager.GetRepository();
            // Removes any appenders already on the root, so only the ones added here receive
            // messages.
            hier.Root.RemoveAllAppenders();
            PatternLayout pl = new PatternLayout();
            pl.ConversionPattern = "%d{ISO8601} %x(%F:%M) - [%-5p] %m%n";
            pl.ActivateOptions();
            RollingFileAppender fileAppender = new RollingFileAppender()
            {
                AppendToFile = true,
                File = directory + LOG_NAMESPACE,
                Layout = pl,
                Encoding = Encoding.UTF8,
                RollingStyle = RollingFileAppender.RollingMode.Size,
                StaticLogFileName = true
            };
            fileAppender.ActivateOptions();
            hier.Root.AddAppender(fileAppender);
            // Level.All on the root lets every severity reach the appenders, and Configured marks
            // the repository as set up.
            hier.Root.Level = Level.All;
            hier.Configured = true;

            MemoryAppender memory = new MemoryAppender();
            // Nothing reads its events, so it takes none; else it would keep every event for the
            // life of the process.
            memory.Threshold = Level.Off;
            memory.ActivateOptions();
            hier.Root.AddAppender(memory);
            // Adds a console appender to the same root, so messages go to the file and console
            // appenders.
            BasicConfigurator.Configure(hier);

            // First throws if no console appender is present, so this line must come after
            // BasicConfigurator.Configure.
            var consoleAppender = LogManager.GetRepository().GetAppenders().OfType<ConsoleAppender>().First();
            consoleAppender.Layout = new PatternLayout("%m%n"); // Per one arg overload

        }

		/// <summary>
		/// Logger for Information Log
		/// </summary>
		/// <param name="message"></param>
		public static void Info(string message)
		{
			Log(message, LogType.Info);
		}
		/// <summary>
		/// Logger for Debug Log
		/// </summary>
		/// <param name="message"></param>
		public static void Debug(string message)
		{
			Log(message, LogType.Debug);
		}
        /// <summary>
        /// Passes the exception object itself as the message, at Warn level.
        /// </summary>
        public static void Warn(SWCException ex)
		{            
			log.Warn(ex);
		}
        public static void Warn(string message)
		{
			Log(message, LogType.Warn);
		}
 
		/// <summary>
		/// Logger for Error Log
		/// </summary>
		/// <param name="message"></param>
		public static void Error(string message)
		{
			Log(message, LogType.Error);
		}
		/// <summary>
		/// Logger for Fatal Log
		/// </summary>
		/// <param name="message"></param>
		public static void Fatal(string message)
		{
			Log(message, LogType.Fatal);
		}
		/// <summary>
		/// Writes string in log understanding level of severity
		/// </summary>
		/// <param name="message"></param>
		/// <param name="logtype"></param>
		public static void Log(string message, LogType logtype = LogType.Info)
		{
			// A LogType outside these five cases writes nothing.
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
        public static void Error(Exception ex)
        {
            log.Error(ex);
        }

		/// <summary>
		/// Joins the non-empty parts with " : " and always logs at Fatal level. For example,
		/// ("E12", "", "disk full") logs E12 : disk full, and all-empty input logs an empty
		/// message.
		/// </summary>
		public static void Log(string msgCode, string msgText, string msgDescription)
		{
			List<string> parts = new List<string>();
			if(!string.IsNullOrEmpty(msgCode))
				parts.Add(msgCode);
			if (!string.IsNullOrEmpty(msgText))
				parts.Add(msgText);
			if (!string.IsNullOrEmpty(msgDescription))
				parts.Add(msgDescription);
			log.Fatal(string.Join(" : ", parts));
		}
		/// <summary>
		/// Joins its parts the same way as the three-part overload, also at Fatal level.
		/// </summary>
		public static void Log(string msgCode, string msgText)
		{
			List<string> parts = new List<string>();
			if (!string.IsNullOrEmpty(msgCode))
				parts.Add(msgCode);
			if (!string.IsNullOrEmpty(msgText))
				parts.Add(msgText);
			
			log.Fatal(string.Join(" : ", parts));
		}

		/// <summary>
		/// Passes the exception as a separate argument so log4net renders it after the message, at
		/// Fatal level.
		/// </summary>
		public static void Log(string Message, Exception ex)
		{
			log.Fatal(Message, ex);
		}

		/// <summary>
		/// Same as Error(Exception): logs the exception at Error level.
		/// </summary>
		public static void Log(Exception ex)
		{
			log.Error(ex);
		}
	}  
}
