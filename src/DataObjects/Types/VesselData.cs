/*
 * Holds one vessel record as thirty-one text properties and no Uri, with no behaviour. Sizes,
 * speeds, capacities and coordinates all stay as the text supplied.
 */
namespace WpfElraRiaDemo.DataObjects.Types
{
    /// <summary>
    /// One equipment record. LoadDataFromDisk fills property i from tab field i, so the order of
    /// the properties is the column order of the data file.
    /// </summary>
    class VesselData
    {
        public string Name { get; set; }
        public string Description { get; set; }
        public string EquipmentSubTypeName { get; set; }
        public string EquipmentTaskingDesc { get; set; }
        public string VesselClassification { get; set; }
        /// <summary>
        /// Text, so comparing years means parsing them first. Compared as text, they are matched
        /// character by character.
        /// </summary>
        public string VesselYearBuilt { get; set; }
        public string FlagState { get; set; }
        /// <summary>
        /// Each metric and imperial pair here, for length, breadth, draft, storage and pumping, is
        /// two independent strings. None is derived from its partner.
        /// </summary>
        public string VesselLengthMeters { get; set; }
        public string VesselLengthFeet { get; set; }
        public string VesselBreadthMeters { get; set; }
        public string VesselBreadthFeet { get; set; }
        public string VesselMaxDraftMeters { get; set; }
        public string VesselMaxDraftFeet { get; set; }
        public string VesselGrossTonnage { get; set; }
        public string VesselMaxSpeedKnots { get; set; }
        public string VesselStorageCapacityCubicMeters { get; set; }
        public string VesselStorageCapacityBarrels { get; set; }
        public string VesselPumpingCapacityCubicMetersPerHR { get; set; }
        public string VesselPumpingCapacityBarrelsPerHR { get; set; }
        public string VesselHorsePower { get; set; }
        public string Owner { get; set; }
        public string OSRONumber { get; set; }
        public string Manufacturer { get; set; }
        public string HomePortName { get; set; }
        /// <summary>
        /// Location here is a home port plus a country, without the street and city fields that
        /// other record types have.
        /// </summary>
        public string LocationCountry { get; set; }
        public string HomePortLatitudeDecimal { get; set; }
        public string HomePortLongitudeDecimal { get; set; }
        public string PointOfContactName { get; set; }
        public string PointOfContactPhone { get; set; }
        public string PointOfContactEMail { get; set; }
        public string ResponseType { get; set; }
    }
}
