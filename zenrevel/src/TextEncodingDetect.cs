using System.Text;

namespace zenrevel
{
    /// <summary>
    /// Tells UTF-8 text, with or without a byte order mark, from any other encoding.
    /// </summary>
    public class TextEncodingDetect
    {
        public enum Encoding
        {
            None,
            UTF8_BOM,
            UTF8_NOBOM
        }

        public Encoding DetectEncoding(byte[] buffer, int size)
        {
            if (size >= 3 && buffer[0] == 0xEF && buffer[1] == 0xBB && buffer[2] == 0xBF)
                return Encoding.UTF8_BOM;

            try
            {
                new UTF8Encoding(false, true).GetCharCount(buffer, 0, size);
                return Encoding.UTF8_NOBOM;
            }
            catch (DecoderFallbackException)
            {
                return Encoding.None;
            }
        }
    }
}
