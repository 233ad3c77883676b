/*
 * Describes a unit by id, name and path, and carries the same Data, OfflineRegInfo and
 * SignatureInfo types as ConfigJson.
 */
namespace dranolix
{
    public class UnitModel
    {
        public int unitId { get; set; }
        public string unitName { get; set; }
        public string rdform_path { get; set; }

        public Data data { get; set; }
        public OfflineRegInfo offlineRegInfo { get; set; }
        public SignatureInfo signInfo { get; set; }



        /// <summary>
        /// Lowercase name, so it does not override ToString; call it directly.
        /// </summary>
        public string toString()
        {
            return "UNIT_ID:" + unitId + ", UNIT_NAME:" + unitName + ", RDFORM_PATH:" + rdform_path;
        }

    }
}
