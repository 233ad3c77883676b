namespace zenrevel
{
    /// <summary>
    /// Severity passed to Logger.Log and LoggerConvert.Log.
    /// </summary>
    public enum LogType
    {
        Debug,
        Info,
        Warn,
        Error,
        Fatal
    }
}
