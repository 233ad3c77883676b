using System;

namespace zenrevel
{
	/// <summary>
	/// Carries an error code alongside the exception message.
	/// </summary>
	public class SWCException : ApplicationException
	{
        // ทำหน้าที่ เก็บ error code
        public string errorCode { get; set; }
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="message">Message of exception</param>
		public SWCException(string errorCode,string message) : base(message)
		{
            // เพิ่ม error code 
            this.errorCode = errorCode;

            // Each construction with a non-empty message writes a log line, even if the exception
            // is never thrown.
            if (!String.IsNullOrEmpty(message))
            {
                // log error
                Logger.Log(errorCode, message);
            }
        }
	}
}
