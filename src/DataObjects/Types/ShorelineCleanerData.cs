namespace WpfElraRiaDemo.DataObjects.Types
{
    /// <summary>
    /// One equipment record. LoadDataFromDisk fills property i from tab field i, so the order of
    /// the properties is the column order of the data file.
    /// </summary>
    class ShorelineCleanerData
    {
        public string EquipmentSubTypeName { get; set; }
        public string Manufacturer { get; set; }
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
        public string ResponseType { get; set; }
    }
}
