/*
 * Carries one NID lookup result: identity, name, address and contact fields, with errorMessage and
 * errorCode in the same object instead of a separate error type.
 */
using System;

namespace dranolix
{
    public class NidModel
    {
        public String nid { get; set; }
        public String branceNo { get; set; }
        public String deptName { get; set; }
        public String title { get; set; }
        public String titleName { get; set; }
        public String firstName { get; set; }
        public String surName { get; set; }
        /// <summary>
        /// fullName and fullAddress sit beside their parts, and nothing here builds or checks them,
        /// so setting one part leaves the combined text unchanged.
        /// </summary>
        public String fullName { get; set; }
        public String buildingName { get; set; }
        public String roomNo { get; set; }
        public String floorNo { get; set; }
        public String villageName { get; set; }
        public String addNo { get; set; }
        public String mooNo { get; set; }
        public String soiName { get; set; }
        public String yaek { get; set; }
        public String streetName { get; set; }
        /// <summary>
        /// Each place has a code and a name property, set separately.
        /// </summary>
        public String provinceCode { get; set; }
        public String provinceName { get; set; }
        public String amphurCode { get; set; }
        public String amphurName { get; set; }
        public String thambolCode { get; set; }
        public String thambolName { get; set; }
        public String moiCode { get; set; }
        public String postalCode { get; set; }
        public String telephone { get; set; }
        public String fullAddress { get; set; }
        public String talrotoUnitId { get; set; }
        public String email { get; set; }
        public String errorMessage { get; set; }
        public String errorCode { get; set; }
    }
}
