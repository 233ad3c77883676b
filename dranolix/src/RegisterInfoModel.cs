/*
 * Holds a registration record with reference number, NID, branch, name parts, unit id and
 * passphrase, all strings, plus errorMessage and errorCode in the same object.
 */
using System;

namespace dranolix
{
    public class RegisterInfoModel
    {
        public String regRefNo { get; set; }
        public String nid { get; set; }
        public String branceNo { get; set; }
        public String deptName { get; set; }
        public String titleName { get; set; }
        public String firstName { get; set; }
        public String surName { get; set; }
        /// <summary>
        /// fullName is stored, not built from titleName, firstName and surName.
        /// </summary>
        public String fullName { get; set; }
        public String branceType { get; set; }
        public String talrotoUnitId { get; set; }
        public String passphrase { get; set; }

        public String errorMessage { get; set; }
        public String errorCode { get; set; }
        
    }
}
