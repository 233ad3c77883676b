namespace dranolix
{
    /// <summary>
    /// One layout named by VERSION and FORM_CODE. HEADER and DETAIL each pair an int with an index
    /// array.
    /// </summary>
    public class PNDFormatModel
    {
        public string VERSION { get; set; }
        public string FORM_CODE { get; set; }
        public int HEADER { get; set; }
        public int[] HEADER_IDX { get; set; }
        public int DETAIL { get; set; }
        public int[] DETAIL_IDX { get; set; }
    }
}
