/*
 * Carries three address strings; all start null and nothing here validates them.
 */
namespace dranolix
{
    public class AddressModel
    {
        public string TUMBON { get; set; }
        public string AMPHUR { get; set; }
        public string PROVINCE { get; set; }
    }
}
