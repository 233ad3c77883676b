/*
 * Carries an error code, message and status, all as settable strings.
 */
namespace dranolix
{
    public class PrepairCertResModel
    {
        public string errorCode { get; set; }
        public string errorMessage { get; set; }
        public string errorStatus { get; set; }
    }
}
