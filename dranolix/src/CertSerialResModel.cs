/*
 * Adds a certificate serial number to the errorCode and errorMessage inherited from ResponseModel.
 */
using System;

namespace dranolix
{
    public class CertSerialResModel : ResponseModel
    {

        public String certSerialNumber { get; set; }
        
    }
}
