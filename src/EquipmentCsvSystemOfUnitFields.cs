/*
 * Supplies fixed, ordered lists of field-name strings, one list per equipment category and system
 * of units, with most categories exposed as a Metric and an Imperial variant. The class holds no
 * fields or shared state: every property is expression-bodied, so each read builds and returns a
 * brand-new list, and the order in which properties are read never matters. Within a pair, the
 * lists usually match entry for entry and differ only in names that carry a unit suffix. A few
 * pairs, such as the communication, dispersant and personnel lists, are identical because none of
 * their fields carries a unit.
 */
using System.Collections.Generic;

namespace WpfElraRiaDemo
{
    /// <summary>
    /// Every member is a read-only property with no backing field. A caller may add to, remove from
    /// or reorder a returned list without changing what the next read returns. The cost is that
    /// each read allocates a new list.
    /// </summary>
    public class EquipmentCsvSystemOfUnitFields
    {
        /// <summary>
        /// Has 30 entries. EquipmentSubTypeName and EquipmentTaskingDesc come near the end here,
        /// while most other lists put them near the start. Code that relies on column positions
        /// therefore cannot share one index map across categories. Only the takeoff-weight entry
        /// carries a metric unit (Kilograms). The speed and range entries use knots and hours in
        /// both aircraft lists.
        /// </summary>
        public List<string> AircraftMetric => new List<string> { "Name",
            "Description",
            "Manufacturer",
            "AircraftModelName",
            "AircraftHorsepower",
            "AircraftManufacturerURL",
            "AircraftLocationICAO",
            "AircraftTailNumber",
            "AircraftMaximumTakeoffWeightKilograms",
            "AircraftSpeedMaxKnots",
            "AircraftRangeHours",
            "AircraftCrewCapacity",
            "Owner",
            "LocationName",
            "LocationStreetAddress1",
            "LocationStreetAddress2",
            "LocationCity",
            "LocationState",
            "LocationRegion",
            "LocationPostalCode",
            "LocationCountry",
            "LocationLatitudeDecimal",
            "LocationLongitudeDecimal",
            "PointOfContactName",
            "PointOfContactPhone",
            "PointOfContactEMail",
            "EquipmentSubTypeName",
            "EquipmentTaskingDesc",
            "AircraftCapability",
            "ResponseType"
        };

        /// <summary>
        /// Matches AircraftMetric position for position, except at index 8, where
        /// AircraftMaximumTakeoffWeightPounds replaces the Kilograms entry. A lookup by index
        /// therefore finds the weight field at the same place in both lists. A lookup by name must
        /// choose the suffix that matches the unit system.
        /// </summary>
        public List<string> AircraftImperial => new List<string> { "Name",
            "Description",
            "Manufacturer",
            "AircraftModelName",
            "AircraftHorsepower",
            "AircraftManufacturerURL",
            "AircraftLocationICAO",
            "AircraftTailNumber",
            "AircraftMaximumTakeoffWeightPounds",
            "AircraftSpeedMaxKnots",
            "AircraftRangeHours",
            "AircraftCrewCapacity",
            "Owner",
            "LocationName",
            "LocationStreetAddress1",
            "LocationStreetAddress2",
            "LocationCity",
            "LocationState",
            "LocationRegion",
            "LocationPostalCode",
            "LocationCountry",
            "LocationLatitudeDecimal",
            "LocationLongitudeDecimal",
            "PointOfContactName",
            "PointOfContactPhone",
            "PointOfContactEMail",
            "EquipmentSubTypeName",
            "EquipmentTaskingDesc",
            "AircraftCapability",
            "ResponseType" };

        /// <summary>
        /// Has 31 entries, and the Imperial variant is declared before the Metric one. Three
        /// entries carry units: BoomHeightInches, BoomLengthFeet and BoomStorageCapacityGallon, at
        /// indexes 7, 8 and 10. The remaining entries are the shared location and contact block
        /// plus BoomCapability and ResponseType at the end.
        /// </summary>
        public List<string> BoomImperial => new List<string> { "Name",
            "Description",
            "EquipmentSubTypeName",
            "EquipmentTaskingDesc",
            "Manufacturer",
            "BoomModelNameNumber",
            "BoomManufacturerURL",
            "BoomHeightInches",
            "BoomLengthFeet",
            "BoomConnectorType",
            "BoomStorageCapacityGallon",
            "BoomRequirements",
            "IsBoomPackaged",
            "BoomPackageQuantity",
            "Owner",
            "OSRONumber",
            "LocationName",
            "LocationStreetAddress1",
            "LocationStreetAddress2",
            "LocationCity",
            "LocationState",
            "LocationRegion",
            "LocationPostalCode",
            "LocationCountry",
            "LocationLatitudeDecimal",
            "LocationLongitudeDecimal",
            "PointOfContactName",
            "PointOfContactPhone",
            "PointOfContactEMail",
            "BoomCapability",
            "ResponseType" };

        /// <summary>
        /// Same order and count as BoomImperial, with BoomHeightCentimeters, BoomLengthMeters and
        /// BoomStorageCapacityLiter at the same three indexes. Any new boom field should be added
        /// at the same position in both lists to keep the index alignment.
        /// </summary>
        public List<string> BoomMetric => new List<string> { "Name",
            "Description",
            "EquipmentSubTypeName",
            "EquipmentTaskingDesc",
            "Manufacturer",
            "BoomModelNameNumber",
            "BoomManufacturerURL",
            "BoomHeightCentimeters",
            "BoomLengthMeters",
            "BoomConnectorType",
            "BoomStorageCapacityLiter",
            "BoomRequirements",
            "IsBoomPackaged",
            "BoomPackageQuantity",
            "Owner",
            "OSRONumber",
            "LocationName",
            "LocationStreetAddress1",
            "LocationStreetAddress2",
            "LocationCity",
            "LocationState",
            "LocationRegion",
            "LocationPostalCode",
            "LocationCountry",
            "LocationLatitudeDecimal",
            "LocationLongitudeDecimal",
            "PointOfContactName",
            "PointOfContactPhone",
            "PointOfContactEMail",
            "BoomCapability",
            "ResponseType" };

        /// <summary>
        /// Has 20 entries: identity fields, the location block with latitude and longitude, the
        /// point-of-contact trio, and ResponseType. No entry carries a unit, so this list is
        /// identical to CommunicationEquipmentMetric.
        /// </summary>
        public List<string> CommunicationEquipmentImperial => new List<string> { "Name",
            "Description",
            "EquipmentSubTypeName",
            "EquipmentTaskingDesc",
            "Manufacturer",
            "Owner",
            "LocationName",
            "LocationStreetAddress1",
            "LocationStreetAddress2",
            "LocationCity",
            "LocationState",
            "LocationRegion",
            "LocationPostalCode",
            "LocationCountry",
            "LocationLatitudeDecimal",
            "LocationLongitudeDecimal",
            "PointOfContactName",
            "PointOfContactPhone",
            "PointOfContactEMail",
            "ResponseType"
        };

        /// <summary>
        /// Repeats CommunicationEquipmentImperial string for string. It is kept as its own property
        /// so callers can pick a list by category and unit system without special-casing unitless
        /// categories. An edit to one of the pair has to be copied to the other by hand.
        /// </summary>
        public List<string> CommunicationEquipmentMetric => new List<string> { "Name",
            "Description",
            "EquipmentSubTypeName",
            "EquipmentTaskingDesc",
            "Manufacturer",
            "Owner",
            "LocationName",
            "LocationStreetAddress1",
            "LocationStreetAddress2",
            "LocationCity",
            "LocationState",
            "LocationRegion",
            "LocationPostalCode",
            "LocationCountry",
            "LocationLatitudeDecimal",
            "LocationLongitudeDecimal",
            "PointOfContactName",
            "PointOfContactPhone",
            "PointOfContactEMail",
            "ResponseType" };

        /// <summary>
        /// Has 21 entries and begins with EquipmentSubTypeName; Name and Description are absent.
        /// There are no LocationLatitudeDecimal or LocationLongitudeDecimal entries, so a reader
        /// that expects coordinates in every category will find none here. DispersantQuantity has
        /// no unit suffix.
        /// </summary>
        public List<string> DispersantImperial => new List<string> { "EquipmentSubTypeName",
            "Manufacturer",
            "DispersantQuantity",
            "IsDispersantTransportable",
            "IsDispersantPackaged",
            "DispersantRequirements",
            "DispersantManufacturerURL",
            "Owner",
            "OSRONumber",
            "LocationName",
            "LocationStreetAddress1",
            "LocationStreetAddress2",
            "LocationCity",
            "LocationState",
            "LocationRegion",
            "LocationPostalCode",
            "LocationCountry",
            "PointOfContactName",
            "PointOfContactPhone",
            "PointOfContactEMail",
            "ResponseType"
        };

        /// <summary>
        /// Identical to DispersantImperial, because none of the dispersant fields names a unit.
        /// Both end with ResponseType, as every list in this class does.
        /// </summary>
        public List<string> DispersantMetric => new List<string> { "EquipmentSubTypeName",
            "Manufacturer",
            "DispersantQuantity",
            "IsDispersantTransportable",
            "IsDispersantPackaged",
            "DispersantRequirements",
            "DispersantManufacturerURL",
            "Owner",
            "OSRONumber",
            "LocationName",
            "LocationStreetAddress1",
            "LocationStreetAddress2",
            "LocationCity",
            "LocationState",
            "LocationRegion",
            "LocationPostalCode",
            "LocationCountry",
            "PointOfContactName",
            "PointOfContactPhone",
            "PointOfContactEMail",
            "ResponseType"
        };

        /// <summary>
        /// Holds exactly the same 20 strings, in the same order, as the communication-equipment
        /// lists. No in-situ-burn-specific field appears here.
        /// </summary>
        public List<string> InSituBurnImperial => new List<string> { "Name",
            "Description",
            "EquipmentSubTypeName",
            "EquipmentTaskingDesc",
            "Manufacturer",
            "Owner",
            "LocationName",
            "LocationStreetAddress1",
            "LocationStreetAddress2",
            "LocationCity",
            "LocationState",
            "LocationRegion",
            "LocationPostalCode",
            "LocationCountry",
            "LocationLatitudeDecimal",
            "LocationLongitudeDecimal",
            "PointOfContactName",
            "PointOfContactPhone",
            "PointOfContactEMail",
            "ResponseType"
        };

        /// <summary>
        /// Identical to InSituBurnImperial; the Metric suffix selects nothing different for this
        /// category.
        /// </summary>
        public List<string> InSituBurnMetric => new List<string> { "Name",
            "Description",
            "EquipmentSubTypeName",
            "EquipmentTaskingDesc",
            "Manufacturer",
            "Owner",
            "LocationName",
            "LocationStreetAddress1",
            "LocationStreetAddress2",
            "LocationCity",
            "LocationState",
            "LocationRegion",
            "LocationPostalCode",
            "LocationCountry",
            "LocationLatitudeDecimal",
            "LocationLongitudeDecimal",
            "PointOfContactName",
            "PointOfContactPhone",
            "PointOfContactEMail",
            "ResponseType"
        };

        /// <summary>
        /// Has 23 entries and no Name, Description or coordinate entries. OSRONumber comes before
        /// Owner here, while the boom and aircraft orderings place Owner differently. The
        /// unit-bearing entries are SeparatorCapacityBarrelsPerHr and SeparatorWeightPounds at
        /// indexes 4 and 5.
        /// </summary>
        public List<string> OilyWaterSeparatorImperial => new List<string> { "EquipmentSubTypeName",
            "Manufacturer",
            "SeparatorModelName",
            "SeparatorManufacturerURL",
            "SeparatorCapacityBarrelsPerHr",
            "SeparatorWeightPounds",
            "SeparatorQuantity",
            "IsSeparatorTransportable",
            "IsSeparatorPackaged",
            "OSRONumber",
            "Owner",
            "LocationName",
            "LocationStreetAddress1",
            "LocationStreetAddress2",
            "LocationCity",
            "LocationState",
            "LocationRegion",
            "LocationPostalCode",
            "LocationCountry",
            "PointOfContactName",
            "PointOfContactPhone",
            "PointOfContactEMail",
            "ResponseType"
        };

        /// <summary>
        /// Aligned with OilyWaterSeparatorImperial, with SeparatorCapacityCubicMetersPerHr and
        /// SeparatorWeightKilograms at indexes 4 and 5. A rate in this list is per hour in cubic
        /// meters, while its Imperial partner is per hour in barrels.
        /// </summary>
        public List<string> OilyWaterSeparatorMetric => new List<string> { "EquipmentSubTypeName",
            "Manufacturer",
            "SeparatorModelName",
            "SeparatorManufacturerURL",
            "SeparatorCapacityCubicMetersPerHr",
            "SeparatorWeightKilograms",
            "SeparatorQuantity",
            "IsSeparatorTransportable",
            "IsSeparatorPackaged",
            "OSRONumber",
            "Owner",
            "LocationName",
            "LocationStreetAddress1",
            "LocationStreetAddress2",
            "LocationCity",
            "LocationState",
            "LocationRegion",
            "LocationPostalCode",
            "LocationCountry",
            "PointOfContactName",
            "PointOfContactPhone",
            "PointOfContactEMail",
            "ResponseType"
        };

        /// <summary>
        /// Has 22 entries. It is the only list here that carries DispersantResponse, placed just
        /// before the final ResponseType. It has no Manufacturer and no coordinate entries.
        /// PersonnelQuantity and the other personnel fields have no unit, so the Metric partner is
        /// identical.
        /// </summary>
        public List<string> PersonnelImperial => new List<string> { "Name",
            "Description",
            "EquipmentSubTypeName",
            "EquipmentTaskingDesc",
            "PersonnelCapability",
            "PersonnelQuantity",
            "PersonnelComment",
            "OSRONumber",
            "Owner",
            "LocationName",
            "LocationStreetAddress1",
            "LocationStreetAddress2",
            "LocationCity",
            "LocationState",
            "LocationRegion",
            "LocationPostalCode",
            "LocationCountry",
            "PointOfContactName",
            "PointOfContactPhone",
            "PointOfContactEMail",
            "DispersantResponse",
            "ResponseType"
        };

        /// <summary>
        /// Same 22 strings as PersonnelImperial, in the same order.
        /// </summary>
        public List<string> PersonnelMetric => new List<string> { "Name",
            "Description",
            "EquipmentSubTypeName",
            "EquipmentTaskingDesc",
            "PersonnelCapability",
            "PersonnelQuantity",
            "PersonnelComment",
            "OSRONumber",
            "Owner",
            "LocationName",
            "LocationStreetAddress1",
            "LocationStreetAddress2",
            "LocationCity",
            "LocationState",
            "LocationRegion",
            "LocationPostalCode",
            "LocationCountry",
            "PointOfContactName",
            "PointOfContactPhone",
            "PointOfContactEMail",
            "DispersantResponse",
            "ResponseType"
        };

        /// <summary>
        /// Has 27 entries and is declared before its Imperial partner. The unit-bearing entries are
        /// PumpCapacityCubicMetersPerHr and PumpWeightKilograms at indexes 7 and 8. OSRONumber
        /// precedes Owner, and there are no coordinate entries.
        /// </summary>
        public List<string> PumpMetric => new List<string> { "Name",
            "Description",
            "EquipmentSubTypeName",
            "EquipmentTaskingDesc",
            "Manufacturer",
            "PumpManufacturerURL",
            "PumpPowerCodeDesc",
            "PumpCapacityCubicMetersPerHr",
            "PumpWeightKilograms",
            "PumpQuantity",
            "IsPumpTransportable",
            "PumpRequirements",
            "PumpSpecialHoseUsage",
            "OSRONumber",
            "Owner",
            "LocationName",
            "LocationStreetAddress1",
            "LocationStreetAddress2",
            "LocationCity",
            "LocationState",
            "LocationRegion",
            "LocationPostalCode",
            "LocationCountry",
            "PointOfContactName",
            "PointOfContactPhone",
            "PointOfContactEMail",
            "ResponseType"
        };

        /// <summary>
        /// Aligned with PumpMetric, with PumpCapacityBarrelsPerHr and PumpWeightPounds at indexes 7
        /// and 8. All other 25 strings match PumpMetric position for position.
        /// </summary>
        public List<string> PumpImperial => new List<string> { "Name",
            "Description",
            "EquipmentSubTypeName",
            "EquipmentTaskingDesc",
            "Manufacturer",
            "PumpManufacturerURL",
            "PumpPowerCodeDesc",
            "PumpCapacityBarrelsPerHr",
            "PumpWeightPounds",
            "PumpQuantity",
            "IsPumpTransportable",
            "PumpRequirements",
            "PumpSpecialHoseUsage",
            "OSRONumber",
            "Owner",
            "LocationName",
            "LocationStreetAddress1",
            "LocationStreetAddress2",
            "LocationCity",
            "LocationState",
            "LocationRegion",
            "LocationPostalCode",
            "LocationCountry",
            "PointOfContactName",
            "PointOfContactPhone",
            "PointOfContactEMail",
            "ResponseType"
        };

        /// <summary>
        /// Has 17 entries, the shortest list in the class: EquipmentSubTypeName, Manufacturer,
        /// Owner, the full location block with coordinates, the contact trio and ResponseType. It
        /// has no Name or Description.
        /// </summary>
        public List<string> ShorelineCleanerMetric => new List<string> { "EquipmentSubTypeName",
            "Manufacturer",
            "Owner",
            "LocationName",
            "LocationStreetAddress1",
            "LocationStreetAddress2",
            "LocationCity",
            "LocationState",
            "LocationRegion",
            "LocationPostalCode",
            "LocationCountry",
            "LocationLatitudeDecimal",
            "LocationLongitudeDecimal",
            "PointOfContactName",
            "PointOfContactPhone",
            "PointOfContactEMail",
            "ResponseType"
        };

        /// <summary>
        /// Identical to ShorelineCleanerMetric; no shoreline field carries a unit.
        /// </summary>
        public List<string> ShorelineCleanerImperial => new List<string> { "EquipmentSubTypeName",
            "Manufacturer",
            "Owner",
            "LocationName",
            "LocationStreetAddress1",
            "LocationStreetAddress2",
            "LocationCity",
            "LocationState",
            "LocationRegion",
            "LocationPostalCode",
            "LocationCountry",
            "LocationLatitudeDecimal",
            "LocationLongitudeDecimal",
            "PointOfContactName",
            "PointOfContactPhone",
            "PointOfContactEMail",
            "ResponseType"
        };

        /// <summary>
        /// Has 25 entries, with Owner second, directly after EquipmentSubTypeName. IsOnVessel and
        /// IsOfficial sit before OSRONumber. Unit-bearing entries are
        /// SkimmerCapacityCubicMetersPerHr at index 5 and SkimmerWeightKilograms at index 7, with
        /// SkimmerQuantity between them.
        /// </summary>
        public List<string> SkimmerMetric => new List<string> { "EquipmentSubTypeName",
            "Owner",
            "Manufacturer",
            "SkimmerManufacturerURL",
            "SkimmerModelNameNumber",
            "SkimmerCapacityCubicMetersPerHr",
            "SkimmerQuantity",
            "SkimmerWeightKilograms",
            "IsOnVessel",
            "IsOfficial",
            "OSRONumber",
            "LocationName",
            "LocationStreetAddress1",
            "LocationStreetAddress2",
            "LocationCity",
            "LocationState",
            "LocationRegion",
            "LocationPostalCode",
            "LocationCountry",
            "LocationLatitudeDecimal",
            "LocationLongitudeDecimal",
            "PointOfContactName",
            "PointOfContactPhone",
            "PointOfContactEMail",
            "ResponseType"
        };

        /// <summary>
        /// Aligned with SkimmerMetric, with SkimmerCapacityBarrelsPerHr at index 5 and
        /// SkimmerWeightPounds at index 7. It keeps the coordinate entries, which the separator and
        /// pump lists lack.
        /// </summary>
        public List<string> SkimmerImperial => new List<string> { "EquipmentSubTypeName",
            "Owner",
            "Manufacturer",
            "SkimmerManufacturerURL",
            "SkimmerModelNameNumber",
            "SkimmerCapacityBarrelsPerHr",
            "SkimmerQuantity",
            "SkimmerWeightPounds",
            "IsOnVessel",
            "IsOfficial",
            "OSRONumber",
            "LocationName",
            "LocationStreetAddress1",
            "LocationStreetAddress2",
            "LocationCity",
            "LocationState",
            "LocationRegion",
            "LocationPostalCode",
            "LocationCountry",
            "LocationLatitudeDecimal",
            "LocationLongitudeDecimal",
            "PointOfContactName",
            "PointOfContactPhone",
            "PointOfContactEMail",
            "ResponseType"
        };

        /// <summary>
        /// Has 24 entries. The only unit-bearing one is SorbentCapacityPerCaseCubicMeters at index
        /// 8, a per-case capacity that pairs with SorbentNumberPerCase just before it. SorbentSize
        /// carries no unit in either variant. There are no coordinate entries.
        /// </summary>
        public List<string> SorbentTypeMetric => new List<string> { "EquipmentSubTypeName",
            "EquipmentTaskingDesc",
            "Manufacturer",
            "SorbentModelName",
            "SorbentQuantity",
            "SorbentPackagingType",
            "SorbentSize",
            "SorbentNumberPerCase",
            "SorbentCapacityPerCaseCubicMeters",
            "SorbentManufacturerURL",
            "OSRONumber",
            "Owner",
            "LocationName",
            "LocationStreetAddress1",
            "LocationStreetAddress2",
            "LocationCity",
            "LocationState",
            "LocationRegion",
            "LocationPostalCode",
            "LocationCountry",
            "PointOfContactName",
            "PointOfContactPhone",
            "PointOfContactEMail",
            "ResponseType"
        };

        /// <summary>
        /// Aligned with SorbentTypeMetric, with SorbentCapacityPerCaseBarrels at index 8. Every
        /// other entry is the same string at the same index.
        /// </summary>
        public List<string> SorbentTypeImperial => new List<string> { "EquipmentSubTypeName",
            "EquipmentTaskingDesc",
            "Manufacturer",
            "SorbentModelName",
            "SorbentQuantity",
            "SorbentPackagingType",
            "SorbentSize",
            "SorbentNumberPerCase",
            "SorbentCapacityPerCaseBarrels",
            "SorbentManufacturerURL",
            "OSRONumber",
            "Owner",
            "LocationName",
            "LocationStreetAddress1",
            "LocationStreetAddress2",
            "LocationCity",
            "LocationState",
            "LocationRegion",
            "LocationPostalCode",
            "LocationCountry",
            "PointOfContactName",
            "PointOfContactPhone",
            "PointOfContactEMail",
            "ResponseType"
        };

        /// <summary>
        /// Has 19 entries. Unlike most lists that start with Name and Description, it has no
        /// EquipmentTaskingDesc entry, so Manufacturer follows EquipmentSubTypeName directly. No
        /// field carries a unit.
        /// </summary>
        public List<string> SpecialistVehicleMetric => new List<string> { "Name",
            "Description",
            "EquipmentSubTypeName",
            "Manufacturer",
            "Owner",
            "LocationName",
            "LocationStreetAddress1",
            "LocationStreetAddress2",
            "LocationCity",
            "LocationState",
            "LocationRegion",
            "LocationPostalCode",
            "LocationCountry",
            "LocationLatitudeDecimal",
            "LocationLongitudeDecimal",
            "PointOfContactName",
            "PointOfContactPhone",
            "PointOfContactEMail",
            "ResponseType"
        };

        /// <summary>
        /// Identical to SpecialistVehicleMetric.
        /// </summary>
        public List<string> SpecialistVehicleImperial => new List<string> { "Name",
            "Description",
            "EquipmentSubTypeName",
            "Manufacturer",
            "Owner",
            "LocationName",
            "LocationStreetAddress1",
            "LocationStreetAddress2",
            "LocationCity",
            "LocationState",
            "LocationRegion",
            "LocationPostalCode",
            "LocationCountry",
            "LocationLatitudeDecimal",
            "LocationLongitudeDecimal",
            "PointOfContactName",
            "PointOfContactPhone",
            "PointOfContactEMail",
            "ResponseType"
        };

        /// <summary>
        /// Has 22 entries. SubseaEquipmentCapability and EquipmentCapabilityID come just before
        /// ResponseType. The vessel non-skimming lists spell the second one EquipmentCapabilityId,
        /// so an ordinal, case-sensitive comparison treats the two as different strings.
        /// </summary>
        public List<string> SubseaEquipmentMetric => new List<string> { "Name",
            "Description",
            "EquipmentSubTypeName",
            "EquipmentTaskingDesc",
            "Manufacturer",
            "Owner",
            "LocationName",
            "LocationStreetAddress1",
            "LocationStreetAddress2",
            "LocationCity",
            "LocationState",
            "LocationRegion",
            "LocationPostalCode",
            "LocationCountry",
            "LocationLatitudeDecimal",
            "LocationLongitudeDecimal",
            "PointOfContactName",
            "PointOfContactPhone",
            "PointOfContactEMail",
            "SubseaEquipmentCapability",
            "EquipmentCapabilityID",
            "ResponseType"
        };

        /// <summary>
        /// Identical to SubseaEquipmentMetric, including the EquipmentCapabilityID spelling.
        /// </summary>
        public List<string> SubseaEquipmentImperial => new List<string> { "Name",
            "Description",
            "EquipmentSubTypeName",
            "EquipmentTaskingDesc",
            "Manufacturer",
            "Owner",
            "LocationName",
            "LocationStreetAddress1",
            "LocationStreetAddress2",
            "LocationCity",
            "LocationState",
            "LocationRegion",
            "LocationPostalCode",
            "LocationCountry",
            "LocationLatitudeDecimal",
            "LocationLongitudeDecimal",
            "PointOfContactName",
            "PointOfContactPhone",
            "PointOfContactEMail",
            "SubseaEquipmentCapability",
            "EquipmentCapabilityID",
            "ResponseType"
        };

        /// <summary>
        /// Has 24 entries. Unlike the other lists with a full location block, it has no
        /// LocationRegion, so LocationPostalCode follows LocationState directly. The only
        /// unit-bearing entry is TemporaryStorageCapacityCubicMeters at index 4, placed before
        /// TemporaryStorageQuantity and Manufacturer.
        /// </summary>
        public List<string> TemporaryStorageMetric => new List<string> { "Name",
            "Description",
            "EquipmentSubTypeName",
            "EquipmentTaskingDesc",
            "TemporaryStorageCapacityCubicMeters",
            "TemporaryStorageQuantity",
            "Manufacturer",
            "TemporaryStorageManufacturerURL",
            "TemporaryStorageModelNameNumber",
            "OSRONumber",
            "Owner",
            "LocationName",
            "LocationStreetAddress1",
            "LocationStreetAddress2",
            "LocationCity",
            "LocationState",
            "LocationPostalCode",
            "LocationCountry",
            "LocationLatitudeDecimal",
            "LocationLongitudeDecimal",
            "PointOfContactName",
            "PointOfContactPhone",
            "PointOfContactEMail",
            "ResponseType"
        };

        /// <summary>
        /// Aligned with TemporaryStorageMetric, with TemporaryStorageCapacityBarrels at index 4,
        /// and it likewise omits LocationRegion. Adding a region field to one temporary-storage
        /// list without the other would shift every later index by one in only that list.
        /// </summary>
        public List<string> TemporaryStorageImperial => new List<string> { "Name",
            "Description",
            "EquipmentSubTypeName",
            "EquipmentTaskingDesc",
            "TemporaryStorageCapacityBarrels",
            "TemporaryStorageQuantity",
            "Manufacturer",
            "TemporaryStorageManufacturerURL",
            "TemporaryStorageModelNameNumber",
            "OSRONumber",
            "Owner",
            "LocationName",
            "LocationStreetAddress1",
            "LocationStreetAddress2",
            "LocationCity",
            "LocationState",
            "LocationPostalCode",
            "LocationCountry",
            "LocationLatitudeDecimal",
            "LocationLongitudeDecimal",
            "PointOfContactName",
            "PointOfContactPhone",
            "PointOfContactEMail",
            "ResponseType"
        };

        /// <summary>
        /// Has 30 entries. VacuumRate and VacuumHoldingCapacity carry no unit suffix, so the Metric
        /// and Imperial vacuum lists are identical. The capability flags IsSolidCapable,
        /// IsLiquidCapable, IsSkimmingCapable and IsVacuumTruck are spread among the descriptive
        /// fields rather than grouped.
        /// </summary>
        public List<string> VacuumSystemMetric => new List<string> { "Name",
            "Description",
            "EquipmentSubTypeName",
            "EquipmentTaskingDesc",
            "Manufacturer",
            "VacuumVIN",
            "VacuumRate",
            "VacuumHoldingCapacity",
            "VacuumQuantity",
            "IsSolidCapable",
            "IsLiquidCapable",
            "VacuumRequirements",
            "VacuumComments",
            "IsSkimmingCapable",
            "IsVacuumTruck",
            "VacuumManufacturerURL",
            "OSRONumber",
            "Owner",
            "LocationName",
            "LocationStreetAddress1",
            "LocationStreetAddress2",
            "LocationCity",
            "LocationState",
            "LocationRegion",
            "LocationPostalCode",
            "LocationCountry",
            "PointOfContactName",
            "PointOfContactPhone",
            "PointOfContactEMail",
            "ResponseType"
        };

        /// <summary>
        /// Identical to VacuumSystemMetric, string for string.
        /// </summary>
        public List<string> VacuumSystemImperial => new List<string> { "Name",
            "Description",
            "EquipmentSubTypeName",
            "EquipmentTaskingDesc",
            "Manufacturer",
            "VacuumVIN",
            "VacuumRate",
            "VacuumHoldingCapacity",
            "VacuumQuantity",
            "IsSolidCapable",
            "IsLiquidCapable",
            "VacuumRequirements",
            "VacuumComments",
            "IsSkimmingCapable",
            "IsVacuumTruck",
            "VacuumManufacturerURL",
            "OSRONumber",
            "Owner",
            "LocationName",
            "LocationStreetAddress1",
            "LocationStreetAddress2",
            "LocationCity",
            "LocationState",
            "LocationRegion",
            "LocationPostalCode",
            "LocationCountry",
            "PointOfContactName",
            "PointOfContactPhone",
            "PointOfContactEMail",
            "ResponseType"
        };

        /// <summary>
        /// Has 26 entries. Location is given by HomePortName, LocationCountry and the HomePort
        /// coordinates, rather than the street-address block used elsewhere. Unit-bearing entries
        /// at indexes 6 to 8, 10 and 11 use Meters, CubicMeters and CubicMetersPerHR. Speed is in
        /// knots and VesselGrossTonnage has no suffix in both variants.
        /// </summary>
        public List<string> VesselMetric => new List<string> { "Name",
            "Description",
            "EquipmentSubTypeName",
            "EquipmentTaskingDesc",
            "VesselClassification",
            "VesselYearBuilt",
            "VesselLengthMeters",
            "VesselBreadthMeters",
            "VesselMaxDraftMeters",
            "VesselGrossTonnage",
            "VesselStorageCapacityCubicMeters",
            "VesselPumpingCapacityCubicMetersPerHR",
            "VesselMaxSpeedKnots",
            "VesselHorsePower",
            "FlagState",
            "Owner",
            "OSRONumber",
            "Manufacturer",
            "HomePortName",
            "LocationCountry",
            "HomePortLatitudeDecimal",
            "HomePortLongitudeDecimal",
            "PointOfContactName",
            "PointOfContactPhone",
            "PointOfContactEMail",
            "ResponseType"
        };

        /// <summary>
        /// Aligned with VesselMetric, using Feet for length, breadth and draft at indexes 6 to 8.
        /// It uses Barrels and BarrelsPerHR for storage and pumping capacity at indexes 10 and 11.
        /// </summary>
        public List<string> VesselImperial => new List<string> { "Name",
            "Description",
            "EquipmentSubTypeName",
            "EquipmentTaskingDesc",
            "VesselClassification",
            "VesselYearBuilt",
            "VesselLengthFeet",
            "VesselBreadthFeet",
            "VesselMaxDraftFeet",
            "VesselGrossTonnage",
            "VesselStorageCapacityBarrels",
            "VesselPumpingCapacityBarrelsPerHR",
            "VesselMaxSpeedKnots",
            "VesselHorsePower",
            "FlagState",
            "Owner",
            "OSRONumber",
            "Manufacturer",
            "HomePortName",
            "LocationCountry",
            "HomePortLatitudeDecimal",
            "HomePortLongitudeDecimal",
            "PointOfContactName",
            "PointOfContactPhone",
            "PointOfContactEMail",
            "ResponseType"
        };

        /// <summary>
        /// Has 24 entries, a reduced vessel list. It drops EquipmentTaskingDesc, VesselYearBuilt,
        /// VesselGrossTonnage and the pumping-capacity entry from VesselImperial. It adds
        /// VesselModelNameNumber after Manufacturer and EquipmentCapabilityId before ResponseType.
        /// Its indexes therefore do not line up with VesselImperial's.
        /// </summary>
        public List<string> VesselNonSkimmingImperial => new List<string> { "Name",
            "Description",
            "EquipmentSubTypeName",
            "VesselClassification",
            "VesselLengthFeet",
            "VesselBreadthFeet",
            "VesselMaxDraftFeet",
            "VesselStorageCapacityBarrels",
            "VesselMaxSpeedKnots",
            "VesselHorsePower",
            "FlagState",
            "Owner",
            "OSRONumber",
            "Manufacturer",
            "VesselModelNameNumber",
            "HomePortName",
            "LocationCountry",
            "HomePortLatitudeDecimal",
            "HomePortLongitudeDecimal",
            "PointOfContactName",
            "PointOfContactPhone",
            "PointOfContactEMail",
            "EquipmentCapabilityId",
            "ResponseType"
        };

        /// <summary>
        /// Aligned with VesselNonSkimmingImperial, with Meters for length, breadth and draft at
        /// indexes 4 to 6 and CubicMeters for storage at index 7. It has the same 24-entry order
        /// and the same EquipmentCapabilityId spelling.
        /// </summary>
        public List<string> VesselNonSkimmingMetric => new List<string> { "Name",
            "Description",
            "EquipmentSubTypeName",
            "VesselClassification",
            "VesselLengthMeters",
            "VesselBreadthMeters",
            "VesselMaxDraftMeters",
            "VesselStorageCapacityCubicMeters",
            "VesselMaxSpeedKnots",
            "VesselHorsePower",
            "FlagState",
            "Owner",
            "OSRONumber",
            "Manufacturer",
            "VesselModelNameNumber",
            "HomePortName",
            "LocationCountry",
            "HomePortLatitudeDecimal",
            "HomePortLongitudeDecimal",
            "PointOfContactName",
            "PointOfContactPhone",
            "PointOfContactEMail",
            "EquipmentCapabilityId",
            "ResponseType"
        };

    }
}
