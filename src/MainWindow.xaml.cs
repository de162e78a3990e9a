/*
 * Lets the user filter response equipment stored in a SQL Server database and shows the matches in
 * one grid per equipment type. On load, the window fills checkbox trees for country, manufacturer,
 * owner and equipment type, each type with Sub Type and Task Option children, and adds fixed
 * capability options under some types. It then adds one results node per type, whose grid starts
 * empty. Each checkbox toggle rebuilds a SQL fragment: the country, manufacturer and owner
 * fragments are shared by every type, while the sub type, task and capability fragments live in
 * per-type slots indexed by EquipmentTypeID minus one. GetWhereClause joins these fragments with
 * AND, and RequeryDataGrid formats the result with the slot's column list and view name into a
 * SELECT and binds it to the grid. With no filter chosen the clause is WHERE 1 = 2, so the grids
 * stay empty until something is checked.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace WpfElraRiaDemo
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Holds the country fragment, either empty or LocationCountry IN ('...') as built by
        /// countryCheckBox_Checked. GetWhereClause reads it for every equipment type.
        /// </summary>
        private string _countryList = string.Empty;
        /// <summary>
        /// Read once when the window is constructed. If the named entry is missing from the config
        /// file, the indexer yields null and the constructor fails with a NullReferenceException.
        /// Every load and query method opens its own connection with this string.
        /// </summary>
        private readonly string _cs = ConfigurationManager.ConnectionStrings["WpfElraRiaDemo.Properties.Settings.ElraRiaDemo_MDFConnectionString"].ConnectionString;

        /// <summary>
        /// Capability fragment per equipment type, one slot for each of the 18 positions of
        /// _equipmentTables. Only slots 0 and 1 are written, by getAirCapWhere and getBoomCapWhere.
        /// </summary>
        private readonly string[] _equipmentCapWhere = { "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "" };

        /// <summary>
        /// Column lists for the SELECT, parallel to _equipmentTables: slot i holds the columns read
        /// from view i. An empty string sits wherever the table name is also empty, and
        /// GetEquipWhereClause checks for that before requerying.
        /// </summary>
        private readonly string[] _equipmentFields = {
            "[Name],[Description],[Manufacturer],[EquipmentSubTypeName],[EquipmentTaskingDesc],[Aircraft Capability],[AircraftModelName],[AircraftHorsepower],[AircraftManufacturerURL],[AircraftLocationICAO],[AircraftTailNumber],[AircraftMaximumTakeoffWeightKilograms],[AircraftMaximumTakeoffWeightPounds],[AircraftSpeedMaxKnots],[AircraftRangeHours],[AircraftCrewCapacity],[Owner],[LocationName],[LocationStreetAddress1],[LocationStreetAddress2],[LocationCity],[LocationState],[LocationRegion],[LocationPostalCode],[LocationCountry],[LocationLatitudeDecimal],[LocationLongitudeDecimal],[PointOfContactName],[PointOfContactPhone],[PointOfContactEMail]",
            "[Name],[Description],[Manufacturer],[EquipmentSubTypeName],[EquipmentTaskingDesc],[Boom Capability],[BoomModelNameNumber],[BoomManufacturerURL],[BoomHeightCentimeters],[BoomHeightInches],[BoomLengthMeters],[BoomLengthFeet],[BoomConnectorType],[BoomStorageCapacityGallon],[BoomStorageCapacityLiter],[BoomRequirements],[IsBoomPackaged],[BoomPackageQuantity],[Owner],[OSRONumber],[LocationName],[LocationStreetAddress1],[LocationStreetAddress2],[LocationCity],[LocationState],[LocationRegion],[LocationPostalCode],[LocationCountry],[LocationLatitudeDecimal],[LocationLongitudeDecimal],[PointOfContactName],[PointOfContactPhone],[PointOfContactEMail]",
            "[Name],[Description],[EquipmentSubTypeName],[EquipmentTaskingDesc],[Owner],[LocationName],[LocationStreetAddress1],[LocationStreetAddress2],[LocationCity],[LocationState],[LocationRegion],[LocationPostalCode],[LocationCountry],[LocationLatitudeDecimal],[LocationLongitudeDecimal],[PointOfContactName],[PointOfContactPhone],[PointOfContactEMail]",
            "[Name],[Description],[Manufacturer],[EquipmentSubTypeName],[EquipmentTaskingDesc],[DispersantQuantity],[IsDispersantTransportable],[IsDispersantPackaged],[DispersantRequirements],[DispersantManufacturerURL],[Owner],[OSRONumber],[LocationName],[LocationStreetAddress1],[LocationStreetAddress2],[LocationCity],[LocationState],[LocationRegion],[LocationPostalCode],[LocationCountry],[PointOfContactName],[PointOfContactPhone],[PointOfContactEMail]",
            "[Name],[Description],[EquipmentSubTypeName],[EquipmentTaskingDesc],[Owner],[LocationName],[LocationStreetAddress1],[LocationStreetAddress2],[LocationCity],[LocationState],[LocationRegion],[LocationPostalCode],[LocationCountry],[LocationLatitudeDecimal],[LocationLongitudeDecimal],[PointOfContactName],[PointOfContactPhone],[PointOfContactEMail]",
            "[Name],[Description],[Manufacturer],[EquipmentSubTypeName],[EquipmentTaskingDesc],[SeparatorModelName],[SeparatorManufacturerURL],[SeparatorCapacityBarrelsPerHr],[SeparatorCapacityCubicMetersPerHr],[SeparatorWeightKilograms],[SeparatorWeightPounds],[SeparatorQuantity],[IsSeparatorTransportable],[IsSeparatorPackaged],[SeparatorRequirements],[OSRONumber],[Owner],[LocationName],[LocationStreetAddress1],[LocationStreetAddress2],[LocationCity],[LocationState],[LocationRegion],[LocationPostalCode],[LocationCountry],[PointOfContactName],[PointOfContactPhone],[PointOfContactEMail]",
            "[Name],[Description],[EquipmentSubTypeName],[EquipmentTaskingDesc],[PersonnelQuantity],[PersonnelComment],[OSRONumber],[Owner],[LocationName],[LocationStreetAddress1],[LocationStreetAddress2],[LocationCity],[LocationState],[LocationRegion],[LocationPostalCode],[LocationCountry],[PointOfContactName],[PointOfContactPhone],[PointOfContactEMail]",
            "[Name],[Description],[Manufacturer],[EquipmentSubTypeName],[EquipmentTaskingDesc],[PumpManufacturerURL],[PumpPowerCodeDesc],[PumpCapacityBarrelsPerHr],[PumpCapacityCubicMetersPerHr],[PumpWeightKilograms],[PumpWeightPounds],[PumpQuantity],[IsPumpTransportable],[PumpRequirements],[PumpSpecialHoseUsage],[OSRONumber],[Owner],[LocationName],[LocationStreetAddress1],[LocationStreetAddress2],[LocationCity],[LocationState],[LocationRegion],[LocationPostalCode],[LocationCountry],[PointOfContactName],[PointOfContactPhone],[PointOfContactEMail]",
            "",
            "[Name],[Description],[Owner],[EquipmentSubTypeName],[EquipmentTaskingDesc],[LocationName],[LocationStreetAddress1],[LocationStreetAddress2],[LocationCity],[LocationState],[LocationRegion],[LocationPostalCode],[LocationCountry],[LocationLatitudeDecimal],[LocationLongitudeDecimal],[PointOfContactName],[PointOfContactPhone],[PointOfContactEMail]",
            "[Name],[Description],[Owner],[EquipmentSubTypeName],[EquipmentTaskingDesc],[Manufacturer],[SkimmerManufacturerURL],[SkimmerModelNameNumber],[SkimmerPumpCapacityBarrelsPerHr],[SkimmerPumpCapacityCubicMetersPerHr],[SkimmerStorageCapacityBarrels],[SkimmerStorageCapacityCubicMeters],[SkimmerQuantity],[SkimmerWeightKilograms],[SkimmerWeightPounds],[OSRONumber],[LocationName],[LocationStreetAddress1],[LocationStreetAddress2],[LocationCity],[LocationState],[LocationRegion],[LocationPostalCode],[LocationCountry],[LocationLatitudeDecimal],[LocationLongitudeDecimal],[PointOfContactName],[PointOfContactPhone],[PointOfContactEMail]",
            "[Name],[Description],[Manufacturer],[EquipmentSubTypeName],[EquipmentTaskingDesc],[SorbentModelName],[SorbentQuantity],[SorbentPackagingType],[SorbentSize],[SorbentNumberPerCase],[SorbentCapacityPerCaseBarrels],[SorbentCapacityPerCaseCubicMeters],[SorbentManufacturerURL],[OSRONumber],[Owner],[LocationName],[LocationStreetAddress1],[LocationStreetAddress2],[LocationCity],[LocationState],[LocationRegion],[LocationPostalCode],[LocationCountry],[PointOfContactName],[PointOfContactPhone],[PointOfContactEMail]",
            "[Name],[Description],[EquipmentSubTypeName],[EquipmentTaskingDesc],[Owner],[LocationName],[LocationStreetAddress1],[LocationStreetAddress2],[LocationCity],[LocationState],[LocationRegion],[LocationPostalCode],[LocationCountry],[LocationLatitudeDecimal],[LocationLongitudeDecimal],[PointOfContactName],[PointOfContactPhone],[PointOfContactEMail]",
            "[Name],[Description],[EquipmentSubTypeName],[EquipmentTaskingDesc],[Owner],[LocationName],[LocationStreetAddress1],[LocationStreetAddress2],[LocationCity],[LocationState],[LocationRegion],[LocationPostalCode],[LocationCountry],[LocationLatitudeDecimal],[LocationLongitudeDecimal],[PointOfContactName],[PointOfContactPhone],[PointOfContactEMail]",
            "[Name],[Description],[EquipmentSubTypeName],[EquipmentTaskingDesc],[TemporaryStorageCapacityBarrels],[TemporaryStorageCapacityCubicMeters],[TemporaryStorageQuantity],[Manufacturer],[TemporaryStorageManufacturerURL],[TemporaryStorageModelNameNumber],[OSRONumber],[Owner],[LocationName],[LocationStreetAddress1],[LocationStreetAddress2],[LocationCity],[LocationState],[LocationRegion],[LocationPostalCode],[LocationCountry],[LocationLatitudeDecimal],[LocationLongitudeDecimal],[PointOfContactName],[PointOfContactPhone],[PointOfContactEMail]",
            "[Name],[Description],[Manufacturer],[EquipmentSubTypeName],[EquipmentTaskingDesc],[VacuumVIN],[VacuumRate],[VacuumHoldingCapacity],[VacuumQuantity],[IsSolidCapable],[IsLiquidCapable],[VacuumRequirements],[VacuumComments],[IsSkimmingCapable],[IsVacuumTruck],[VacuumManufacturerURL],[OSRONumber],[Owner],[LocationName],[LocationStreetAddress1],[LocationStreetAddress2],[LocationCity],[LocationState],[LocationRegion],[LocationPostalCode],[LocationCountry],[PointOfContactName],[PointOfContactPhone],[PointOfContactEMail]",
            "[Name],[IsSkimmingVessel],[Description],[EquipmentSubTypeName],[EquipmentTaskingDesc],[VesselClassification],[VesselYearBuilt],[VesselLengthMeters],[VesselLengthFeet],[VesselBreadthMeters],[VesselBreadthFeet],[VesselMaxDraftMeters],[VesselMaxDraftFeet],[VesselGrossTonnage],[VesselStorageCapacityCubicMeters],[VesselStorageCapacityBarrels],[VesselPumpingCapacityCubicMetersPerHR],[VesselPumpingCapacityBarrelsPerHR],[VesselPropulsion],[VesselBowThruster],[VesselMaxSpeedKnots],[VesselHorsePower],[FlagState],[Owner],[OSRONumber],[Manufacturer],[VesselModelNameNumber],[HomePortName],[LocationCountry],[HomePortLatitudeDecimal],[HomePortLongitudeDecimal],[PointOfContactName],[PointOfContactPhone],[PointOfContactEMail]",
            ""
        };

        /// <summary>
        /// Sub type fragment per equipment type, written by GetEquipWhereClause at index
        /// EquipmentTypeID minus one. Each non-empty value starts with a space, such as
        /// EquipmentSubTypeName IN ('A', 'B').
        /// </summary>
        private readonly string[] _equipmentSubWhere = { "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "" };

        /// <summary>
        /// View names indexed by EquipmentTypeID minus one, so type ID 2 maps to vwBoom. An empty
        /// name marks a type with no view, and loadEquipmentResultsGrids gives that type a No Data
        /// node instead of a grid. A type ID above 18 falls outside this array.
        /// </summary>
        private readonly string[] _equipmentTables = {
            "vwAircraft",
            "vwBoom",
            "vwCommunicationEquipment",
            "vwDispersant",
            "vwInSituBurn",
            "vwOilyWaterSeparator",
            "vwPersonnel",
            "vwPump",
            "",
            "vwShorelineCleaner",
            "vwSkimmer",
            "vwSorbentType",
            "vwSpecialistVehicle",
            "vwSubseaEquipment",
            "vwTemporaryStorage",
            "vwVacuumSystem",
            "vwVessel",
            ""
        };

        /// <summary>
        /// Task option fragment per equipment type, with the same indexing and format as
        /// _equipmentSubWhere but over EquipmentTaskingDesc.
        /// </summary>
        private readonly string[] _equipmentTaskWhere = { "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "" };
        /// <summary>
        /// Manufacturer fragment, empty or Manufacturer IN (...). Like _countryList, it is shared
        /// by all types.
        /// </summary>
        private string _manufacturerList = string.Empty;
        /// <summary>
        /// Owner fragment, empty or Owner IN (...). loadOwner resets it before filling the owner
        /// tree.
        /// </summary>
        private string _ownerList = string.Empty;
        /// <summary>
        /// The placeholders are the column list, the view name and the WHERE clause, in that order.
        /// For example, slot 1 with no filters yields SELECT [Name],... FROM vwBoom  WHERE 1 = 2;.
        /// </summary>
        private readonly string _sqlFormat = "SELECT {0} FROM {1} {2};";
        /// <summary>
        /// Holds the last clause built. GetWhereClause overwrites it on every call and GetEqResults
        /// assigns that result back to it, so its value is only meaningful right after one of those
        /// calls.
        /// </summary>
        private string _whereClause = string.Empty;

        public MainWindow()
        {
        }

        /// <summary>
        /// Requeries only the aircraft grid when one of its capability checkboxes is checked or
        /// unchecked. The wait cursor is shown through Mouse.OverrideCursor while the query runs on
        /// the UI thread, and the window's own Cursor is assigned back afterwards.
        /// </summary>
        private void AircraftCapOption_Checked(object sender, RoutedEventArgs e)
        {
            Cursor tempCursor = Cursor;
            Mouse.OverrideCursor = Cursors.Wait;

            var cbAirCap = (CheckBox)sender;

            // Must run before GetWhereClause, because it stores the capability fragment in slot 0,
            // which GetWhereClause reads when it builds the aircraft clause.
            string airCapWhere = getAirCapWhere();
            string airEquipWhere = GetWhereClause(0);

            // A length of 12 is exactly ' WHERE 1 = 2', the value GetWhereClause returns when no
            // filter applies. Clearing it lets the branches below treat that case as having no
            // clause.
            if (airEquipWhere.Length == 12)
            {
                airEquipWhere = string.Empty;
            }

            // Three cases follow. An existing clause gets the capability fragment appended with
            // AND. A capability-only selection gets its own WHERE. With nothing selected, the
            // clause falls back to one that matches no rows.
            if (airEquipWhere.Length > 0)
            {
                if (airCapWhere.Length > 0)
                {
                    airEquipWhere = airEquipWhere + " AND " + airCapWhere;
                }
            }
            else if (airCapWhere.Length > 0)
            {
                airEquipWhere = " WHERE " + airCapWhere;
            }
            else
            {
                airEquipWhere = " WHERE 1 = 2";
            }

            // Assumes the aircraft results node is at position 0 of tvResults and that its first
            // child is the DataGrid added by loadEquipmentResultsGrids.
            var tva = (TreeViewItem)tvResults.Items[0];
            var dgAircraft = (DataGrid)tva.Items[0];
            RequeryDataGrid(0, airEquipWhere, dgAircraft);

            // Expands the node only when the query returned rows, so an empty result set stays
            // collapsed.
            if (dgAircraft.Items.Count > 0)
            {
                tva.IsExpanded = true;
            }
            else
            {
                tva.IsExpanded = false;
            }
            Mouse.OverrideCursor = tempCursor;
        }

        /// <summary>
        /// Follows the same flow as AircraftCapOption_Checked, but for the boom grid at slot and
        /// tree position 1, with getBoomCapWhere filling slot 1 first.
        /// </summary>
        private void BoomCapOption_Checked(object sender, RoutedEventArgs e)
        {
            Cursor tempCursor = Cursor;
            Mouse.OverrideCursor = Cursors.Wait;

            var cbBoomCap = (CheckBox)sender;

            string boomCapWhere = getBoomCapWhere();
            string boomEquipWhere = GetWhereClause(1);

            // Uses <= 12 rather than == 12, so any clause no longer than ' WHERE 1 = 2' is cleared
            // before the capability fragment is considered.
            if (boomEquipWhere.Length <= 12)
            {
                boomEquipWhere = string.Empty;
            }

            if (boomEquipWhere.Length > 0)
            {
                if (boomCapWhere.Length > 0)
                {
                    boomEquipWhere = boomEquipWhere + " AND " + boomCapWhere;
                }
            }
            else if (boomCapWhere.Length > 0)
            {
                boomEquipWhere = " WHERE " + boomCapWhere;
            }
            else
            {
                boomEquipWhere = " WHERE 1 = 2";
            }

            var tvb = (TreeViewItem)tvResults.Items[1];
            var dgBoom = (DataGrid)tvb.Items[0];
            RequeryDataGrid(1, boomEquipWhere, dgBoom);

            if (dgBoom.Items.Count > 0)
            {
                tvb.IsExpanded = true;
            }
            else
            {
                tvb.IsExpanded = false;
            }
            Mouse.OverrideCursor = tempCursor;
        }

        /// <summary>
        /// Shared handler for the country, manufacturer and owner checkboxes, which it tells apart
        /// by Tag. The Tag is lowercased before comparing because loadManufacturer sets
        /// 'Manufacturer' while the other loaders use lowercase tags. After the matching list is
        /// rebuilt, every results grid is requeried, since these filters apply to all types.
        /// </summary>
        private void CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            Cursor tempCursor = Cursor;
            Mouse.OverrideCursor = Cursors.Wait;

            var cb = (CheckBox)sender;
            if (cb.Tag.ToString().ToLower() == "country")
                _countryList = countryCheckBox_Checked();

            if (cb.Tag.ToString().ToLower() == "manufacturer")
                _manufacturerList = manufacturerCheckBox_Checked();

            if (cb.Tag.ToString().ToLower() == "owner")
                _ownerList = GetOwnerList();

            GetAndSetResultsTreeExpansion();

            Mouse.OverrideCursor = tempCursor;
        }

        /// <summary>
        /// Rebuilds the country fragment from scratch by scanning every checkbox in tvCountry, so
        /// the result reflects all current selections, not just the toggled box. Single quotes are
        /// doubled for the SQL literal: checked items Côte d'Ivoire and Peru give LocationCountry
        /// IN ('Côte d''Ivoire', 'Peru'). With nothing checked the field becomes empty, which drops
        /// the country filter.
        /// </summary>
        private string countryCheckBox_Checked()
        {
            string countryList = "";
            foreach (CheckBox cb in tvCountry.Items)
            {
                if (cb.IsChecked == true)
                {
                    if (countryList.Length > 0)
                    {
                        countryList += ", ";
                    }
                    countryList += "'" + Convert.ToString(cb.Content).Replace("'", "''") + "'";
                }
            }
            if (countryList.Length > 0)
            {
                _countryList = "LocationCountry IN (" + countryList + ")";
            }
            else
            {
                _countryList = "";
            }

            return _countryList;
        }

        /// <summary>
        /// Handles the sub type and task option checkboxes. A box's parent is the Sub Type or Task
        /// Option node, and that node's parent is the equipment type node, so two Parent hops reach
        /// the type whose slot must be rebuilt. The two strings start empty and are filled by
        /// GetEquipWhereClause.
        /// </summary>
        private void equipmentCheckBox_Checked(object sender, RoutedEventArgs e)
        {
            Cursor tempCursor = Cursor;
            Mouse.OverrideCursor = Cursors.Wait;

            var cb = (CheckBox)sender;
            var tviEquip = (TreeViewItem)((TreeViewItem)cb.Parent).Parent;
            string SubTypeEquipmentString = string.Empty;
            string TaskOptionEquipmentString = string.Empty;

            // Rebuilds both the sub type and task fragments for this type from all of its
            // checkboxes, then requeries that type's grid.
            GetEquipWhereClause(ref SubTypeEquipmentString, ref TaskOptionEquipmentString, tviEquip);

            Mouse.OverrideCursor = tempCursor;
        }

        /// <summary>
        /// Joins the Tag values of the checked aircraft capability boxes into a comma list, in the
        /// fixed order Jet, Multi engine, Single Engine, Other. With Jet and Single Engine checked,
        /// tags 1 and 3 give ' EquipmentCapabilityID in ( 1, 3 ) '. Relies on
        /// loadEquipmentCapability having registered these names on tvEquipment; otherwise FindName
        /// returns null and reading IsChecked throws a NullReferenceException.
        /// </summary>
        private string getAirCapWhere()
        {
            string sDeicingCapacity = string.Empty;

            var cbJet = (CheckBox)tvEquipment.FindName("JET");

            if (cbJet.IsChecked == true)
            {
                sDeicingCapacity = cbJet.Tag.ToString();
            }

            var cbMultiEngine = (CheckBox)tvEquipment.FindName("MULTIENGINE");
            if (cbMultiEngine.IsChecked == true)
            {
                if (sDeicingCapacity.Length > 0)
                {
                    sDeicingCapacity += ", ";
                }
                sDeicingCapacity += cbMultiEngine.Tag.ToString();
            }

            var cbSingleEngine = (CheckBox)tvEquipment.FindName("SINGLEENGINE");
            if (cbSingleEngine.IsChecked == true)
            {
                if (sDeicingCapacity.Length > 0)
                {
                    sDeicingCapacity += ", ";
                }
                sDeicingCapacity += cbSingleEngine.Tag.ToString();
            }

            var cbAirOther = (CheckBox)tvEquipment.FindName("AIROTHER");
            if (cbAirOther.IsChecked == true)
            {
                if (sDeicingCapacity.Length > 0)
                {
                    sDeicingCapacity += ", ";
                }
                sDeicingCapacity += cbAirOther.Tag.ToString();
            }

            if (sDeicingCapacity.Length > 0)
            {
                sDeicingCapacity = " EquipmentCapabilityID in ( " + sDeicingCapacity + " ) ";
            }
            // Stored in slot 0 so that requeries triggered later by other filters through
            // GetWhereClause keep the aircraft capability filter. An empty string clears it.
            _equipmentCapWhere[0] = sDeicingCapacity;
            return sDeicingCapacity;
        }

        /// <summary>
        /// Requeries every results node in tree order. GetEqResults skips nodes that have no grid.
        /// </summary>
        private void GetAndSetResultsTreeExpansion()
        {
            foreach (TreeViewItem tviEqResultsItem in tvResults.Items)
            {
                GetEqResults(tviEqResultsItem);
            }
        }

        /// <summary>
        /// Boom counterpart of getAirCapWhere, reading the gt41, lt41 and lt18 boxes whose tags are
        /// 5, 6 and 7. For example, gt41 and lt18 checked give ' EquipmentCapabilityID in ( 5, 7 )
        /// '.
        /// </summary>
        private string getBoomCapWhere()
        {
            string sBoomCapacity = string.Empty;

            var cbGT41 = (CheckBox)tvEquipment.FindName("gt41");
            if (cbGT41.IsChecked == true)
            {
                sBoomCapacity = cbGT41.Tag.ToString();
            }

            var cbLT41 = (CheckBox)tvEquipment.FindName("lt41");
            if (cbLT41.IsChecked == true)
            {
                if (sBoomCapacity.Length > 0)
                {
                    sBoomCapacity += ", ";
                }
                sBoomCapacity += cbLT41.Tag.ToString();
            }

            var cbLT18 = (CheckBox)tvEquipment.FindName("lt18");
            if (cbLT18.IsChecked == true)
            {
                if (sBoomCapacity.Length > 0)
                {
                    sBoomCapacity += ", ";
                }
                sBoomCapacity += cbLT18.Tag.ToString();
            }

            if (sBoomCapacity.Length > 0)
            {
                sBoomCapacity = " EquipmentCapabilityID in ( " + sBoomCapacity + " ) ";
            }
             // Slot 1 is the boom position in the per-type arrays, so GetWhereClause(1) will
             // include this fragment.
             _equipmentCapWhere[1] = sBoomCapacity;
             return sBoomCapacity;
        }

        /// <summary>
        /// Requeries one results node. Its Tag is 1 when loadEquipmentResultsGrids gave it a grid
        /// and -1 for a No Data node, so only positive tags reach the DataGrid cast. The array
        /// index comes from the grid's own Tag, which is EquipmentTypeID minus one, not from the
        /// node's position.
        /// </summary>
        private void GetEqResults(TreeViewItem tviEqResultsItem)
        {
            int tTagCount = Convert.ToInt32(tviEqResultsItem.Tag.ToString());
            if (tTagCount > 0)
            {
                var dgEquipment = (DataGrid)tviEqResultsItem.Items[0];
                int iEquipIndex = Convert.ToInt32(dgEquipment.Tag.ToString());
               // The built clause is also left in _whereClause. With no filters it is ' WHERE 1 =
               // 2', which returns nothing and leaves the grid empty.
               _whereClause = GetWhereClause(iEquipIndex);
                RequeryDataGrid(iEquipIndex, _whereClause, dgEquipment);
                if (dgEquipment.Items.Count > 0)
                {
                    tviEqResultsItem.IsExpanded = true;
                }
                else
                {
                    tviEqResultsItem.IsExpanded = false;
                }
            }
        }

        /// <summary>
        /// Rebuilds the sub type and task option fragments for one equipment type node, then
        /// refreshes that type's grid. Both lists are rebuilt from every checkbox under the node,
        /// so a single toggle recomputes the whole selection. Children with other headers, such as
        /// the Capability node added for aircraft and boom, are skipped. Returns the node's header.
        /// </summary>
        private string GetEquipWhereClause(ref string SubTypeEquipmentString, ref string TaskOptionEquipmentString,
            TreeViewItem _tviEq)
        {
            string equipmentHeader = _tviEq.Header.ToString();
            foreach (TreeViewItem tviChildItem in _tviEq.Items)
            {
                // Headers are compared exactly against the text that loadEquipmentType gives these
                // children.
                if (tviChildItem.Header.ToString() == "Sub Type")
                {
                    SubTypeEquipmentString = string.Empty;
                    foreach (CheckBox dr in tviChildItem.Items)
                    {
                        if (dr.IsChecked == true)
                        {
                            if (SubTypeEquipmentString.Length > 0)
                            {
                                SubTypeEquipmentString += ", ";
                            }
                            // Each checked box adds its content as a quoted literal with single
                            // quotes doubled, so boxes A and B checked give 'A', 'B'.
                            SubTypeEquipmentString += "'" + Convert.ToString(dr.Content).Replace("'", "''") + "'";
                        }
                    }
                }
                else if (tviChildItem.Header.ToString() == "Task Option")
                {
                    TaskOptionEquipmentString = string.Empty;
                    foreach (CheckBox dr in tviChildItem.Items)
                    {
                        if (dr.IsChecked == true)
                        {
                            if (TaskOptionEquipmentString.Length > 0)
                            {
                                TaskOptionEquipmentString += ", ";
                            }
                            TaskOptionEquipmentString += "'" + Convert.ToString(dr.Content).Replace("'", "''") + "'";
                        }
                    }
                }
            }
                // The type node's Tag is its EquipmentTypeID, so subtracting one gives the slot
                // shared with _equipmentTables and _equipmentFields. For example, ID 1 maps to
                // slot 0, vwAircraft.
                int ii = int.Parse(_tviEq.Tag.ToString()) - 1;
                if (SubTypeEquipmentString.Length > 0)
                {
                    // An empty selection clears the slot, so GetWhereClause drops the sub type
                    // condition for this type.
                    _equipmentSubWhere[ii] = " EquipmentSubTypeName IN (" + SubTypeEquipmentString + ")";
            }
                else
                {
                     _equipmentSubWhere[ii] = string.Empty;
            }

                if (TaskOptionEquipmentString.Length > 0)
            {
                _equipmentTaskWhere[ii] = " EquipmentTaskingDesc IN (" + TaskOptionEquipmentString + ")";
            }
            else
            {
                _equipmentTaskWhere[ii] = string.Empty;
            }
            GetWhereClause(ii);
            // Types without a view have an empty column list and only a No Data node, so the
            // DataGrid cast below is attempted only for types that have a grid. tvResults is
            // looked up by position ii, so the results node at that position must be the one for
            // this type.
            if (_equipmentFields[ii].Length > 0)
            {
                var tvi = (TreeViewItem)tvResults.Items[ii];
                var dgEquipment = (DataGrid)tvi.Items[0];
                // Row and column virtualization let the grid create visual elements only for the
                // visible part of a large result set.
                dgEquipment.EnableColumnVirtualization = true;
                dgEquipment.EnableRowVirtualization = true;
                GetEqResults(tvi);
            }
            return equipmentHeader;
        }

        /// <summary>
        /// Owner counterpart of countryCheckBox_Checked. It scans all owner checkboxes and produces
        /// Owner IN ('X', 'Y'), or an empty string when none are checked.
        /// </summary>
        private string GetOwnerList()
        {
            string ownerList = "";
            foreach (CheckBox cb in tvOwner.Items)
            {
                if (cb.IsChecked == true)
                {
                    if (ownerList.Length > 0)
                    {
                        ownerList += ", ";
                    }
                    ownerList += "'" + Convert.ToString(cb.Content).Replace("'", "''") + "'";
                }
            }
            if (ownerList.Length > 0)
            {
                _ownerList = "Owner IN (" + ownerList + ")";
            }
            else
            {
                _ownerList = "";
            }

            return _ownerList;
        }

        /// <summary>
        /// Builds the WHERE clause for one equipment slot by joining, with AND, the shared country,
        /// manufacturer and owner fragments and then the slot's sub type, task and capability
        /// fragments, skipping empty ones. Each IN list acts as OR, so boxes within one group widen
        /// the results while different groups narrow them. Country Peru plus sub type A on slot 1
        /// gives ' WHERE LocationCountry IN ('Peru') AND  EquipmentSubTypeName IN ('A')'. CurrIndex
        /// must be 0 to 17.
        /// </summary>
        private string GetWhereClause(int CurrIndex)
        {
            if (_countryList.Length > 0)
            {
                _whereClause = _countryList;
            }
            else
            {
                _whereClause = string.Empty;
            }
            if (_manufacturerList.Length > 0)
            {
                if (_whereClause.Length > 0)
                {
                    _whereClause += " AND ";
                }
                _whereClause += _manufacturerList;
            }
            if (_ownerList.Length > 0)
            {
                if (_whereClause.Length > 0)
                {
                    _whereClause += " AND ";
                }
                _whereClause += _ownerList;
            }
            if (_equipmentSubWhere[CurrIndex].Length > 0)
            {
                if (_whereClause.Length > 0)
                {
                    _whereClause += " AND ";
                }
                _whereClause += _equipmentSubWhere[CurrIndex];
            }
            if (_equipmentTaskWhere[CurrIndex].Length > 0)
            {
                if (_whereClause.Length > 0)
                {
                    _whereClause += " AND ";
                }
                _whereClause += _equipmentTaskWhere[CurrIndex];
            }
            if (_equipmentCapWhere[CurrIndex].Length > 0)
            {
                if (_whereClause.Length > 0)
                {
                    _whereClause += " AND ";
                }
                _whereClause += _equipmentCapWhere[CurrIndex];
            }
            // When every fragment is empty, this returns ' WHERE 1 = 2', a condition no row meets.
            if (_whereClause.Length > 0)
            {
                _whereClause = " WHERE " + _whereClause;
            }
            else
            {
                _whereClause = " WHERE 1 = 2";
            }

            return _whereClause;
        }

        /// <summary>
        /// Fills tvCountry with one unchecked checkbox per distinct non-null LocationCountry in
        /// vwEquipment, sorted by name. Each box is tagged 'country' so that CheckBox_Checked
        /// routes both its Checked and Unchecked events to the country list.
        /// </summary>
        private void loadCountry()
        {
            using (var conn = new SqlConnection(_cs))
            {
                conn.Open();
                SqlCommand comm = conn.CreateCommand();
                comm.CommandText = "Select DISTINCT LocationCountry FROM vwEquipment where LocationCountry IS NOT NULL ORDER BY LocationCountry";
                SqlDataReader dr = comm.ExecuteReader();
                while (dr.Read())
                {
                    var cb = new CheckBox();
                    string cbTag = dr.GetString(0);
                    cb.Content = cbTag;
                    cb.IsChecked = false;
                    cb.FontWeight = FontWeights.Normal;
                    cb.Tag = "country";
                    cb.Checked += CheckBox_Checked;
                    cb.Unchecked += CheckBox_Checked;
                    tvCountry.Items.Add(cb);
                    tvCountry.IsExpanded = false;
                }
            }
        }

        /// <summary>
        /// Adds fixed Capability nodes under the Aircraft, Boom, Subsea Equipment and Personnel
        /// type nodes. It finds those nodes by the names loadEquipmentType registers, so it must
        /// run after that method; FindName on an unregistered name returns null. Each Capability
        /// node is appended after the Sub Type and Task Option children, which leaves those at
        /// positions 0 and 1, where the sub type and task loaders expect them.
        /// </summary>
        private void loadEquipmentCapability()
        {
            TreeViewItem tviEquipAircraft = (TreeViewItem)tvEquipment.FindName("Aircraft");
            var tviAircraftCap = new TreeViewItem
            {
                Header = "Capability",
                Name = "AircraftCapability",
                Tag = "AircraftCapability"
            };

            var cbJet = new CheckBox
            {
                Name = "JET",
                Content = "Jet",
                Tag = "1"
            };
            // Both Checked and Unchecked go to the same handler, which rereads all four boxes, so
            // either transition yields the current selection.
            cbJet.Checked += AircraftCapOption_Checked;
            cbJet.Unchecked += AircraftCapOption_Checked;
            tviAircraftCap.Items.Add(cbJet);
            // Registering the name is what lets getAirCapWhere find this box through
            // tvEquipment.FindName, because setting Name on a control created in code does not add
            // it to the namescope. RegisterName throws if the name is already registered, so this
            // method must run only once.
            tvEquipment.RegisterName(cbJet.Name, cbJet);

            var cbMultiEngine = new CheckBox
            {
                Name = "MULTIENGINE",
                Content = "Multi engine",
                Tag = "2"
            };
            cbMultiEngine.Checked += AircraftCapOption_Checked;
            cbMultiEngine.Unchecked += AircraftCapOption_Checked;
            tviAircraftCap.Items.Add(cbMultiEngine);
            tvEquipment.RegisterName(cbMultiEngine.Name, cbMultiEngine);

            var cbSingleEngine = new CheckBox
            {
                Name = "SINGLEENGINE",
                Content = "Single Engine",
                Tag = "3"
            };
            cbSingleEngine.Checked += AircraftCapOption_Checked;
            cbSingleEngine.Unchecked += AircraftCapOption_Checked;
            tviAircraftCap.Items.Add(cbSingleEngine);
            tvEquipment.RegisterName(cbSingleEngine.Name, cbSingleEngine);

            var cbOther = new CheckBox
            {
                Name = "AIROTHER",
                Content = "Other",
                Tag = "4"
            };
            cbOther.Checked += AircraftCapOption_Checked;
            cbOther.Unchecked += AircraftCapOption_Checked;
            tviAircraftCap.Items.Add(cbOther);
            tvEquipment.RegisterName(cbOther.Name, cbOther);

            tviEquipAircraft.Items.Add(tviAircraftCap);

            // Boom Capability
            TreeViewItem tviEquipBoom = (TreeViewItem)tvEquipment.FindName("Boom");
            var tviBoomCap = new TreeViewItem
            {
                Header = "Capability",
                Name = "BoomCapability",
                Tag = "BoomCapability",
            };

            // Boom tag values become the EquipmentCapabilityID list built by getBoomCapWhere.
            var gt41 = new CheckBox
            {
                Name = "gt41",
                Content = ">41 inches (in.) (>104 centimeters (cm.))",
                Tag = "5"
            };
            gt41.Checked += BoomCapOption_Checked;
            gt41.Unchecked += BoomCapOption_Checked;
            tviBoomCap.Items.Add(gt41);
            tvEquipment.RegisterName(gt41.Name, gt41);

            var lt41 = new CheckBox
            {
                Name = "lt41",
                Content = ">18 to 41 inches (in.) (>46 to 104 centimeters (cm.))",
                Tag = "6"
            };
            lt41.Checked += BoomCapOption_Checked;
            lt41.Unchecked += BoomCapOption_Checked;
            tviBoomCap.Items.Add(lt41);
            tvEquipment.RegisterName(lt41.Name, lt41);

            var lt18 = new CheckBox
            {
                Name = "lt18",
                Content = ">6 to 18 inches (in.) (15 to 46 centimeters (cm.))",
                Tag = "7"
            };
            lt18.Checked += BoomCapOption_Checked;
            lt18.Unchecked += BoomCapOption_Checked;
            tviBoomCap.Items.Add(lt18);
            tvEquipment.RegisterName(lt18.Name, lt18);

            tviEquipBoom.Items.Add(tviBoomCap);

            // Subsea Equipment Capability
            TreeViewItem tviEquipSubseaEquipment = (TreeViewItem)tvEquipment.FindName("SubseaEquipment");
            var tviSubseaEquipCap = new TreeViewItem
            {
                Header = "Capability",
                Name = "SubseaEquipmentCapability",
                Tag = "SubseaEquipmentCapability"
            };

            var cbsse10k = new CheckBox
            {
                Name = "sse10k",
                Content = "10,000 psi",
                Tag = "11"
            };
            tviSubseaEquipCap.Items.Add(cbsse10k);

            var cbsse15k = new CheckBox
            {
                Name = "sse15k",
                Content = "15,000 psi",
                Tag = "12"
            };
            tviSubseaEquipCap.Items.Add(cbsse15k);

            tviEquipSubseaEquipment.Items.Add(tviSubseaEquipCap);

            // Personnel Capability
            TreeViewItem tviEquipPersonnel = (TreeViewItem)tvEquipment.FindName("Personnel");
            var tviPersonnelCap = new TreeViewItem
            {
                Header = "Capability",
                Name = "PersonnelCapability",
                Tag = "PersonnelCapability",
            };

            var cbpersInd = new CheckBox
            {
                Name = "persInd",
                Content = "Individual",
                Tag = "8"
            };
            tviPersonnelCap.Items.Add(cbpersInd);

            var cbpersTeam = new CheckBox
            {
                Name = "persTeam",
                Content = "Team",
                Tag = "9"
            };
            tviPersonnelCap.Items.Add(cbpersTeam);

            var cbpersOther = new CheckBox
            {
                Name = "persOther",
                Content = "Other",
                Tag = "10"
            };
            tviPersonnelCap.Items.Add(cbpersOther);

            tviEquipPersonnel.Items.Add(tviPersonnelCap);
        }

        /// <summary>
        /// Builds one results node per equipment type, in name order, and attaches either an empty
        /// DataGrid or a No Data node. The node's Tag ends up as 1 for a grid and -1 otherwise,
        /// which GetEqResults uses to decide whether to requery. The grid's Tag keeps the slot
        /// index, EquipmentTypeID minus one.
        /// </summary>
        private void loadEquipmentResultsGrids()
        {
            using (var conn = new SqlConnection(_cs))
            {
                conn.Open();
                SqlCommand comm = conn.CreateCommand();

                comm.CommandText = "SELECT [let].[EquipmentTypeID],[let].[EquipmentTypeName] FROM [dbo].[lkEquipmentType] AS [let] ORDER BY [let].[EquipmentTypeName]";
                SqlDataReader dr = comm.ExecuteReader();
                while (dr.Read())
                {
                    var tvi = new TreeViewItem();
                    // Slot index into the per-type arrays. An EquipmentTypeID outside 1 to 18
                    // makes the _equipmentTables lookup below throw IndexOutOfRangeException.
                    int dri = dr.GetInt32(0) - 1;
                    string drs = dr.GetString(1);
                    tvi.Header = drs;

                    // Non-alphanumeric characters are removed so the header can serve as an
                    // element Name; for example, 'Subsea Equipment' becomes SubseaEquipment.
                    string drsRegEx = Regex.Replace(drs, "[^A-Za-z0-9]", "");
                    tvi.Name = drsRegEx;
                    tvi.Tag = dri.ToString();
                    tvResults.Items.Add(tvi);
                    // Light gray brush for alternate rows; AlternationCount 2 makes every second
                    // row use it.
                    var bc = new SolidColorBrush { Color = new Color { R = 235, G = 235, B = 235, A = 255 } };

                    if (_equipmentTables[dri].Length > 0)
                    {
                        var newGrid = new DataGrid
                        {
                            Name = "grid" + _equipmentTables[dri],
                            Tag = dri.ToString(),
                            CanUserDeleteRows = false,
                            CanUserAddRows = false,
                            AlternationCount = 2,
                            AlternatingRowBackground = bc,
                            HorizontalGridLinesBrush = Brushes.LightGray,
                            VerticalGridLinesBrush = Brushes.LightGray
                        };
                        // The initial query uses the no-match clause, so it returns no rows.
                        // RequeryDataGrid then leaves ItemsSource null, and the node ends up
                        // collapsed.
                        RequeryDataGrid(dri, " WHERE 1 = 2", newGrid);

                        if (newGrid.Items.Count > 0)
                        {
                            tvi.IsExpanded = true;
                            tvi.Items.Add(newGrid);
                            // The Tag switches from the index string to the integer 1.
                            // GetEqResults reads it through ToString, so either form parses.
                            tvi.Tag = 1;
                        }
                        else
                        {
                            tvi.Items.Add(newGrid);
                            tvi.IsExpanded = false;
                            tvi.Tag = 1;
                        }
                    }
                    else
                    {
                        var testNode = new TreeViewItem { Header = "No Data" };
                        tvi.Items.Add(testNode);
                        tvi.IsExpanded = false;
                        tvi.Tag = -1;
                    }
                }
            }
        }

        /// <summary>
        /// Adds one checkbox per sub type row under the Sub Type child, at position 0, of the type
        /// node whose Tag equals the row's EquipmentTypeID. A row whose type has no node is not
        /// added anywhere. The checkbox Name is 'SubType' plus the alphanumeric part of the sub
        /// type name. Its Tag holds the EquipmentSubTypeID, although filtering later uses the
        /// displayed content.
        /// </summary>
        private void loadEquipmentSubType()
        {
            using (var conn = new SqlConnection(_cs))
            {
                conn.Open();
                SqlCommand comm = conn.CreateCommand();
                comm.CommandText = "SELECT [lest].[EquipmentTypeID],[lest].[EquipmentSubTypeID],[lest].[EquipmentSubTypeName] FROM [dbo].[lkEquipmentSubType] AS [lest] WITH (NOLOCK)";
                SqlDataReader dr = comm.ExecuteReader();
                while (dr.Read())
                {
                    var cb = new CheckBox();
                    string cbTag = dr.GetString(2);
                    string cbRoot = dr.GetInt32(0).ToString();
                    cb.Content = cbTag;
                    string tempIndex = Regex.Replace(cbTag, "[^A-Za-z0-9]", "");
                    cb.Name = "SubType" + tempIndex;
                    cb.Tag = dr.GetInt32(1).ToString();
                    cb.FontWeight = FontWeights.Normal;
                    foreach (TreeViewItem tvRoot in tvEquipment.Items)
                    {
                        if (tvRoot.Tag.ToString() == cbRoot)
                        {
                            cb.Checked += equipmentCheckBox_Checked;
                            cb.Unchecked += equipmentCheckBox_Checked;
                            var EqSubItem = (TreeViewItem)tvRoot.Items[0];
                            EqSubItem.Items.Add(cb);
                            EqSubItem.IsExpanded = false;
                        }
                        // Every root node is collapsed on each row pass, whether it matched or
                        // not.
                        tvRoot.IsExpanded = false;
                    }
                }
            }
        }

        /// <summary>
        /// Same structure as loadEquipmentSubType but for task options, which go under the Task
        /// Option child at position 1 with names prefixed 'Tasking'.
        /// </summary>
        private void loadEquipmentTaskOption()
        {
            using (var conn = new SqlConnection(_cs))
            {
                conn.Open();
                SqlCommand comm = conn.CreateCommand();
                comm.CommandText = "SELECT [let].[EquipmentTypeID],[let].[EquipmentTaskingID],[let].[EquipmentTaskingDesc] FROM [dbo].[lkEquipmentTasking] AS [let] WITH (NOLOCK)";
                SqlDataReader dr = comm.ExecuteReader();
                while (dr.Read())
                {
                    var cb = new CheckBox();
                    string cbTag = dr.GetString(2);
                    string cbRoot = dr.GetInt32(0).ToString();
                    cb.Content = cbTag;
                    string tempIndex = Regex.Replace(cbTag, "[^A-Za-z0-9]", "");
                    cb.Name = "Tasking" + tempIndex;
                    cb.Tag = dr.GetInt32(1).ToString();
                    cb.FontWeight = FontWeights.Normal;
                    foreach (TreeViewItem tvRoot in tvEquipment.Items)
                    {
                        if (tvRoot.Tag.ToString() == cbRoot)
                        {
                            cb.Checked += equipmentCheckBox_Checked;
                            cb.Unchecked += equipmentCheckBox_Checked;
                            var EqSubItem = (TreeViewItem)tvRoot.Items[1];
                            EqSubItem.Items.Add(cb);
                            EqSubItem.IsExpanded = false;
                        }
                        tvRoot.IsExpanded = false;
                    }
                }
            }
        }

        /// <summary>
        /// Creates one type node per EquipmentTypeID, ordered by name, each with Sub Type and Task
        /// Option children in that order; later loaders depend on those positions. The node's Tag
        /// holds the ID as a string, which the sub type and task loaders match against and
        /// GetEquipWhereClause turns into a slot index.
        /// </summary>
        private void loadEquipmentType()
        {
            using (var conn = new SqlConnection(_cs))
            {
                conn.Open();
                SqlCommand comm = conn.CreateCommand();
                comm.CommandText = "SELECT [let].[EquipmentTypeID],[let].[EquipmentTypeName] FROM [dbo].[lkEquipmentType] AS [let] ORDER BY [let].[EquipmentTypeName]";
                SqlDataReader dr = comm.ExecuteReader();
                while (dr.Read())
                {
                    var tvi = new TreeViewItem();
                    string typeName = dr.GetString(1);
                    string name = Regex.Replace(typeName, "[^A-Za-z0-9]", "");
                    tvi.Header = typeName;
                    tvi.Name = name;
                    tvi.Tag = dr.GetInt32(0).ToString();
                    tvi.FontWeight = FontWeights.Normal;
                    var tvSubType = new TreeViewItem
                    {
                        Header = "Sub Type",
                        Name = name + "SubType",
                        Tag = dr.GetInt32(0).ToString()
                    };
                    tvi.Items.Add(tvSubType);

                    var tvTaskOption = new TreeViewItem
                    {
                        Header = "Task Option",
                        Name = name + "TaskOption",
                        Tag = dr.GetInt32(0).ToString()
                    };
                    tvi.Items.Add(tvTaskOption);
                    tvEquipment.Items.Add(tvi);
                    // Registering the stripped name lets loadEquipmentCapability find nodes such
                    // as Aircraft and Boom with FindName. Two type names that strip to the same
                    // text would make RegisterName throw.
                    tvEquipment.RegisterName(name, tvi);
                }
            }
        }

        /// <summary>
        /// Fills tvManufacturer from vwManufacturer. The tag is 'Manufacturer' with a capital M,
        /// which matches in CheckBox_Checked only because that handler lowercases the tag.
        /// </summary>
        private void loadManufacturer()
        {
            using (var conn = new SqlConnection(_cs))
            {
                conn.Open();
                SqlCommand comm = conn.CreateCommand();
                comm.CommandText = "Select DISTINCT Manufacturer FROM vwManufacturer WHERE Manufacturer IS NOT NULL ORDER BY Manufacturer";
                SqlDataReader dr = comm.ExecuteReader();
                while (dr.Read())
                {
                    var cb = new CheckBox();
                    string cbTag = dr.GetString(0);
                    cb.Content = cbTag;
                    cb.IsChecked = false;
                    cb.FontWeight = FontWeights.Normal;
                    cb.Tag = "Manufacturer";
                    tvManufacturer.Items.Add(cb);
                    cb.Checked += CheckBox_Checked;
                    cb.Unchecked += CheckBox_Checked;
                }
                tvManufacturer.IsExpanded = false;
            }
        }

        /// <summary>
        /// Fills tvOwner from the distinct non-null owners in vwEquipment and clears the owner
        /// fragment, so the tree starts with no owner filter.
        /// </summary>
        private void loadOwner()
        {
            using (var conn = new SqlConnection(_cs))
            {
                conn.Open();
                SqlCommand comm = conn.CreateCommand();
                comm.CommandText = "Select DISTINCT Owner FROM vwEquipment where Owner IS NOT NULL ORDER BY Owner";
                SqlDataReader dr = comm.ExecuteReader();
                _ownerList = "";
                while (dr.Read())
                {
                    var cb = new CheckBox();
                    string cbTag = dr.GetString(0);
                    cb.Content = cbTag;
                    cb.IsChecked = false;
                    cb.FontWeight = FontWeights.Normal;
                    cb.Tag = "owner";
                    cb.Checked += CheckBox_Checked;
                    cb.Unchecked += CheckBox_Checked;
                    tvOwner.Items.Add(cb);
                    tvOwner.IsExpanded = false;
                }
            }
        }

        /// <summary>
        /// Manufacturer counterpart of countryCheckBox_Checked, producing Manufacturer IN (...) or
        /// an empty string. GetWhereClause applies it to every equipment type.
        /// </summary>
        private string manufacturerCheckBox_Checked()
        {
            string manufacturerList = "";
            foreach (CheckBox cb in tvManufacturer.Items)
            {
                if (cb.IsChecked == true)
                {
                    if (manufacturerList.Length > 0)
                    {
                        manufacturerList += ", ";
                    }
                    manufacturerList += "'" + Convert.ToString(cb.Content).Replace("'", "''") + "'";
                }
            }
            if (manufacturerList.Length > 0)
            {
                _manufacturerList = "Manufacturer IN (" + manufacturerList + ")";
            }
            else
            {
                _manufacturerList = "";
            }

            return _manufacturerList;
        }

        /// <summary>
        /// Runs the SELECT for one slot and binds the result to the grid. ItemsSource is cleared
        /// first and set again only when rows come back, so an empty result leaves the grid blank
        /// instead of showing the previous rows. SqlDataAdapter.Fill opens the closed connection
        /// itself and closes it again when done. sqlWhere is inserted as text, so it must already
        /// begin with WHERE or be empty.
        /// </summary>
        private void RequeryDataGrid(int EquipNumber, string sqlWhere, DataGrid dgEquipment)
        {
            dgEquipment.ItemsSource = null;
            var mCon = new SqlConnection(_cs);
            SqlCommand aCom = mCon.CreateCommand();
            aCom.CommandText = string.Format(_sqlFormat, _equipmentFields[EquipNumber], _equipmentTables[EquipNumber], sqlWhere);
            var aDs = new SqlDataAdapter(aCom);
            var Airs = new DataTable();
            aDs.Fill(Airs);
            if (Airs.Rows.Count > 0)
            {
                dgEquipment.ItemsSource = Airs.DefaultView;
            }
            // Columns are generated from the DataTable, so the headers follow the column names
            // listed in _equipmentFields.
            dgEquipment.AutoGenerateColumns = true;
        }

        /// <summary>
        /// Only switches the visible panel, showing the results viewer and collapsing the splash
        /// text; it runs no query.
        /// </summary>
        private void SinglePointSearchButton_Click(object sender, RoutedEventArgs e)
        {
            SinglePageResultsScrollViewer.Visibility = Visibility.Visible;
            SplashText.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Order matters. The country, manufacturer and owner loaders are independent, but
        /// loadEquipmentType must come before the sub type, capability and task loaders because
        /// they find and fill its nodes. The results grids are built last.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            loadCountry();
            loadManufacturer();
            loadOwner();
            loadEquipmentType();
            loadEquipmentSubType();
            loadEquipmentCapability();
            loadEquipmentTaskOption();
            loadEquipmentResultsGrids();
        }
    }
}
