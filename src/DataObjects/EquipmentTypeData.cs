/*
 * Hands out the fixed set of seventeen equipment types as fresh objects, each pairing a text Id
 * with a display name and a flag telling whether its data exists. GetEqTypes hard-codes every
 * entry, so adding, removing or renaming a type means editing its list, and each new entry's Id
 * has to follow on from the one before it.
 */
using System.Collections.Generic;

namespace WpfElraRiaDemo.DataObjects
{
    /// <summary>
    /// One equipment type. Id runs "1" to "17" and matches the Id of its SubEquipmentData rows;
    /// DataExists is false for a type that has no data file and so no result grid.
    /// </summary>
    class EquipmentTypeData
    {
        /// <summary>
        /// Kept as text, so using it as a position needs parsing first: for Shoreline Cleaner,
        /// int.Parse("10") - 1 gives 9, which is its index in the list from GetEqTypes.
        /// </summary>
        public string Id { get; set; }
        public string EquipmentName { get; set; }
        /// <summary>
        /// Set as a literal for each entry in GetEqTypes; reading it does not look at the disk.
        /// </summary>
        public bool DataExists { get; set; }

        /// <summary>
        /// Builds the list on every call, in Id order: the window relies on position Id - 1.
        /// </summary>
        public static List<EquipmentTypeData> GetEqTypes()
        {
            // A new list on each call, so a caller that sorts or edits its copy leaves the next
            // call's result unchanged.
            var equipmentTypes = new List<EquipmentTypeData>();
            equipmentTypes.Add(new EquipmentTypeData { Id = "1", EquipmentName = "Aircraft", DataExists = true });
            equipmentTypes.Add(new EquipmentTypeData { Id = "2", EquipmentName = "Boom", DataExists = true });
            equipmentTypes.Add(new EquipmentTypeData { Id = "3", EquipmentName = "Communication Equipment", DataExists = true });
            equipmentTypes.Add(new EquipmentTypeData { Id = "4", EquipmentName = "Dispersant", DataExists = true });
            equipmentTypes.Add(new EquipmentTypeData { Id = "5", EquipmentName = "In-Situ Burn", DataExists = true });
            equipmentTypes.Add(new EquipmentTypeData { Id = "6", EquipmentName = "Oily Water Separator", DataExists = true });
            equipmentTypes.Add(new EquipmentTypeData { Id = "7", EquipmentName = "Personnel", DataExists = true });
            equipmentTypes.Add(new EquipmentTypeData { Id = "8", EquipmentName = "Pump", DataExists = true });
            // The one entry with DataExists false.
            equipmentTypes.Add(new EquipmentTypeData { Id = "9", EquipmentName = "Remote Sensing", DataExists = false });
            equipmentTypes.Add(new EquipmentTypeData { Id = "10", EquipmentName = "Shoreline Cleaner", DataExists = true });
            equipmentTypes.Add(new EquipmentTypeData { Id = "11", EquipmentName = "Skimmer", DataExists = true });
            equipmentTypes.Add(new EquipmentTypeData { Id = "12", EquipmentName = "Sorbent Type", DataExists = true });
            equipmentTypes.Add(new EquipmentTypeData { Id = "13", EquipmentName = "Specialist Vehicle", DataExists = true });
            equipmentTypes.Add(new EquipmentTypeData { Id = "14", EquipmentName = "Subsea Equipment", DataExists = true });
            equipmentTypes.Add(new EquipmentTypeData { Id = "15", EquipmentName = "Temporary Storage", DataExists = true });
            equipmentTypes.Add(new EquipmentTypeData { Id = "16", EquipmentName = "Vessel Non-Skimming", DataExists = true });
            equipmentTypes.Add(new EquipmentTypeData { Id = "17", EquipmentName = "Vessel Skimming", DataExists = true });

            return equipmentTypes;
        }
    }
}
