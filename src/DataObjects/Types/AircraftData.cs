/*
 * Holds one aircraft record as thirty text properties and one Uri, with no logic of its own. Every
 * value, numbers and coordinates included, stays as text until a caller parses it.
 */
using System;

namespace WpfElraRiaDemo.DataObjects.Types
{
    /// <summary>
    /// One equipment record. LoadDataFromDisk fills property i from tab field i, so the order of
    /// the properties is the column order of the data file.
    /// </summary>
    class AircraftData
    {
        public string Name { get; set; }
        public string Description { get; set; }
        public string Manufacturer { get; set; }
        public string AircraftModelName { get; set; }
        /// <summary>
        /// Text rather than a number, so sorting as text puts "1000" before "900".
        /// </summary>
        public string AircraftHorsepower { get; set; }
        /// <summary>
        /// The one property that is not a string. Whatever fills it must build a System.Uri,
        /// because plain text can't be assigned to it.
        /// </summary>
        public Uri AircraftManufacturerURL { get; set; }
        public string AircraftLocationICAO { get; set; }
        public string AircraftTailNumber { get; set; }
        /// <summary>
        /// This and the pounds value below are separate fields. Neither is computed from the other,
        /// so they change independently.
        /// </summary>
        public string AircraftMaximumTakeoffWeightKilograms { get; set; }
        public string AircraftMaximumTakeoffWeightPounds { get; set; }
        public string AircraftSpeedMaxKnots { get; set; }
        public string AircraftRangeHours { get; set; }
        public string AircraftCrewCapacity { get; set; }
        public string Owner { get; set; }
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
        public string EquipmentSubTypeName { get; set; }
        public string EquipmentTaskingDesc { get; set; }
        public string AircraftCapability { get; set; }
        public string ResponseType { get; set; }
    }
}
