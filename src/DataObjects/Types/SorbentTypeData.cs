/*
 * Holds one sorbent record as twenty-four text properties and one Uri, with no logic. Sizes,
 * counts, packaging and capacities all remain plain text, and nothing in the class converts or
 * checks them.
 */
using System;

namespace WpfElraRiaDemo.DataObjects.Types
{
    /// <summary>
    /// One equipment record. LoadDataFromDisk fills property i from tab field i, so the order of
    /// the properties is the column order of the data file.
    /// </summary>
    class SorbentTypeData
    {
        public string EquipmentSubTypeName { get; set; }
        public string EquipmentTaskingDesc { get; set; }
        public string Manufacturer { get; set; }
        public string SorbentModelName { get; set; }
        /// <summary>
        /// Text, so totalling quantities across records needs each one parsed first.
        /// </summary>
        public string SorbentQuantity { get; set; }
        public string SorbentPackagingType { get; set; }
        public string SorbentSize { get; set; }
        public string SorbentNumberPerCase { get; set; }
        /// <summary>
        /// Unlike the rest, typed System.Uri, so whatever fills it has to make a Uri from the text.
        /// </summary>
        public Uri SorbentManufacturerURL { get; set; }
        /// <summary>
        /// Per-case capacity in barrels and in cubic metres are separate values. Neither is
        /// computed from the other.
        /// </summary>
        public string SorbentCapacityPerCaseBarrels { get; set; }
        public string SorbentCapacityPerCaseCubicMeters { get; set; }
        public string OSRONumber { get; set; }
        public string Owner { get; set; }
        public string LocationName { get; set; }
        public string LocationStreetAddress1 { get; set; }
        public string LocationStreetAddress2 { get; set; }
        public string LocationCity { get; set; }
        public string LocationState { get; set; }
        public string LocationRegion { get; set; }
        public string LocationPostalCode { get; set; }
        public string LocationCountry { get; set; }
        public string PointOfContactName { get; set; }
        public string PointOfContactPhone { get; set; }
        public string PointOfContactEMail { get; set; }
        public string ResponseType { get; set; }
    }
}
