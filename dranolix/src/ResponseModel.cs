/*
 * Base pair of error code and message; CertSerialResModel extends it.
 */
using System;

namespace dranolix
{
    public class ResponseModel 
    {
        public String errorCode { get; set; }
        public String errorMessage { get; set; }
    }
}
