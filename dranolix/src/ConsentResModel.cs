/*
 * Carries a consent status with a response code, message and a success flag that defaults to
 * false.
 */
using System;

namespace dranolix
{
    public class ConsentResModel
    {

        public string consentStatus { get; set; }
        public string responseCode { get; set; }

        public string responseMessage { get; set; }
        public Boolean responseStatus { get; set; }
    }
}
