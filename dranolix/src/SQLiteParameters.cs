/*
 * Pairs a parameter name with a value of any type.
 */
namespace dranolix
{
    public class SQLiteParameters
    {
        public string parameterName { get; set; }
        public object value { get; set; }
    }
}
