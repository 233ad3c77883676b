/*
 * A title entry: code, taxpayer type and description strings.
 */
namespace dranolix
{
    public class RDBTitleModel
    {
        public string TITLE_CODE { get; set; }
        public string TAXPAYER_TYPE { get; set; }
        public string DESCRIPTION { get; set; }
    }
}
