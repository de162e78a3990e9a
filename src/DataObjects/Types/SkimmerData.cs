/*
 * Holds one skimmer record as twenty-six text properties and one Uri. With no methods, the class
 * passes values through unchanged and checks none of them.
 */
using System;

namespace WpfElraRiaDemo.DataObjects.Types
{
    /// <summary>
    /// One equipment record. LoadDataFromDisk fills property i from tab field i, so the order of
    /// the properties is the column order of the data file.
    /// </summary>
    class SkimmerData
    {
        public string EquipmentSubTypeName { get; set; }
        public string Owner { get; set; }
        public string Manufacturer { get; set; }
        /// <summary>
        /// Barrels and cubic metres per hour are separate strings, as are the kilogram and pound
        /// weights below. Neither value in a pair is derived from the other.
        /// </summary>
        public string SkimmerCapacityBarrelsPerHr { get; set; }
        public string SkimmerCapacityCubicMetersPerHr { get; set; }
        /// <summary>
        /// The single property typed System.Uri, so a value must be built as a Uri before it is
        /// set.
        /// </summary>
        public Uri SkimmerManufacturerURL { get; set; }
        public string SkimmerModelNameNumber { get; set; }
        public string SkimmerQuantity { get; set; }
        public string SkimmerWeightKilograms { get; set; }
        public string SkimmerWeightPounds { get; set; }
        /// <summary>
        /// The flags here are strings, not bools, so any test on them compares text.
        /// </summary>
        public string IsOnVessel { get; set; }
        public string IsOfficial { get; set; }
        public string OSRONumber { get; set; }
        public string LocationName { get; set; }
        public string LocationStreetAddress1 { get; set; }
        public string LocationStreetAddress2 { get; set; }
        public string LocationCity { get; set; }
        public string LocationState { get; set; }
        public string LocationRegion { get; set; }
        public string LocationPostalCode { get; set; }
        public string LocationCountry { get; set; }
        public string LocationLatitudeDecimal { get; set; }
        public string LocationLongitudeDecimal { get; set; }
        public string PointOfContactName { get; set; }
        public string PointOfContactPhone { get; set; }
        public string PointOfContactEMail { get; set; }
        public string ResponseType { get; set; }
    }
}
