/*
 * Carries an update-check reply's error, status and data as plain strings.
 */
namespace dranolix
{
    public class CheckUpdateResponse
    {
        public string errorCode { get; set; }
        public string errorMsg { get; set; }
        public string resStatus { get; set; }
        public string resData { get; set; }
    }
}
