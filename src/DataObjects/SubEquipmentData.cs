/*
 * Supplies a fixed, in-memory catalogue of sub-equipment entries, each made of two string keys and
 * a display name. The single static method builds a fresh list on every call and fills it in a set
 * order. Rows are grouped by Id, then by SubId within each Id, so callers that filter by Id and
 * SubId get the names back in the order listed here. Nothing is cached or shared between calls, so
 * a caller may add to or remove from the returned list without changing what the next call
 * returns. No data is read from outside; changing the catalogue means editing the Add calls.
 */
using System.Collections.Generic;

namespace WpfElraRiaDemo.DataObjects
{
    /// <summary>
    /// Plain data holder with three mutable string properties and no validation. Any instance,
    /// including those returned by GetSubEqTypes, can be changed after creation, and a null or
    /// empty value is accepted without complaint. With no access modifier the class is internal, so
    /// only code in the same assembly can use it.
    /// </summary>
    class SubEquipmentData
    {
        /// <summary>
        /// Group key shared by every row of one category. It is held as text, so comparisons are by
        /// string: "1" does not equal "01", and sorting as text puts "10" through "17" before "2".
        /// </summary>
        public string Id { get; set; }
        /// <summary>
        /// Second key, meaningful only together with Id: SubId "1" under Id "1" and SubId "1" under
        /// Id "2" select unrelated rows. Numbering within an Id is not always gapless. Id "14" has
        /// rows for "1" and "3" but none for "2", so filtering on that pair gives an empty result.
        /// </summary>
        public string SubId { get; set; }
        /// <summary>
        /// Display text for the row. It is not unique: "Other" and "Unknown" occur under many
        /// Id/SubId pairs, and whole names recur across Ids, so a lookup by name alone can return
        /// several rows.
        /// </summary>
        public string SubName { get; set; }


        /// <summary>
        /// Builds and returns a new list holding every catalogue row in one fixed order. It takes
        /// no input and depends on no state, so it never returns null or an empty list. Repeated
        /// calls give equal but separate lists and separate item objects. Callers that need only
        /// one group filter the result by Id and SubId; the method itself does no filtering.
        /// </summary>
        public static List<SubEquipmentData> GetSubEqTypes()
        {
            // Local list that is handed to the caller at the end; no reference is kept here, so
            // the caller owns it outright.
            List<SubEquipmentData> subEquipments = new List<SubEquipmentData>();
            // Rows for Id "1", with SubId "1", "2" and "3" blocks following one another. Within
            // each block the names run alphabetically, and "Other" sits where it falls in that
            // order rather than at the end.
            subEquipments.Add(new SubEquipmentData { Id = "1", SubId = "1", SubName = "Blimp" });
            subEquipments.Add(new SubEquipmentData { Id = "1", SubId = "1", SubName = "Fixed Wing" });
            subEquipments.Add(new SubEquipmentData { Id = "1", SubId = "1", SubName = "Helicopter" });
            subEquipments.Add(new SubEquipmentData { Id = "1", SubId = "1", SubName = "Other" });
            subEquipments.Add(new SubEquipmentData { Id = "1", SubId = "1", SubName = "Unmanned aircraft system" });
            // SubId "2" block for the same Id. None of its names repeat the SubId "1" names, and a
            // filter on Id alone returns both blocks mixed in this insertion order.
            subEquipments.Add(new SubEquipmentData { Id = "1", SubId = "2", SubName = "Car transport" });
            subEquipments.Add(new SubEquipmentData { Id = "1", SubId = "2", SubName = "Observation platform" });
            subEquipments.Add(new SubEquipmentData { Id = "1", SubId = "2", SubName = "Personnel transport" });
            subEquipments.Add(new SubEquipmentData { Id = "1", SubId = "2", SubName = "Specialized equipment for detection and remote sensing" });
            subEquipments.Add(new SubEquipmentData { Id = "1", SubId = "2", SubName = "Spray platform" });
            // A second "Other" under Id "1". It differs from the SubId "1" entry only in SubId,
            // which is why both keys are needed to tell them apart.
            subEquipments.Add(new SubEquipmentData { Id = "1", SubId = "3", SubName = "Jet" });
            subEquipments.Add(new SubEquipmentData { Id = "1", SubId = "3", SubName = "Multi engine" });
            subEquipments.Add(new SubEquipmentData { Id = "1", SubId = "3", SubName = "Other" });
            subEquipments.Add(new SubEquipmentData { Id = "1", SubId = "3", SubName = "Single engine" });

            // Id "2" starts here. "Fire-resistant Boom" in this block and "Fire-resistant boom"
            // under Id "5" differ only in letter case. An ordinal, case-sensitive comparison
            // treats them as different names, while a case-insensitive one matches both.
            subEquipments.Add(new SubEquipmentData { Id = "2", SubId = "1", SubName = "Curtain Boom" });
            subEquipments.Add(new SubEquipmentData { Id = "2", SubId = "1", SubName = "External Tension Boom" });
            subEquipments.Add(new SubEquipmentData { Id = "2", SubId = "1", SubName = "Fence Boom" });
            subEquipments.Add(new SubEquipmentData { Id = "2", SubId = "1", SubName = "Fire-resistant Boom" });
            subEquipments.Add(new SubEquipmentData { Id = "2", SubId = "1", SubName = "High Speed Containment System" });
            subEquipments.Add(new SubEquipmentData { Id = "2", SubId = "1", SubName = "Ice Boom" });
            subEquipments.Add(new SubEquipmentData { Id = "2", SubId = "1", SubName = "Inflatable" });
            subEquipments.Add(new SubEquipmentData { Id = "2", SubId = "1", SubName = "Other" });
            subEquipments.Add(new SubEquipmentData { Id = "2", SubId = "1", SubName = "Tidal Seal Boom" });

            // SubId "2" block for Id "2": four rows, ending with "Unknown".
            subEquipments.Add(new SubEquipmentData { Id = "2", SubId = "2", SubName = "Ocean" });
            subEquipments.Add(new SubEquipmentData { Id = "2", SubId = "2", SubName = "Offshore/near-shore/inland" });
            subEquipments.Add(new SubEquipmentData { Id = "2", SubId = "2", SubName = "Rivers and canals" });
            subEquipments.Add(new SubEquipmentData { Id = "2", SubId = "2", SubName = "Unknown" });

            // The size labels are in the list's own order, not ascending size. The 46 to 104 cm
            // range comes first and the 15 to 46 cm range third, so a display that must run from
            // small to large has to order these rows itself.
            subEquipments.Add(new SubEquipmentData { Id = "2", SubId = "3", SubName = ">18 to 41 in. (>46 to 104 cm.)" });
            subEquipments.Add(new SubEquipmentData { Id = "2", SubId = "3", SubName = ">41 inches (in.) (>104 centimeters (cm.))" });
            subEquipments.Add(new SubEquipmentData { Id = "2", SubId = "3", SubName = "6 to 18 inches (15 to 46 cm.)" });
            subEquipments.Add(new SubEquipmentData { Id = "2", SubId = "3", SubName = "Unknown" });

            // Id "3" has only SubId "1" rows, thirteen of them, so a filter on SubId "2" or "3"
            // under this Id returns nothing.
            subEquipments.Add(new SubEquipmentData { Id = "3", SubId = "1", SubName = "Aviation low frequency (LF) radio" });
            subEquipments.Add(new SubEquipmentData { Id = "3", SubId = "1", SubName = "Communications suite/system/custom package/kit" });
            subEquipments.Add(new SubEquipmentData { Id = "3", SubId = "1", SubName = "Handheld mobile satellite service" });
            subEquipments.Add(new SubEquipmentData { Id = "3", SubId = "1", SubName = "High bandwidth Ku-band satellite" });
            subEquipments.Add(new SubEquipmentData { Id = "3", SubId = "1", SubName = "High frequency (HF) radio (includes aviation bands)" });
            subEquipments.Add(new SubEquipmentData { Id = "3", SubId = "1", SubName = "International Maritime Satellite (INMARSAT)" });
            subEquipments.Add(new SubEquipmentData { Id = "3", SubId = "1", SubName = "Line-of-sight microwave transmission" });
            subEquipments.Add(new SubEquipmentData { Id = "3", SubId = "1", SubName = "Marine very high frequency (VHF) radio" });
            subEquipments.Add(new SubEquipmentData { Id = "3", SubId = "1", SubName = "Other" });
            subEquipments.Add(new SubEquipmentData { Id = "3", SubId = "1", SubName = "Phone" });
            subEquipments.Add(new SubEquipmentData { Id = "3", SubId = "1", SubName = "Portable radio repeater" });
            subEquipments.Add(new SubEquipmentData { Id = "3", SubId = "1", SubName = "Ultra high frequency (UHF) radio" });
            subEquipments.Add(new SubEquipmentData { Id = "3", SubId = "1", SubName = "Very high frequency (VHF) radio" });

            // Id "4" is a single SubId "1" block of eight entries.
            subEquipments.Add(new SubEquipmentData { Id = "4", SubId = "1", SubName = "Ground support transfer system" });
            subEquipments.Add(new SubEquipmentData { Id = "4", SubId = "1", SubName = "Other" });
            subEquipments.Add(new SubEquipmentData { Id = "4", SubId = "1", SubName = "Personnel ground support team" });
            subEquipments.Add(new SubEquipmentData { Id = "4", SubId = "1", SubName = "Product" });
            subEquipments.Add(new SubEquipmentData { Id = "4", SubId = "1", SubName = "Special Monitoring of Applied Response Technologies (SMART) package" });
            subEquipments.Add(new SubEquipmentData { Id = "4", SubId = "1", SubName = "Spray equipment aircraft" });
            subEquipments.Add(new SubEquipmentData { Id = "4", SubId = "1", SubName = "Spray equipment shoreline" });
            subEquipments.Add(new SubEquipmentData { Id = "4", SubId = "1", SubName = "Spray equipment vessel" });

            // Id "5" is a single SubId "1" block of seven names.
            subEquipments.Add(new SubEquipmentData { Id = "5", SubId = "1", SubName = "Ad-hoc igniter" });
            subEquipments.Add(new SubEquipmentData { Id = "5", SubId = "1", SubName = "Fire-resistant boom" });
            subEquipments.Add(new SubEquipmentData { Id = "5", SubId = "1", SubName = "Handheld igniter" });
            subEquipments.Add(new SubEquipmentData { Id = "5", SubId = "1", SubName = "Heli-torch" });
            subEquipments.Add(new SubEquipmentData { Id = "5", SubId = "1", SubName = "Ignition promoter" });
            subEquipments.Add(new SubEquipmentData { Id = "5", SubId = "1", SubName = "Other" });
            subEquipments.Add(new SubEquipmentData { Id = "5", SubId = "1", SubName = "Plastic sphere dispenser" });

            // Id "6" holds six SubId "1" rows, again alphabetical, with "Other" in sequence.
            subEquipments.Add(new SubEquipmentData { Id = "6", SubId = "1", SubName = "Filter" });
            subEquipments.Add(new SubEquipmentData { Id = "6", SubId = "1", SubName = "Gravity coalescing separator" });
            subEquipments.Add(new SubEquipmentData { Id = "6", SubId = "1", SubName = "Gravity parallel plate separator" });
            subEquipments.Add(new SubEquipmentData { Id = "6", SubId = "1", SubName = "Other" });
            subEquipments.Add(new SubEquipmentData { Id = "6", SubId = "1", SubName = "Simple gravity separator" });
            subEquipments.Add(new SubEquipmentData { Id = "6", SubId = "1", SubName = "Stove pipe separator" });


            // Id "7" has three SubId blocks. This first one, with 23 names, is the longest block
            // in the list.
            subEquipments.Add(new SubEquipmentData { Id = "7", SubId = "1", SubName = "Aerial Observer" });
            subEquipments.Add(new SubEquipmentData { Id = "7", SubId = "1", SubName = "Aircraft Pilot" });
            subEquipments.Add(new SubEquipmentData { Id = "7", SubId = "1", SubName = "Assistant Salvage Officer/Engineer" });
            subEquipments.Add(new SubEquipmentData { Id = "7", SubId = "1", SubName = "Communications Specialist" });
            subEquipments.Add(new SubEquipmentData { Id = "7", SubId = "1", SubName = "Dispersant Ground Support Team" });
            subEquipments.Add(new SubEquipmentData { Id = "7", SubId = "1", SubName = "Diving Supervisor" });
            subEquipments.Add(new SubEquipmentData { Id = "7", SubId = "1", SubName = "Health and Safety Executive (HSE) Qualified Diver" });
            subEquipments.Add(new SubEquipmentData { Id = "7", SubId = "1", SubName = "HSE Safety Officer" });
            subEquipments.Add(new SubEquipmentData { Id = "7", SubId = "1", SubName = "Incident Management Team (IMT)" });
            subEquipments.Add(new SubEquipmentData { Id = "7", SubId = "1", SubName = "Labourer" });
            subEquipments.Add(new SubEquipmentData { Id = "7", SubId = "1", SubName = "Marine Pilot" });
            subEquipments.Add(new SubEquipmentData { Id = "7", SubId = "1", SubName = "Naval Architect/Engineer" });
            subEquipments.Add(new SubEquipmentData { Id = "7", SubId = "1", SubName = "Office Administration" });
            subEquipments.Add(new SubEquipmentData { Id = "7", SubId = "1", SubName = "On-Scene Coordinator (OSC)" });
            subEquipments.Add(new SubEquipmentData { Id = "7", SubId = "1", SubName = "Operator/Technician" });
            subEquipments.Add(new SubEquipmentData { Id = "7", SubId = "1", SubName = "Other" });
            subEquipments.Add(new SubEquipmentData { Id = "7", SubId = "1", SubName = "Rigger, Fitter, Equipment Operator" });
            subEquipments.Add(new SubEquipmentData { Id = "7", SubId = "1", SubName = "Salvage Foreman" });
            subEquipments.Add(new SubEquipmentData { Id = "7", SubId = "1", SubName = "Salvage Master" });
            subEquipments.Add(new SubEquipmentData { Id = "7", SubId = "1", SubName = "Salvage Officer/Engineer" });
            subEquipments.Add(new SubEquipmentData { Id = "7", SubId = "1", SubName = "Shoreline Clean-up and Assessment Technique (SCAT) team member" });
            subEquipments.Add(new SubEquipmentData { Id = "7", SubId = "1", SubName = "Specialist Advisor: Firefighter, Chemical Advisor, Pollution Control Advisor" });
            subEquipments.Add(new SubEquipmentData { Id = "7", SubId = "1", SubName = "Supervisor" });

            // SubId "2" block under Id "7". It holds both "Other" and "Unknown" as separate
            // entries, so code that treats either as a catch-all must check both texts.
            subEquipments.Add(new SubEquipmentData { Id = "7", SubId = "2", SubName = "Government" });
            subEquipments.Add(new SubEquipmentData { Id = "7", SubId = "2", SubName = "Non-Governmental organization (N)" });
            subEquipments.Add(new SubEquipmentData { Id = "7", SubId = "2", SubName = "Non-profit" });
            subEquipments.Add(new SubEquipmentData { Id = "7", SubId = "2", SubName = "Other" });
            subEquipments.Add(new SubEquipmentData { Id = "7", SubId = "2", SubName = "Private" });
            subEquipments.Add(new SubEquipmentData { Id = "7", SubId = "2", SubName = "Unknown" });

            // SubId "3" block under Id "7": three entries, namely Individual, Other and Team.
            subEquipments.Add(new SubEquipmentData { Id = "7", SubId = "3", SubName = "Individual" });
            subEquipments.Add(new SubEquipmentData { Id = "7", SubId = "3", SubName = "Other" });
            subEquipments.Add(new SubEquipmentData { Id = "7", SubId = "3", SubName = "Team" });


            // Rows for Id "8"; its SubId "1" block has ten names.
            subEquipments.Add(new SubEquipmentData { Id = "8", SubId = "1", SubName = "Bladeless" });
            subEquipments.Add(new SubEquipmentData { Id = "8", SubId = "1", SubName = "Centrifugal" });
            subEquipments.Add(new SubEquipmentData { Id = "8", SubId = "1", SubName = "Diaphragm" });
            subEquipments.Add(new SubEquipmentData { Id = "8", SubId = "1", SubName = "Gear/lobe" });
            subEquipments.Add(new SubEquipmentData { Id = "8", SubId = "1", SubName = "Other" });
            subEquipments.Add(new SubEquipmentData { Id = "8", SubId = "1", SubName = "Peristaltic or hose" });
            subEquipments.Add(new SubEquipmentData { Id = "8", SubId = "1", SubName = "Piston" });
            subEquipments.Add(new SubEquipmentData { Id = "8", SubId = "1", SubName = "Progressive cavity/Archimedean screw" });
            subEquipments.Add(new SubEquipmentData { Id = "8", SubId = "1", SubName = "Sliding shoe" });
            subEquipments.Add(new SubEquipmentData { Id = "8", SubId = "1", SubName = "Vane" });

            // SubId "2" block under Id "8". It carries "N/A", "Other" and "Unknown" as three
            // distinct rows, so no single text marks an unspecified choice.
            subEquipments.Add(new SubEquipmentData { Id = "8", SubId = "2", SubName = "Air" });
            subEquipments.Add(new SubEquipmentData { Id = "8", SubId = "2", SubName = "Diesel" });
            subEquipments.Add(new SubEquipmentData { Id = "8", SubId = "2", SubName = "Electric" });
            subEquipments.Add(new SubEquipmentData { Id = "8", SubId = "2", SubName = "Gasoline/Petrol" });
            subEquipments.Add(new SubEquipmentData { Id = "8", SubId = "2", SubName = "Hydraulic" });
            subEquipments.Add(new SubEquipmentData { Id = "8", SubId = "2", SubName = "N/A" });
            subEquipments.Add(new SubEquipmentData { Id = "8", SubId = "2", SubName = "Other" });
            subEquipments.Add(new SubEquipmentData { Id = "8", SubId = "2", SubName = "Unknown" });


            // Id "9" has twenty SubId "1" rows. "Autonomous underwater vehicle (AUV)" here and the
            // longer AUV text under Id "14" are different strings, so an exact name match links
            // neither to the other.
            subEquipments.Add(new SubEquipmentData { Id = "9", SubId = "1", SubName = "Airborne Automatic Identification System (Airborne AIS)" });
            subEquipments.Add(new SubEquipmentData { Id = "9", SubId = "1", SubName = "Airborne laser fluorosensor" });
            subEquipments.Add(new SubEquipmentData { Id = "9", SubId = "1", SubName = "Autonomous underwater vehicle (AUV)" });
            subEquipments.Add(new SubEquipmentData { Id = "9", SubId = "1", SubName = "Electro optical/infrared (EO/IR) camera system" });
            subEquipments.Add(new SubEquipmentData { Id = "9", SubId = "1", SubName = "EO/IR video" });
            subEquipments.Add(new SubEquipmentData { Id = "9", SubId = "1", SubName = "Fixed and floating oil spill detection buoy" });
            subEquipments.Add(new SubEquipmentData { Id = "9", SubId = "1", SubName = "Fixed oil detection sensor" });
            subEquipments.Add(new SubEquipmentData { Id = "9", SubId = "1", SubName = "Global positioning system (GPS) tracking device" });
            subEquipments.Add(new SubEquipmentData { Id = "9", SubId = "1", SubName = "High-resolution digital photography camera" });
            subEquipments.Add(new SubEquipmentData { Id = "9", SubId = "1", SubName = "Line scanner: infrared/ultraviolet (IR/UV)" });
            subEquipments.Add(new SubEquipmentData { Id = "9", SubId = "1", SubName = "Microwave radiometer" });
            subEquipments.Add(new SubEquipmentData { Id = "9", SubId = "1", SubName = "Multi-spectral camera" });
            subEquipments.Add(new SubEquipmentData { Id = "9", SubId = "1", SubName = "Oil spill detection by satellite remote sensing" });
            subEquipments.Add(new SubEquipmentData { Id = "9", SubId = "1", SubName = "Other" });
            subEquipments.Add(new SubEquipmentData { Id = "9", SubId = "1", SubName = "Satellite imagery" });
            subEquipments.Add(new SubEquipmentData { Id = "9", SubId = "1", SubName = "Side-looking airborne radar (SLAR)" });
            subEquipments.Add(new SubEquipmentData { Id = "9", SubId = "1", SubName = "Specialized software" });
            subEquipments.Add(new SubEquipmentData { Id = "9", SubId = "1", SubName = "Synthetic Aperture Radar (SAR)" });
            subEquipments.Add(new SubEquipmentData { Id = "9", SubId = "1", SubName = "Thermal imaging (infrared (IR)) camera" });
            subEquipments.Add(new SubEquipmentData { Id = "9", SubId = "1", SubName = "Video system for visual documentation" });


            // Id "10" is a single SubId "1" block of nine entries.
            subEquipments.Add(new SubEquipmentData { Id = "10", SubId = "1", SubName = "Manual Cleaners" });
            subEquipments.Add(new SubEquipmentData { Id = "10", SubId = "1", SubName = "Mechanical Cleaners" });
            subEquipments.Add(new SubEquipmentData { Id = "10", SubId = "1", SubName = "Mechanical/hydraulic" });
            subEquipments.Add(new SubEquipmentData { Id = "10", SubId = "1", SubName = "Other" });
            subEquipments.Add(new SubEquipmentData { Id = "10", SubId = "1", SubName = "Paddle Belt" });
            subEquipments.Add(new SubEquipmentData { Id = "10", SubId = "1", SubName = "Screening Belt" });
            subEquipments.Add(new SubEquipmentData { Id = "10", SubId = "1", SubName = "Sorbent" });
            subEquipments.Add(new SubEquipmentData { Id = "10", SubId = "1", SubName = "Vacuum Washer" });
            subEquipments.Add(new SubEquipmentData { Id = "10", SubId = "1", SubName = "Washing" });


            // Id "11" is one SubId "1" block of fifteen names. Every name here appears again under
            // Id "17", so a search on SubName alone returns rows from both Ids.
            subEquipments.Add(new SubEquipmentData { Id = "11", SubId = "1", SubName = "Advancing weir skimmer" });
            subEquipments.Add(new SubEquipmentData { Id = "11", SubId = "1", SubName = "Boom skimmer" });
            subEquipments.Add(new SubEquipmentData { Id = "11", SubId = "1", SubName = "Brush skimmer" });
            subEquipments.Add(new SubEquipmentData { Id = "11", SubId = "1", SubName = "Disc skimmer" });
            subEquipments.Add(new SubEquipmentData { Id = "11", SubId = "1", SubName = "Drum skimmer" });
            subEquipments.Add(new SubEquipmentData { Id = "11", SubId = "1", SubName = "Fixed or flexible sweeping arms" });
            subEquipments.Add(new SubEquipmentData { Id = "11", SubId = "1", SubName = "Fixed submersion plane skimmer" });
            subEquipments.Add(new SubEquipmentData { Id = "11", SubId = "1", SubName = "Induced flow (water jet) weir skimmer" });
            subEquipments.Add(new SubEquipmentData { Id = "11", SubId = "1", SubName = "Other" });
            subEquipments.Add(new SubEquipmentData { Id = "11", SubId = "1", SubName = "Paddle belt skimmer" });
            subEquipments.Add(new SubEquipmentData { Id = "11", SubId = "1", SubName = "Rope mop skimmer" });
            subEquipments.Add(new SubEquipmentData { Id = "11", SubId = "1", SubName = "Sorbent belt skimmer" });
            subEquipments.Add(new SubEquipmentData { Id = "11", SubId = "1", SubName = "Submersion moving plane skimmer" });
            subEquipments.Add(new SubEquipmentData { Id = "11", SubId = "1", SubName = "Suction skimmer" });
            subEquipments.Add(new SubEquipmentData { Id = "11", SubId = "1", SubName = "Weir skimmer" });


            // Id "12" SubId "1" block of seven entries. The names lead with a type label and stay
            // in the order listed; no number is parsed from the label.
            subEquipments.Add(new SubEquipmentData { Id = "12", SubId = "1", SubName = "Type I (roll, sheet, pad, blanket, web)" });
            subEquipments.Add(new SubEquipmentData { Id = "12", SubId = "1", SubName = "Type II (loose )" });
            subEquipments.Add(new SubEquipmentData { Id = "12", SubId = "1", SubName = "Type III (enclosed)" });
            subEquipments.Add(new SubEquipmentData { Id = "12", SubId = "1", SubName = "Type IIIa (pillows and socks" });
            subEquipments.Add(new SubEquipmentData { Id = "12", SubId = "1", SubName = "Type IIIb (sorbent booms)" });
            subEquipments.Add(new SubEquipmentData { Id = "12", SubId = "1", SubName = "Type IIIc (sorbent sweeps)" });
            subEquipments.Add(new SubEquipmentData { Id = "12", SubId = "1", SubName = "Type IV (agglomeration unit (ribbons, strips, pompoms and open netting))" });

            // SubId "2" block under Id "12". The names begin with a short code, an equals sign and
            // a description. The code is part of the display text, not a separate field, so code
            // needing just the prefix must split the string.
            subEquipments.Add(new SubEquipmentData { Id = "12", SubId = "2", SubName = "I = For industrial use" });
            subEquipments.Add(new SubEquipmentData { Id = "12", SubId = "2", SubName = "L = For spills on land" });
            subEquipments.Add(new SubEquipmentData { Id = "12", SubId = "2", SubName = "L-W = For spills on land or water" });
            subEquipments.Add(new SubEquipmentData { Id = "12", SubId = "2", SubName = "W = For spills on water" });
            subEquipments.Add(new SubEquipmentData { Id = "12", SubId = "2", SubName = "Unknown" });


            // Id "13" is a single SubId "1" block of six entries.
            subEquipments.Add(new SubEquipmentData { Id = "13", SubId = "1", SubName = "All-terrain vehicle (ATV)" });
            subEquipments.Add(new SubEquipmentData { Id = "13", SubId = "1", SubName = "Fully tracked snow vehicle" });
            subEquipments.Add(new SubEquipmentData { Id = "13", SubId = "1", SubName = "Hovercraft" });
            subEquipments.Add(new SubEquipmentData { Id = "13", SubId = "1", SubName = "Other" });
            subEquipments.Add(new SubEquipmentData { Id = "13", SubId = "1", SubName = "Snowmobile" });
            subEquipments.Add(new SubEquipmentData { Id = "13", SubId = "1", SubName = "Vacuum truck (vac truck)" });

            // Id "14" SubId "1" block of eleven entries. The first two differ only in their
            // leading "2D" and "3D".
            subEquipments.Add(new SubEquipmentData { Id = "14", SubId = "1", SubName = "2D sonar - Blue View" });
            subEquipments.Add(new SubEquipmentData { Id = "14", SubId = "1", SubName = "3D sonar - Blue View" });
            subEquipments.Add(new SubEquipmentData { Id = "14", SubId = "1", SubName = "Autonomous underwater vehicle (AUV) (untethered/unmanned)" });
            subEquipments.Add(new SubEquipmentData { Id = "14", SubId = "1", SubName = "Capping stack (toolbox)" });
            subEquipments.Add(new SubEquipmentData { Id = "14", SubId = "1", SubName = "Debris clearing equipment" });
            subEquipments.Add(new SubEquipmentData { Id = "14", SubId = "1", SubName = "Deepwater well capping up to 3000m" });
            subEquipments.Add(new SubEquipmentData { Id = "14", SubId = "1", SubName = "High pressure/high volume (HP/HV) accumulator" });
            subEquipments.Add(new SubEquipmentData { Id = "14", SubId = "1", SubName = "Manned submarines" });
            subEquipments.Add(new SubEquipmentData { Id = "14", SubId = "1", SubName = "Other" });
            subEquipments.Add(new SubEquipmentData { Id = "14", SubId = "1", SubName = "Remotely operated underwater vehicle (ROV)" });
            subEquipments.Add(new SubEquipmentData { Id = "14", SubId = "1", SubName = "Subsea dispersant hardware toolbox" });

            // Id "14" jumps from SubId "1" to "3". No SubId "2" row exists for this Id, so
            // filtering on that pair yields an empty sequence rather than an error.
            subEquipments.Add(new SubEquipmentData { Id = "14", SubId = "3", SubName = "10,000 psi" });
            subEquipments.Add(new SubEquipmentData { Id = "14", SubId = "3", SubName = "15,000 psi" });


            // Id "15" SubId "1" block of ten entries.
            subEquipments.Add(new SubEquipmentData { Id = "15", SubId = "1", SubName = "Barges (heated/not heated)" });
            subEquipments.Add(new SubEquipmentData { Id = "15", SubId = "1", SubName = "Fixed facility tank (heated/not heated)" });
            subEquipments.Add(new SubEquipmentData { Id = "15", SubId = "1", SubName = "Modular Storage Container" });
            subEquipments.Add(new SubEquipmentData { Id = "15", SubId = "1", SubName = "Oil Storage Bag" });
            subEquipments.Add(new SubEquipmentData { Id = "15", SubId = "1", SubName = "Other" });
            subEquipments.Add(new SubEquipmentData { Id = "15", SubId = "1", SubName = "Portable tanks" });
            subEquipments.Add(new SubEquipmentData { Id = "15", SubId = "1", SubName = "Stationary tanks (heated/not heated)" });
            subEquipments.Add(new SubEquipmentData { Id = "15", SubId = "1", SubName = "Tank ship" });
            subEquipments.Add(new SubEquipmentData { Id = "15", SubId = "1", SubName = "Tank truck (heated/not heated)" });
            subEquipments.Add(new SubEquipmentData { Id = "15", SubId = "1", SubName = "Towable tanks (e.g. bladders, dracones)" });

            // SubId "2" block under Id "15": four entries, ending in "Unknown".
            subEquipments.Add(new SubEquipmentData { Id = "15", SubId = "2", SubName = "Near-shore (i.e. shallow water)" });
            subEquipments.Add(new SubEquipmentData { Id = "15", SubId = "2", SubName = "Open ocean" });
            subEquipments.Add(new SubEquipmentData { Id = "15", SubId = "2", SubName = "Shore based" });
            subEquipments.Add(new SubEquipmentData { Id = "15", SubId = "2", SubName = "Unknown" });


            // Id "16" SubId "1" block of eleven entries. "Utility work boat" and "Utility work
            // platform" recur under Id "17", in reversed order there.
            subEquipments.Add(new SubEquipmentData { Id = "16", SubId = "1", SubName = "Crane barge" });
            subEquipments.Add(new SubEquipmentData { Id = "16", SubId = "1", SubName = "Deck barge" });
            subEquipments.Add(new SubEquipmentData { Id = "16", SubId = "1", SubName = "Hotel barge" });
            subEquipments.Add(new SubEquipmentData { Id = "16", SubId = "1", SubName = "Jon boat" });
            subEquipments.Add(new SubEquipmentData { Id = "16", SubId = "1", SubName = "Landing craft" });
            subEquipments.Add(new SubEquipmentData { Id = "16", SubId = "1", SubName = "Offshore supply vessel (rig tender/anchor handling)" });
            subEquipments.Add(new SubEquipmentData { Id = "16", SubId = "1", SubName = "Other" });
            subEquipments.Add(new SubEquipmentData { Id = "16", SubId = "1", SubName = "Trawler" });
            subEquipments.Add(new SubEquipmentData { Id = "16", SubId = "1", SubName = "Tug boat" });
            subEquipments.Add(new SubEquipmentData { Id = "16", SubId = "1", SubName = "Utility work boat" });
            subEquipments.Add(new SubEquipmentData { Id = "16", SubId = "1", SubName = "Utility work platform" });

            // These horsepower bands are ordered as text, not by size. "Between 1001 & 5000"
            // precedes "Between 101 & 500" because at the third digit "0" comes before "1". "Up to
            // 50 bhp" sits near the end and "Unknown" last, so a smallest-to-largest display must
            // order these rows itself.
            subEquipments.Add(new SubEquipmentData { Id = "16", SubId = "3", SubName = "Between 1001 & 5000 bhp" });
            subEquipments.Add(new SubEquipmentData { Id = "16", SubId = "3", SubName = "Between 101 & 500 bhp" });
            subEquipments.Add(new SubEquipmentData { Id = "16", SubId = "3", SubName = "Between 12,001 & 20,000 bhp" });
            subEquipments.Add(new SubEquipmentData { Id = "16", SubId = "3", SubName = "Between 5,001 & 12,000 bhp" });
            subEquipments.Add(new SubEquipmentData { Id = "16", SubId = "3", SubName = "Between 501 & 1000 bhp" });
            subEquipments.Add(new SubEquipmentData { Id = "16", SubId = "3", SubName = "Between 51 & 100 bhp" });
            subEquipments.Add(new SubEquipmentData { Id = "16", SubId = "3", SubName = "Over 20,000 bhp " });
            subEquipments.Add(new SubEquipmentData { Id = "16", SubId = "3", SubName = "Up to 50 bhp" });
            subEquipments.Add(new SubEquipmentData { Id = "16", SubId = "3", SubName = "Unknown" });


            // Id "17" SubId "1" block: the Id "11" names plus the two utility entries, with
            // platform placed before boat between "Suction skimmer" and "Weir skimmer".
            subEquipments.Add(new SubEquipmentData { Id = "17", SubId = "1", SubName = "Advancing weir skimmer" });
            subEquipments.Add(new SubEquipmentData { Id = "17", SubId = "1", SubName = "Boom skimmer" });
            subEquipments.Add(new SubEquipmentData { Id = "17", SubId = "1", SubName = "Brush skimmer" });
            subEquipments.Add(new SubEquipmentData { Id = "17", SubId = "1", SubName = "Disc skimmer" });
            subEquipments.Add(new SubEquipmentData { Id = "17", SubId = "1", SubName = "Drum skimmer" });
            subEquipments.Add(new SubEquipmentData { Id = "17", SubId = "1", SubName = "Fixed or flexible sweeping arms" });
            subEquipments.Add(new SubEquipmentData { Id = "17", SubId = "1", SubName = "Fixed submersion plane skimmer" });
            subEquipments.Add(new SubEquipmentData { Id = "17", SubId = "1", SubName = "Induced flow (water jet) weir skimmer" });
            subEquipments.Add(new SubEquipmentData { Id = "17", SubId = "1", SubName = "Other" });
            subEquipments.Add(new SubEquipmentData { Id = "17", SubId = "1", SubName = "Paddle belt skimmer" });
            subEquipments.Add(new SubEquipmentData { Id = "17", SubId = "1", SubName = "Rope mop skimmer" });
            subEquipments.Add(new SubEquipmentData { Id = "17", SubId = "1", SubName = "Sorbent belt skimmer" });
            subEquipments.Add(new SubEquipmentData { Id = "17", SubId = "1", SubName = "Submersion moving plane skimmer" });
            subEquipments.Add(new SubEquipmentData { Id = "17", SubId = "1", SubName = "Suction skimmer" });
            subEquipments.Add(new SubEquipmentData { Id = "17", SubId = "1", SubName = "Utility work platform" });
            subEquipments.Add(new SubEquipmentData { Id = "17", SubId = "1", SubName = "Utility work boat" });
            subEquipments.Add(new SubEquipmentData { Id = "17", SubId = "1", SubName = "Weir skimmer" });

            // SubId "2" block under Id "17". "Near-shore" here and "Near-shore (i.e. shallow
            // water)" under Id "15" are different strings, so they do not match each other.
            subEquipments.Add(new SubEquipmentData { Id = "17", SubId = "2", SubName = "Near-shore" });
            subEquipments.Add(new SubEquipmentData { Id = "17", SubId = "2", SubName = "Self-contained (dedicated) oil recovery vessel (SORV)" });
            subEquipments.Add(new SubEquipmentData { Id = "17", SubId = "2", SubName = "Standalone Vessel of Opportunity Skimming System (VOSS)" });
            subEquipments.Add(new SubEquipmentData { Id = "17", SubId = "2", SubName = "Unknown" });

            // Returns the caller's own list. Because the list is rebuilt on every call, edits to
            // it or to its items do not carry into later calls.
            return subEquipments;
        }
    }
}
