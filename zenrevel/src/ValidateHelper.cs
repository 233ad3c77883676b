namespace zenrevel
{
    public class ValidateHelper
    {
        /// <summary>
        /// A Thai identification number: 13 digits, the last being the check digit of the first
        /// twelve (weights 13 down to 2, then (11 - sum mod 11) mod 10).
        /// </summary>
        public static bool chkSenderNid(string nid)
        {
            if (nid == null || nid.Length != 13)
                return false;

            int sum = 0;
            for (int i = 0; i < 13; i++)
            {
                if (nid[i] < '0' || nid[i] > '9')
                    return false;
                if (i < 12)
                    sum += (nid[i] - '0') * (13 - i);
            }
            return (11 - sum % 11) % 10 == nid[12] - '0';
        }
    }
}
