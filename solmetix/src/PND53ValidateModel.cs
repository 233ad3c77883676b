/*
 * Declares two plain value holders: PNDValidateModel keeps NUM, AMT and TAX as int, and
 * SummaryValidateModel keeps AMT and TAX as decimal.
 */
namespace solmetix
{
    public class PNDValidateModel
    {
        public int NUM { get; set; }
        public int AMT { get; set; }
        public int TAX { get; set; }
    }

    public class SummaryValidateModel
    {
        public decimal AMT { get; set; }
        public decimal TAX { get; set; }
    }
}
