using System;

namespace zenrevel
{
    public static class Extensions
    {
        /// <summary>
        /// Equals Ignore Case
        /// </summary>
        /// <param name="s"></param>
        /// <param name="str"></param>
        /// <returns></returns>
        public static bool equalsIgnoreCase(this string s, string str)
        {
            // Both sides pass through Helper.obj2str and ToLower, so the comparison follows the
            // current culture's casing rules.
            if (Helper.obj2str(s).ToLower().Equals(Helper.obj2str(str).ToLower()))
            {
                return true;
            }
            else
                return false;
        }

    }
}
