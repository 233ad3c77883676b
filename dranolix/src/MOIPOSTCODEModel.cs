/*
 * Pairs a MOI_CODE with a POSTAL_CODE and an INUSE string flag.
 */
using System;

namespace dranolix
{
    public class MOIPOSTCODEModel
    {
        public String MOI_CODE { get; set; }
        public String POSTAL_CODE { get; set; }
        public String INUSE { get; set; }
    }
}
