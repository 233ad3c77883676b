using System;
using System.Text;

namespace zenrevel
{
    /// <summary>
    /// Conversions shared by the data access code, the web-service client and the program.
    /// </summary>
    public class Helper
    {
        /// <summary>
        /// Null and DBNull give ""; anything else gives its trimmed text.
        /// </summary>
        public static string obj2str(object obj)
        {
            if (obj == null || obj == DBNull.Value)
                return string.Empty;

            return obj.ToString().Trim();
        }

        /// <summary>
        /// Text that is not a whole number, null and DBNull give 0.
        /// </summary>
        public static int obj2int(object obj)
        {
            int value;
            int.TryParse(obj2str(obj), out value);
            return value;
        }

        /// <summary>
        /// Client version sent to the web service: major.minor.build.
        /// </summary>
        public static string obj2ProductAssembly(Version version)
        {
            return version.ToString(3);
        }

        /// <summary>
        /// Full product version: major.minor.build.revision.
        /// </summary>
        public static string obj2ProductAssemblyBuild(Version version)
        {
            return version.ToString(4);
        }

        public static bool IsDateTime(string txt)
        {
            DateTime date;
            return DateTime.TryParse(txt, out date);
        }

        public static string Base64Encode(string plainText)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(plainText ?? string.Empty));
        }
    }
}
