/*
 * Wraps a single string in one settable property, str.
 */
namespace dranolix
{
    public class EncryptionDecryption
    {
        public string str { get; set; }
    }
}
