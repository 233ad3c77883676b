/*
 * Maps a MOI_CODE to a MOI_NAME and OFFICE_CODE, all strings.
 */
using System;

namespace dranolix
{
    public class RDBMOIModel
    {
        public String MOI_CODE { get; set; }
        public String MOI_NAME { get; set; }
        public String OFFICE_CODE { get; set; }
    }
}
