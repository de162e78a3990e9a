/*
 * Drives a WPF search window over equipment records loaded from tab-separated files in a data
 * folder. The constructor fills one in-memory collection per equipment type, plus plain lists of
 * countries, manufacturers and owners, and then builds checkbox filter trees and one result group
 * per type. A checkbox change or a free-text edit only sets the _reCalc flag. A 10 ms
 * DispatcherTimer notices the flag, shows the Calc indicator on one tick and runs ReCalculate on
 * the next; ReCalculate rebuilds the result grids, reads the ticked options back out of the trees,
 * and ApplyFilters narrows a fresh copy of each master collection stage by stage before binding it
 * to that type's grid. The export button writes whatever the grids currently hold to a CSV file or
 * an EPPlus workbook, dropping the columns of the unit system the user did not pick.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using Microsoft.Win32;
using OfficeOpenXml;
using OfficeOpenXml.Style;
using WpfElraRiaDemo.DataObjects;
using WpfElraRiaDemo.DataObjects.Collection;
using WpfElraRiaDemo.DataObjects.Primitives;
using WpfElraRiaDemo.DataObjects.Types;
using WpfElraRiaDemo.ExcelObjects;
using WpfElraRiaDemo.Forms;

namespace WpfElraRiaDemo
{
    /// <summary>
    ///     Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindowDbFree
    {
        /// <summary>
        /// Field separator used by LoadDataFromDisk. The equipment files carry a .csv extension,
        /// but each row is split on the tab character, so a comma inside a value stays part of that
        /// value.
        /// </summary>
        private static readonly char _delim = Convert.ToChar("\t");
        /// <summary>
        /// Caption of the button column added to both vessel grids in ApplyFilters. Clicking that
        /// button puts the row's Name, followed by a colon, into the free-text box.
        /// </summary>
        private static readonly string _vesselFilterText = "Filter Vessel Equipment";


        /// <summary>
        /// Master collections, one per equipment type, filled by LoadDataFromDisk in the
        /// constructor before the UI exists. This class only adds to them while loading;
        /// ApplyFilters copies from them into new collections for display and clears only those
        /// copies.
        /// </summary>
        private readonly Aircraft _aircraftCollection = new Aircraft();
        private readonly Boom _boomCollection = new Boom();
        /// <summary>
        /// Country names read from data\Country.csv. InitCountry extends and sorts this list, so it
        /// must be loaded before AfterInitialize runs.
        /// </summary>
        private readonly List<string> _countryCollection;
        private readonly CommunicationEquipment _communicationEquipmentCollection =
            new CommunicationEquipment();
        private readonly Dispersant _dispersantCollection = new Dispersant();
        /// <summary>
        /// Equipment types in the order shared by the result tree, the list from GetEqFilters and
        /// the switch in ApplyFilters. Position i is expected to hold the type whose Id is i + 1,
        /// because several methods index by Id minus one.
        /// </summary>
        private readonly List<EquipmentTypeData> _equipmentTypes = EquipmentTypeData.GetEqTypes();
        private readonly InSituBurn _inSituBurnCollection = new InSituBurn();
        /// <summary>
        /// Manufacturer and owner names from their list files. InitManufacturer and InitOwner sort
        /// them in place before turning each name into a checkbox.
        /// </summary>
        private readonly List<string> _manufacturerCollection;
        private readonly OilyWaterSeparator _oilyWaterSeparatorCollection = new OilyWaterSeparator();
        private readonly List<string> _ownerCollection;
        private readonly Personnel _personnelCollection = new Personnel();
        private readonly Pump _pumpCollection = new Pump();
        private readonly ShorelineCleaner _shorelineCleanerCollection = new ShorelineCleaner();
        private readonly Skimmer _skimmerCollection = new Skimmer();
        private readonly SorbentType _sorbentTypeCollection = new SorbentType();
        private readonly SpecialistVehicle _specialistVehicleCollection = new SpecialistVehicle();
        private readonly SubseaEquipment _subseaEquipmentCollection = new SubseaEquipment();
        private readonly TemporaryStorage _temporaryStorageCollection = new TemporaryStorage();
        private readonly Vessel _vesselCollection = new Vessel();
        private readonly VesselNonSkimming _vesselNonSkimmingCollection = new VesselNonSkimming();
        /// <summary>
        /// Set by every filter change and cleared by dispatcherTimer_Tick just before it calls
        /// ReCalculate. Many changes between two ticks therefore cost a single recalculation.
        /// </summary>
        private bool _reCalc;
        /// <summary>
        /// Record count from the last ApplyFilters run. PartExportButton_Click refuses to export
        /// while it is zero.
        /// </summary>
        private int _totalCount;

        public MainWindowDbFree()
        {
            // Keeps the window hidden while the data files are read. Each file is read whole and
            // synchronously on the UI thread, and File.ReadAllLines or ReadAllText throws if a
            // file is missing from the data folder under the working directory.
            Hide();
            // The lookup lists must exist before InitializeComponent and AfterInitialize, because
            // InitCountry, InitManufacturer and InitOwner build their checkboxes from them.
            _countryCollection = LoadDataFromDiskSimple(@"data\Country.csv");
            _manufacturerCollection = LoadDataFromDiskSimple(@"data\Manufacturer.csv");
            _ownerCollection = LoadDataFromDiskSimple(@"data\Owner.csv");
            // Each call appends every data row of one file to a master collection; the type
            // argument picks both the record class and, inside LoadDataFromDisk, the collection
            // that receives it.
            LoadDataFromDisk(@"data\Aircraft.csv", typeof(AircraftData));
            LoadDataFromDisk(@"data\Boom.csv", typeof(BoomData));
            LoadDataFromDisk(@"data\CommunicationEquipment.csv", typeof(CommunicationEquipmentData));
            LoadDataFromDisk(@"data\Dispersant.csv", typeof(DispersantData));
            LoadDataFromDisk(@"data\InSituBurn.csv", typeof(InSituBurnData));
            LoadDataFromDisk(@"data\OilyWaterSeparator.csv", typeof(OilyWaterSeparatorData));
            LoadDataFromDisk(@"data\Personnel.csv", typeof(PersonnelData));
            LoadDataFromDisk(@"data\Pump.csv", typeof(PumpData));
            LoadDataFromDisk(@"data\ShorelineCleaner.csv", typeof(ShorelineCleanerData));
            LoadDataFromDisk(@"data\Skimmer.csv", typeof(SkimmerData));
            LoadDataFromDisk(@"data\SorbentType.csv", typeof(SorbentTypeData));
            LoadDataFromDisk(@"data\SpecialistVehicle.csv", typeof(SpecialistVehicleData));
            LoadDataFromDisk(@"data\SubseaEquipment.csv", typeof(SubseaEquipmentData));
            LoadDataFromDisk(@"data\TemporaryStorage.csv", typeof(TemporaryStorageData));
            LoadDataFromDisk(@"data\VesselNonSkimmer.csv", typeof(VesselNonSkimmingData));
            LoadDataFromDisk(@"data\Vessel.csv", typeof(VesselData));

            // Creates the named XAML parts such as PartTvResults, FreeText and Calc, which every
            // later step uses.
            InitializeComponent();


            // Builds the filter trees and the result groups and starts the polling timer; it needs
            // the parts created by InitializeComponent, so it cannot move above that call.
            AfterInitialize();

            // set maximized
            WindowStartupLocation = WindowStartupLocation.CenterScreen;
            Application.Current.MainWindow.WindowState = WindowState.Maximized;

            // Gives the filter pane a third of the main window's Width; for example, a Width of
            // 1200 yields a column of 1200 × 0.33 = 396 units.
            PartFilterPane.Width = new GridLength(Application.Current.MainWindow.Width*0.33);

            // The window becomes visible only now, after data, trees and timer are all ready.
            Show();


            // Shown modally after Show, so the constructor does not return until the credits
            // dialog is closed; ImageAwesome_MouseLeftButtonUp_1 opens the same dialog again on
            // demand.
            var credits = new Credits {WindowStartupLocation = WindowStartupLocation.CenterScreen};
            credits.ShowDialog();
        }

        /// <summary>
        /// Fills one branch of the equipment filter tree. Every SubEquipmentData entry whose Id and
        /// SubId both match becomes an unchecked EquipmentCheckBox labelled with its SubName.
        /// InitEquipmentTree calls it with SubId "1", "2" and "3" for the Sub Type, Task Option and
        /// Capability branches, and GetFilterList later reads back the Content of the boxes the
        /// user ticks. The same TreeViewItem is returned, so when nothing matches it stays
        /// childless and the caller keeps it out of the visible tree.
        /// </summary>
        private TreeViewItem AddEqSubToTree(string eqId, string subId, TreeViewItem tvi)
        {
            // The whole sub-type table is fetched on every call and filtered here, so with three
            // calls per equipment type it is read three times per type.
            List<SubEquipmentData> equipmentTypes = SubEquipmentData.GetSubEqTypes();
            foreach (SubEquipmentData t in equipmentTypes.FindAll(e => e.Id == eqId && e.SubId == subId))
            {
                var cb = new EquipmentCheckBox
                {
                    EqId = eqId,
                    SubId = subId,
                    Txt = t.SubName,
                    Content = t.SubName,
                    IsChecked = false
                };
                // Checking and unchecking both only raise the recalculation flag; the timer does
                // the actual filtering.
                cb.Checked += CheckBox_Checked;
                cb.Unchecked += CheckBox_Checked;
                tvi.Items.Add(cb);
            }

            return tvi;
        }


        /// <summary>
        /// Builds all filter trees and the initial result groups, then starts the polling loop.
        /// Setting _reCalc at the end means the first timer ticks show the Calc indicator and fill
        /// the grids with the unfiltered data.
        /// </summary>
        private void AfterInitialize()
        {
            InitCountry();
            InitEquipmentTree();
            InitManufacturer();
            InitOwner();
            InitResponse();

            InitEquipmentResultsGrids();


            // Polls every 10 ms on the UI dispatcher. dispatcherTimer_Tick is the only place that
            // turns a raised _reCalc into a ReCalculate call, and it also clears the wait cursor.
            var timer = new DispatcherTimer();
            timer.Tick += dispatcherTimer_Tick;
            timer.Interval = new TimeSpan(0, 0, 0, 0, 10);
            timer.Start();


            _reCalc = true;

            // Puts the caret in the search box, so typing starts a free-text search at once.
            FreeText.Focus();
        }

        /// <summary>
        /// Tells whether the user ticked any sub-type, tasking or capability option for the
        /// equipment type at position eqID of eqFltrs. It sums the three list counts and treats a
        /// null list as zero; for example, two sub types and one capability give c = 3 and a result
        /// of true. ApplyFilters pairs it with AnyOtherFilterActive to blank a type that has no
        /// equipment options of its own while another type has some.
        /// </summary>
        private bool AnyFilterActive(int eqID, List<EquipmentFilter> eqFltrs)
        {
            bool output = false;

            int c = 0;

            if (eqFltrs[eqID].EquipmentSubType != null)
            {
                c += eqFltrs[eqID].EquipmentSubType.Count;
            }

            if (eqFltrs[eqID].EquipmentTasking != null)
            {
                c += eqFltrs[eqID].EquipmentTasking.Count;
            }

            if (eqFltrs[eqID].EquipmentCapability != null)
            {
                c += eqFltrs[eqID].EquipmentCapability.Count;
            }

            if (c > 0)
            {
                output = true;
            }


            return output;
        }

        /// <summary>
        /// Does the same count over every equipment type except eqId. A type's slot in eqFltrs is
        /// found as its Id minus one, so Ids must run 1, 2, 3 and so on in step with the list from
        /// GetEqFilters; an Id beyond the list's range throws ArgumentOutOfRangeException. Any
        /// option ticked under any other type makes it return true.
        /// </summary>
        private static bool AnyOtherFilterActive(int eqId, List<EquipmentFilter> eqFltrs)
        {
            bool output = false;
            // Reads its own copy of the type list rather than the _equipmentTypes field, which a
            // static method cannot reach.
            List<EquipmentTypeData> typ = EquipmentTypeData.GetEqTypes();

            int c = 0;

            foreach (
                EquipmentTypeData equipmentTypeData in
                    typ.Where(equipmentType => Convert.ToInt32(equipmentType.Id) - 1 != eqId))
            {
                if (eqFltrs[Convert.ToInt32(equipmentTypeData.Id) - 1].EquipmentSubType != null)
                {
                    c += eqFltrs[Convert.ToInt32(equipmentTypeData.Id) - 1].EquipmentSubType.Count;
                }

                if (eqFltrs[Convert.ToInt32(equipmentTypeData.Id) - 1].EquipmentTasking != null)
                {
                    c += eqFltrs[Convert.ToInt32(equipmentTypeData.Id) - 1].EquipmentTasking.Count;
                }

                if (eqFltrs[Convert.ToInt32(equipmentTypeData.Id) - 1].EquipmentCapability != null)
                {
                    c += eqFltrs[Convert.ToInt32(equipmentTypeData.Id) - 1].EquipmentCapability.Count;
                }
            }

            if (c > 0)
            {
                output = true;
            }

            return output;
        }

        /// <summary>
        /// Recomputes every result grid from the master collections. For each equipment type it
        /// copies the master collection and narrows it by country, manufacturer, owner and response
        /// when any of those four lists has entries. It then narrows by that type's own sub-type,
        /// tasking and capability choices, empties the copy when only other types have equipment
        /// options ticked, and narrows by free text last. Each stage reads the previous stage's
        /// output, so the filters combine as AND across categories. The last part binds each result
        /// to its grid, updates the group headers and the total, and hides the Calc indicator.
        /// </summary>
        private void ApplyFilters(List<string> countryFilter, List<string> manufacturerFilter,
            List<string> ownerFilter, List<string> responseFilter, List<EquipmentFilter> eqFltrs)
        {
            int total = 0;

            // Removes from the typed text every character outside letters, digits, å ä ø Å Æ and
            // the symbols / ( ) - . " , and space. A colon is dropped too, so the text "ABC:"
            // written by a vessel button searches for "ABC", while the raw text, colon included,
            // is checked again at the end to auto-expand groups. Text made only of removed
            // characters becomes empty and skips the free-text stage.
            string freeText = Regex.Replace(FreeText.Text, "[^A-Za-z0-9/()\\-åäøÅ.Æ\",\\ ]", "");

            // Combined only to test whether any of the four general filters is set; the searches
            // themselves use the separate lists.
            var filterCollection = new List<string>();
            filterCollection.AddRange(countryFilter);
            filterCollection.AddRange(manufacturerFilter);
            filterCollection.AddRange(ownerFilter);
            filterCollection.AddRange(responseFilter);

            //aircraft

            object tempCollection;

            // Aircraft, position 0 of eqFltrs and of the result tree. The same stage pattern
            // repeats for each type below, each with its own position.
            var newAircraftCollection = new Aircraft();

            // When at least one general filter is set, all four searches run in a fixed chain,
            // even for lists that are empty, and each starts from the previous result; what an
            // empty list matches is decided inside Search. When none is set, the whole master
            // collection is copied instead.
            if (filterCollection.Count > 0)
            {
                // The first search reads the master collection; every later one reads
                // newAircraftCollection, which is then replaced by a fresh Aircraft holding the
                // last result. The cast requires Search to hand back a List<AircraftData>,
                // otherwise it throws InvalidCastException.
                tempCollection = _aircraftCollection.Search(countryFilter, "LocationCountry");
                newAircraftCollection.AddRange((List<AircraftData>) tempCollection);
                tempCollection = newAircraftCollection.Search(manufacturerFilter, "Manufacturer");
                newAircraftCollection = new Aircraft();
                newAircraftCollection.AddRange((List<AircraftData>) tempCollection);
                tempCollection = newAircraftCollection.Search(ownerFilter, "Owner");
                newAircraftCollection = new Aircraft();
                newAircraftCollection.AddRange((List<AircraftData>) tempCollection);
                // The extra true argument is passed only with the ResponseType field, in every
                // block; its effect lies inside Search.
                tempCollection = newAircraftCollection.Search(responseFilter, "ResponseType", true);
                newAircraftCollection = new Aircraft();
                newAircraftCollection.AddRange((List<AircraftData>) tempCollection);
            }
            else
            {
                newAircraftCollection.AddRange(_aircraftCollection);
            }

            // Equipment-specific stages run only for non-empty lists. The ?. operator turns a null
            // list into a skipped stage, because a null count compared with 0 is false.
            if (eqFltrs[0].EquipmentSubType?.Count > 0)
            {
                tempCollection = newAircraftCollection.Search(eqFltrs[0].EquipmentSubType, "EquipmentSubTypeName");
                newAircraftCollection = new Aircraft();
                newAircraftCollection.AddRange((List<AircraftData>) tempCollection);
            }

            if (eqFltrs[0].EquipmentTasking?.Count > 0)
            {
                tempCollection = newAircraftCollection.Search(eqFltrs[0].EquipmentTasking, "EquipmentTaskingDesc");
                newAircraftCollection = new Aircraft();
                newAircraftCollection.AddRange((List<AircraftData>) tempCollection);
            }

            if (eqFltrs[0].EquipmentCapability?.Count > 0)
            {
                // Aircraft capabilities are matched against the AircraftCapability field; other
                // blocks use their own field name, or the Search overload that takes no field.
                tempCollection = newAircraftCollection.Search(eqFltrs[0].EquipmentCapability, "AircraftCapability");
                newAircraftCollection = new Aircraft();
                newAircraftCollection.AddRange((List<AircraftData>) tempCollection);
            }

            // Empties the aircraft result when the user ticked equipment options only under other
            // types. Picking a sub type of another type then shows that type alone instead of
            // adding every aircraft to it. A type with its own options ticked was already narrowed
            // above and is kept.
            if (AnyOtherFilterActive(0, eqFltrs) && AnyFilterActive(0, eqFltrs) == false)
            {
                newAircraftCollection.Clear();
            }

            // Free text is applied last, to whatever survived the other stages, through the
            // single-string overload of Search.
            if (freeText.Length > 0)
            {
                tempCollection = newAircraftCollection.Search(freeText);
                newAircraftCollection = new Aircraft();
                newAircraftCollection.AddRange((List<AircraftData>) tempCollection);
            }

            //boom

            object tempBoomCollection;

            // Boom, position 1 in eqFltrs and case 1 of the binding switch, with the same stage
            // order as aircraft; its capability stage is matched on BoomCapability.
            var newBoomCollection = new Boom();

            if (filterCollection.Count > 0)
            {
                tempBoomCollection = _boomCollection.Search(countryFilter, "LocationCountry");
                newBoomCollection.AddRange((List<BoomData>) tempBoomCollection);
                tempBoomCollection = newBoomCollection.Search(manufacturerFilter, "Manufacturer");
                newBoomCollection = new Boom();
                newBoomCollection.AddRange((List<BoomData>) tempBoomCollection);
                tempBoomCollection = newBoomCollection.Search(ownerFilter, "Owner");
                newBoomCollection = new Boom();
                newBoomCollection.AddRange((List<BoomData>) tempBoomCollection);
                tempBoomCollection = newBoomCollection.Search(responseFilter, "ResponseType", true);
                newBoomCollection = new Boom();
                newBoomCollection.AddRange((List<BoomData>) tempBoomCollection);
            }
            else
            {
                newBoomCollection.AddRange(_boomCollection);
            }

            if (eqFltrs[1].EquipmentSubType?.Count > 0)
            {
                tempBoomCollection = newBoomCollection.Search(eqFltrs[1].EquipmentSubType, "EquipmentSubTypeName");
                newBoomCollection = new Boom();
                newBoomCollection.AddRange((List<BoomData>) tempBoomCollection);
            }

            if (eqFltrs[1].EquipmentTasking?.Count > 0)
            {
                tempBoomCollection = newBoomCollection.Search(eqFltrs[1].EquipmentTasking, "EquipmentTaskingDesc");
                newBoomCollection = new Boom();
                newBoomCollection.AddRange((List<BoomData>) tempBoomCollection);
            }

            if (eqFltrs[1].EquipmentCapability?.Count > 0)
            {
                tempBoomCollection = newBoomCollection.Search(eqFltrs[1].EquipmentCapability, "BoomCapability");
                newBoomCollection = new Boom();
                newBoomCollection.AddRange((List<BoomData>) tempBoomCollection);
            }

            if (AnyOtherFilterActive(1, eqFltrs) && AnyFilterActive(1, eqFltrs) == false)
            {
                newBoomCollection.Clear();
            }

            if (freeText.Length > 0)
            {
                tempBoomCollection = newBoomCollection.Search(freeText);
                newBoomCollection = new Boom();
                newBoomCollection.AddRange((List<BoomData>) tempBoomCollection);
            }

            //COMM
            object tempCommCollection;

            // Communication equipment, position 2. Its capability stage calls the Search overload
            // that takes only the list, as the dispersant, in-situ burn, separator, pump,
            // shoreline, skimmer, sorbent, specialist vehicle and skimming vessel blocks also do.
            var newCommsCollection = new CommunicationEquipment();

            if (filterCollection.Count > 0)
            {
                tempCommCollection = _communicationEquipmentCollection.Search(countryFilter, "LocationCountry");
                newCommsCollection.AddRange((List<CommunicationEquipmentData>) tempCommCollection);
                tempCommCollection = newCommsCollection.Search(manufacturerFilter, "Manufacturer");
                newCommsCollection = new CommunicationEquipment();
                newCommsCollection.AddRange((List<CommunicationEquipmentData>) tempCommCollection);
                tempCommCollection = newCommsCollection.Search(ownerFilter, "Owner");
                newCommsCollection = new CommunicationEquipment();
                newCommsCollection.AddRange((List<CommunicationEquipmentData>) tempCommCollection);
                tempCommCollection = newCommsCollection.Search(responseFilter, "ResponseType", true);
                newCommsCollection = new CommunicationEquipment();
                newCommsCollection.AddRange((List<CommunicationEquipmentData>) tempCommCollection);
            }
            else
            {
                newCommsCollection.AddRange(_communicationEquipmentCollection);
            }

            if (eqFltrs[2].EquipmentSubType?.Count > 0)
            {
                tempCommCollection = newCommsCollection.Search(eqFltrs[2].EquipmentSubType, "EquipmentSubTypeName");
                newCommsCollection = new CommunicationEquipment();
                newCommsCollection.AddRange((List<CommunicationEquipmentData>) tempCommCollection);
            }

            if (eqFltrs[2].EquipmentTasking?.Count > 0)
            {
                tempCommCollection = newCommsCollection.Search(eqFltrs[2].EquipmentTasking, "EquipmentTaskingDesc");
                newCommsCollection = new CommunicationEquipment();
                newCommsCollection.AddRange((List<CommunicationEquipmentData>) tempCommCollection);
            }

            if (eqFltrs[2].EquipmentCapability?.Count > 0)
            {
                tempCommCollection = newCommsCollection.Search(eqFltrs[2].EquipmentCapability);
                newCommsCollection = new CommunicationEquipment();
                newCommsCollection.AddRange((List<CommunicationEquipmentData>) tempCommCollection);
            }

            if (AnyOtherFilterActive(2, eqFltrs) && AnyFilterActive(2, eqFltrs) == false)
            {
                newCommsCollection.Clear();
            }

            if (freeText.Length > 0)
            {
                tempCommCollection = newCommsCollection.Search(freeText);
                newCommsCollection = new CommunicationEquipment();
                newCommsCollection.AddRange((List<CommunicationEquipmentData>) tempCommCollection);
            }

            // dispersants

            object tempDispersantCollection;

            // Dispersants, position 3 of eqFltrs and of the result tree.
            var newDispersantCollection = new Dispersant();

            if (filterCollection.Count > 0)
            {
                tempDispersantCollection = _dispersantCollection.Search(countryFilter, "LocationCountry");
                newDispersantCollection.AddRange((List<DispersantData>) tempDispersantCollection);
                tempDispersantCollection = newDispersantCollection.Search(manufacturerFilter, "Manufacturer");
                newDispersantCollection = new Dispersant();
                newDispersantCollection.AddRange((List<DispersantData>) tempDispersantCollection);
                tempDispersantCollection = newDispersantCollection.Search(ownerFilter, "Owner");
                newDispersantCollection = new Dispersant();
                newDispersantCollection.AddRange((List<DispersantData>) tempDispersantCollection);
                tempDispersantCollection = newDispersantCollection.Search(responseFilter, "ResponseType", true);
                newDispersantCollection = new Dispersant();
                newDispersantCollection.AddRange((List<DispersantData>) tempDispersantCollection);
            }
            else
            {
                newDispersantCollection.AddRange(_dispersantCollection);
            }

            if (eqFltrs[3].EquipmentSubType?.Count > 0)
            {
                tempDispersantCollection = newDispersantCollection.Search(eqFltrs[3].EquipmentSubType,
                    "EquipmentSubTypeName");
                newDispersantCollection = new Dispersant();
                newDispersantCollection.AddRange((List<DispersantData>) tempDispersantCollection);
            }

            if (eqFltrs[3].EquipmentTasking?.Count > 0)
            {
                tempDispersantCollection = newDispersantCollection.Search(eqFltrs[3].EquipmentTasking,
                    "EquipmentTaskingDesc");
                newDispersantCollection = new Dispersant();
                newDispersantCollection.AddRange((List<DispersantData>) tempDispersantCollection);
            }

            if (eqFltrs[3].EquipmentCapability?.Count > 0)
            {
                tempDispersantCollection = newDispersantCollection.Search(eqFltrs[3].EquipmentCapability);
                newDispersantCollection = new Dispersant();
                newDispersantCollection.AddRange((List<DispersantData>) tempDispersantCollection);
            }

            if (AnyOtherFilterActive(3, eqFltrs) && AnyFilterActive(3, eqFltrs) == false)
            {
                newDispersantCollection.Clear();
            }

            if (freeText.Length > 0)
            {
                tempDispersantCollection = newDispersantCollection.Search(freeText);
                newDispersantCollection = new Dispersant();
                newDispersantCollection.AddRange((List<DispersantData>) tempDispersantCollection);
            }

            //ISB
            object tempISBCollection;

            // In-situ burn equipment, position 4.
            var newISBCollection = new InSituBurn();

            if (filterCollection.Count > 0)
            {
                tempISBCollection = _inSituBurnCollection.Search(countryFilter, "LocationCountry");
                newISBCollection.AddRange((List<InSituBurnData>) tempISBCollection);
                tempISBCollection = newISBCollection.Search(manufacturerFilter, "Manufacturer");
                newISBCollection = new InSituBurn();
                newISBCollection.AddRange((List<InSituBurnData>) tempISBCollection);
                tempISBCollection = newISBCollection.Search(ownerFilter, "Owner");
                newISBCollection = new InSituBurn();
                newISBCollection.AddRange((List<InSituBurnData>) tempISBCollection);
                tempISBCollection = newISBCollection.Search(responseFilter, "ResponseType", true);
                newISBCollection = new InSituBurn();
                newISBCollection.AddRange((List<InSituBurnData>) tempISBCollection);
            }
            else
            {
                newISBCollection.AddRange(_inSituBurnCollection);
            }

            if (eqFltrs[4].EquipmentSubType?.Count > 0)
            {
                tempISBCollection = newISBCollection.Search(eqFltrs[4].EquipmentSubType, "EquipmentSubTypeName");
                newISBCollection = new InSituBurn();
                newISBCollection.AddRange((List<InSituBurnData>) tempISBCollection);
            }

            if (eqFltrs[4].EquipmentTasking?.Count > 0)
            {
                tempISBCollection = newISBCollection.Search(eqFltrs[4].EquipmentTasking, "EquipmentTaskingDesc");
                newISBCollection = new InSituBurn();
                newISBCollection.AddRange((List<InSituBurnData>) tempISBCollection);
            }

            if (eqFltrs[4].EquipmentCapability?.Count > 0)
            {
                tempISBCollection = newISBCollection.Search(eqFltrs[4].EquipmentCapability);
                newISBCollection = new InSituBurn();
                newISBCollection.AddRange((List<InSituBurnData>) tempISBCollection);
            }

            if (AnyOtherFilterActive(4, eqFltrs) && AnyFilterActive(4, eqFltrs) == false)
            {
                newISBCollection.Clear();
            }

            if (freeText.Length > 0)
            {
                tempISBCollection = newISBCollection.Search(freeText);
                newISBCollection = new InSituBurn();
                newISBCollection.AddRange((List<InSituBurnData>) tempISBCollection);
            }


            // water seperator

            object tempWSCollection;

            // Oily water separators, position 5.
            var newWSCollection = new OilyWaterSeparator();

            if (filterCollection.Count > 0)
            {
                tempWSCollection = _oilyWaterSeparatorCollection.Search(countryFilter, "LocationCountry");
                newWSCollection.AddRange((List<OilyWaterSeparatorData>) tempWSCollection);
                tempWSCollection = newWSCollection.Search(manufacturerFilter, "Manufacturer");
                newWSCollection = new OilyWaterSeparator();
                newWSCollection.AddRange((List<OilyWaterSeparatorData>) tempWSCollection);
                tempWSCollection = newWSCollection.Search(ownerFilter, "Owner");
                newWSCollection = new OilyWaterSeparator();
                newWSCollection.AddRange((List<OilyWaterSeparatorData>) tempWSCollection);
                tempWSCollection = newWSCollection.Search(responseFilter, "ResponseType", true);
                newWSCollection = new OilyWaterSeparator();
                newWSCollection.AddRange((List<OilyWaterSeparatorData>) tempWSCollection);
            }
            else
            {
                newWSCollection.AddRange(_oilyWaterSeparatorCollection);
            }

            if (eqFltrs[5].EquipmentSubType?.Count > 0)
            {
                tempWSCollection = newWSCollection.Search(eqFltrs[5].EquipmentSubType, "EquipmentSubTypeName");
                newWSCollection = new OilyWaterSeparator();
                newWSCollection.AddRange((List<OilyWaterSeparatorData>) tempWSCollection);
            }

            if (eqFltrs[5].EquipmentTasking?.Count > 0)
            {
                tempWSCollection = newWSCollection.Search(eqFltrs[5].EquipmentTasking, "EquipmentTaskingDesc");
                newWSCollection = new OilyWaterSeparator();
                newWSCollection.AddRange((List<OilyWaterSeparatorData>) tempWSCollection);
            }

            if (eqFltrs[5].EquipmentCapability?.Count > 0)
            {
                tempWSCollection = newWSCollection.Search(eqFltrs[5].EquipmentCapability);
                newWSCollection = new OilyWaterSeparator();
                newWSCollection.AddRange((List<OilyWaterSeparatorData>) tempWSCollection);
            }

            if (AnyOtherFilterActive(5, eqFltrs) && AnyFilterActive(5, eqFltrs) == false)
            {
                newWSCollection.Clear();
            }

            if (freeText.Length > 0)
            {
                tempWSCollection = newWSCollection.Search(freeText);
                newWSCollection = new OilyWaterSeparator();
                newWSCollection.AddRange((List<OilyWaterSeparatorData>) tempWSCollection);
            }

            //personnel

            object tempPersonnelCollection;

            // Personnel, position 6; its capability choices are matched on the PersonnelCapability
            // field.
            var newPersonnelCollection = new Personnel();

            if (filterCollection.Count > 0)
            {
                tempPersonnelCollection = _personnelCollection.Search(countryFilter, "LocationCountry");
                newPersonnelCollection.AddRange((List<PersonnelData>) tempPersonnelCollection);
                tempPersonnelCollection = newPersonnelCollection.Search(manufacturerFilter, "Manufacturer");
                newPersonnelCollection = new Personnel();
                newPersonnelCollection.AddRange((List<PersonnelData>) tempPersonnelCollection);
                tempPersonnelCollection = newPersonnelCollection.Search(ownerFilter, "Owner");
                newPersonnelCollection = new Personnel();
                newPersonnelCollection.AddRange((List<PersonnelData>) tempPersonnelCollection);
                tempPersonnelCollection = newPersonnelCollection.Search(responseFilter, "ResponseType", true);
                newPersonnelCollection = new Personnel();
                newPersonnelCollection.AddRange((List<PersonnelData>) tempPersonnelCollection);
            }
            else
            {
                newPersonnelCollection.AddRange(_personnelCollection);
            }

            if (eqFltrs[6].EquipmentSubType?.Count > 0)
            {
                tempPersonnelCollection = newPersonnelCollection.Search(eqFltrs[6].EquipmentSubType,
                    "EquipmentSubTypeName");
                newPersonnelCollection = new Personnel();
                newPersonnelCollection.AddRange((List<PersonnelData>) tempPersonnelCollection);
            }

            if (eqFltrs[6].EquipmentTasking?.Count > 0)
            {
                tempPersonnelCollection = newPersonnelCollection.Search(eqFltrs[6].EquipmentTasking,
                    "EquipmentTaskingDesc");
                newPersonnelCollection = new Personnel();
                newPersonnelCollection.AddRange((List<PersonnelData>) tempPersonnelCollection);
            }

            if (eqFltrs[6].EquipmentCapability?.Count > 0)
            {
                tempPersonnelCollection = newPersonnelCollection.Search(eqFltrs[6].EquipmentCapability,
                    "PersonnelCapability");
                newPersonnelCollection = new Personnel();
                newPersonnelCollection.AddRange((List<PersonnelData>) tempPersonnelCollection);
            }

            if (AnyOtherFilterActive(6, eqFltrs) && AnyFilterActive(6, eqFltrs) == false)
            {
                newPersonnelCollection.Clear();
            }

            if (freeText.Length > 0)
            {
                tempPersonnelCollection = newPersonnelCollection.Search(freeText);
                newPersonnelCollection = new Personnel();
                newPersonnelCollection.AddRange((List<PersonnelData>) tempPersonnelCollection);
            }

            //pumps

            object tempPumpCollection;

            // Pumps, position 7. No block reads position 8: the next block, shoreline cleaners,
            // uses position 9, and the binding switch has no case 8, so a grid at that position
            // keeps count 0 and is shown as No Data.
            var newPumpCollection = new Pump();

            if (filterCollection.Count > 0)
            {
                tempPumpCollection = _pumpCollection.Search(countryFilter, "LocationCountry");
                newPumpCollection.AddRange((List<PumpData>) tempPumpCollection);
                tempPumpCollection = newPumpCollection.Search(manufacturerFilter, "Manufacturer");
                newPumpCollection = new Pump();
                newPumpCollection.AddRange((List<PumpData>) tempPumpCollection);
                tempPumpCollection = newPumpCollection.Search(ownerFilter, "Owner");
                newPumpCollection = new Pump();
                newPumpCollection.AddRange((List<PumpData>) tempPumpCollection);
                tempPumpCollection = newPumpCollection.Search(responseFilter, "ResponseType", true);
                newPumpCollection = new Pump();
                newPumpCollection.AddRange((List<PumpData>) tempPumpCollection);
            }
            else
            {
                newPumpCollection.AddRange(_pumpCollection);
            }

            if (eqFltrs[7].EquipmentSubType?.Count > 0)
            {
                tempPumpCollection = newPumpCollection.Search(eqFltrs[7].EquipmentSubType, "EquipmentSubTypeName");
                newPumpCollection = new Pump();
                newPumpCollection.AddRange((List<PumpData>) tempPumpCollection);
            }

            if (eqFltrs[7].EquipmentTasking?.Count > 0)
            {
                tempPumpCollection = newPumpCollection.Search(eqFltrs[7].EquipmentTasking, "EquipmentTaskingDesc");
                newPumpCollection = new Pump();
                newPumpCollection.AddRange((List<PumpData>) tempPumpCollection);
            }

            if (eqFltrs[7].EquipmentCapability?.Count > 0)
            {
                tempPumpCollection = newPumpCollection.Search(eqFltrs[7].EquipmentCapability);
                newPumpCollection = new Pump();
                newPumpCollection.AddRange((List<PumpData>) tempPumpCollection);
            }

            if (AnyOtherFilterActive(7, eqFltrs) && AnyFilterActive(7, eqFltrs) == false)
            {
                newPumpCollection.Clear();
            }

            if (freeText.Length > 0)
            {
                tempPumpCollection = newPumpCollection.Search(freeText);
                newPumpCollection = new Pump();
                newPumpCollection.AddRange((List<PumpData>) tempPumpCollection);
            }

            //scu

            object tempSCUCollection;

            // Shoreline cleaners, position 9.
            var newSCUCollection = new ShorelineCleaner();

            if (filterCollection.Count > 0)
            {
                tempSCUCollection = _shorelineCleanerCollection.Search(countryFilter, "LocationCountry");
                newSCUCollection.AddRange((List<ShorelineCleanerData>) tempSCUCollection);
                tempSCUCollection = newSCUCollection.Search(manufacturerFilter, "Manufacturer");
                newSCUCollection = new ShorelineCleaner();
                newSCUCollection.AddRange((List<ShorelineCleanerData>) tempSCUCollection);
                tempSCUCollection = newSCUCollection.Search(ownerFilter, "Owner");
                newSCUCollection = new ShorelineCleaner();
                newSCUCollection.AddRange((List<ShorelineCleanerData>) tempSCUCollection);
                tempSCUCollection = newSCUCollection.Search(responseFilter, "ResponseType", true);
                newSCUCollection = new ShorelineCleaner();
                newSCUCollection.AddRange((List<ShorelineCleanerData>) tempSCUCollection);
            }
            else
            {
                newSCUCollection.AddRange(_shorelineCleanerCollection);
            }

            if (eqFltrs[9].EquipmentSubType?.Count > 0)
            {
                tempSCUCollection = newSCUCollection.Search(eqFltrs[9].EquipmentSubType, "EquipmentSubTypeName");
                newSCUCollection = new ShorelineCleaner();
                newSCUCollection.AddRange((List<ShorelineCleanerData>) tempSCUCollection);
            }

            if (eqFltrs[9].EquipmentTasking?.Count > 0)
            {
                tempSCUCollection = newSCUCollection.Search(eqFltrs[9].EquipmentTasking, "EquipmentTaskingDesc");
                newSCUCollection = new ShorelineCleaner();
                newSCUCollection.AddRange((List<ShorelineCleanerData>) tempSCUCollection);
            }

            if (eqFltrs[9].EquipmentCapability?.Count > 0)
            {
                tempSCUCollection = newSCUCollection.Search(eqFltrs[9].EquipmentCapability);
                newSCUCollection = new ShorelineCleaner();
                newSCUCollection.AddRange((List<ShorelineCleanerData>) tempSCUCollection);
            }

            if (AnyOtherFilterActive(9, eqFltrs) && AnyFilterActive(9, eqFltrs) == false)
            {
                newSCUCollection.Clear();
            }

            if (freeText.Length > 0)
            {
                tempSCUCollection = newSCUCollection.Search(freeText);
                newSCUCollection = new ShorelineCleaner();
                newSCUCollection.AddRange((List<ShorelineCleanerData>) tempSCUCollection);
            }

            //sks

            object tempSKSCollection;

            // Skimmers, position 10.
            var newSKSCollection = new Skimmer();

            if (filterCollection.Count > 0)
            {
                tempSKSCollection = _skimmerCollection.Search(countryFilter, "LocationCountry");
                newSKSCollection.AddRange((List<SkimmerData>) tempSKSCollection);
                tempSKSCollection = newSKSCollection.Search(manufacturerFilter, "Manufacturer");
                newSKSCollection = new Skimmer();
                newSKSCollection.AddRange((List<SkimmerData>) tempSKSCollection);
                tempSKSCollection = newSKSCollection.Search(ownerFilter, "Owner");
                newSKSCollection = new Skimmer();
                newSKSCollection.AddRange((List<SkimmerData>) tempSKSCollection);
                tempSKSCollection = newSKSCollection.Search(responseFilter, "ResponseType", true);
                newSKSCollection = new Skimmer();
                newSKSCollection.AddRange((List<SkimmerData>) tempSKSCollection);
            }
            else
            {
                newSKSCollection.AddRange(_skimmerCollection);
            }

            if (eqFltrs[10].EquipmentSubType?.Count > 0)
            {
                tempSKSCollection = newSKSCollection.Search(eqFltrs[10].EquipmentSubType, "EquipmentSubTypeName");
                newSKSCollection = new Skimmer();
                newSKSCollection.AddRange((List<SkimmerData>) tempSKSCollection);
            }

            if (eqFltrs[10].EquipmentTasking?.Count > 0)
            {
                tempSKSCollection = newSKSCollection.Search(eqFltrs[10].EquipmentTasking, "EquipmentTaskingDesc");
                newSKSCollection = new Skimmer();
                newSKSCollection.AddRange((List<SkimmerData>) tempSKSCollection);
            }

            if (eqFltrs[10].EquipmentCapability?.Count > 0)
            {
                tempSKSCollection = newSKSCollection.Search(eqFltrs[10].EquipmentCapability);
                newSKSCollection = new Skimmer();
                newSKSCollection.AddRange((List<SkimmerData>) tempSKSCollection);
            }

            if (AnyOtherFilterActive(10, eqFltrs) && AnyFilterActive(10, eqFltrs) == false)
            {
                newSKSCollection.Clear();
            }

            if (freeText.Length > 0)
            {
                tempSKSCollection = newSKSCollection.Search(freeText);
                newSKSCollection = new Skimmer();
                newSKSCollection.AddRange((List<SkimmerData>) tempSKSCollection);
            }

            //matl

            object tempMaterialCollection;

            // Sorbent types, position 11; the local variables here use the word Material for this
            // type.
            var newMaterialCollection = new SorbentType();

            if (filterCollection.Count > 0)
            {
                tempMaterialCollection = _sorbentTypeCollection.Search(countryFilter, "LocationCountry");
                newMaterialCollection.AddRange((List<SorbentTypeData>) tempMaterialCollection);
                tempMaterialCollection = newMaterialCollection.Search(manufacturerFilter, "Manufacturer");
                newMaterialCollection = new SorbentType();
                newMaterialCollection.AddRange((List<SorbentTypeData>) tempMaterialCollection);
                tempMaterialCollection = newMaterialCollection.Search(ownerFilter, "Owner");
                newMaterialCollection = new SorbentType();
                newMaterialCollection.AddRange((List<SorbentTypeData>) tempMaterialCollection);
                tempMaterialCollection = newMaterialCollection.Search(responseFilter, "ResponseType", true);
                newMaterialCollection = new SorbentType();
                newMaterialCollection.AddRange((List<SorbentTypeData>) tempMaterialCollection);
            }
            else
            {
                newMaterialCollection.AddRange(_sorbentTypeCollection);
            }

            if (eqFltrs[11].EquipmentSubType?.Count > 0)
            {
                tempMaterialCollection = newMaterialCollection.Search(eqFltrs[11].EquipmentSubType,
                    "EquipmentSubTypeName");
                newMaterialCollection = new SorbentType();
                newMaterialCollection.AddRange((List<SorbentTypeData>) tempMaterialCollection);
            }

            if (eqFltrs[11].EquipmentTasking?.Count > 0)
            {
                tempMaterialCollection = newMaterialCollection.Search(eqFltrs[11].EquipmentTasking,
                    "EquipmentTaskingDesc");
                newMaterialCollection = new SorbentType();
                newMaterialCollection.AddRange((List<SorbentTypeData>) tempMaterialCollection);
            }

            if (eqFltrs[11].EquipmentCapability?.Count > 0)
            {
                tempMaterialCollection = newMaterialCollection.Search(eqFltrs[11].EquipmentCapability);
                newMaterialCollection = new SorbentType();
                newMaterialCollection.AddRange((List<SorbentTypeData>) tempMaterialCollection);
            }

            if (AnyOtherFilterActive(11, eqFltrs) && AnyFilterActive(11, eqFltrs) == false)
            {
                newMaterialCollection.Clear();
            }

            if (freeText.Length > 0)
            {
                tempMaterialCollection = newMaterialCollection.Search(freeText);
                newMaterialCollection = new SorbentType();
                newMaterialCollection.AddRange((List<SorbentTypeData>) tempMaterialCollection);
            }

            //specVeh

            object tempSpecialistCollection;

            // Specialist vehicles, position 12.
            var newSpecialistCollection = new SpecialistVehicle();

            if (filterCollection.Count > 0)
            {
                tempSpecialistCollection = _specialistVehicleCollection.Search(countryFilter, "LocationCountry");
                newSpecialistCollection.AddRange((List<SpecialistVehicleData>) tempSpecialistCollection);
                tempSpecialistCollection = newSpecialistCollection.Search(manufacturerFilter, "Manufacturer");
                newSpecialistCollection = new SpecialistVehicle();
                newSpecialistCollection.AddRange((List<SpecialistVehicleData>) tempSpecialistCollection);
                tempSpecialistCollection = newSpecialistCollection.Search(ownerFilter, "Owner");
                newSpecialistCollection = new SpecialistVehicle();
                newSpecialistCollection.AddRange((List<SpecialistVehicleData>) tempSpecialistCollection);
                tempSpecialistCollection = newSpecialistCollection.Search(responseFilter, "ResponseType", true);
                newSpecialistCollection = new SpecialistVehicle();
                newSpecialistCollection.AddRange((List<SpecialistVehicleData>) tempSpecialistCollection);
            }
            else
            {
                newSpecialistCollection.AddRange(_specialistVehicleCollection);
            }

            if (eqFltrs[12].EquipmentSubType?.Count > 0)
            {
                tempSpecialistCollection = newSpecialistCollection.Search(eqFltrs[12].EquipmentSubType,
                    "EquipmentSubTypeName");
                newSpecialistCollection = new SpecialistVehicle();
                newSpecialistCollection.AddRange((List<SpecialistVehicleData>) tempSpecialistCollection);
            }

            if (eqFltrs[12].EquipmentTasking?.Count > 0)
            {
                tempSpecialistCollection = newSpecialistCollection.Search(eqFltrs[12].EquipmentTasking,
                    "EquipmentTaskingDesc");
                newSpecialistCollection = new SpecialistVehicle();
                newSpecialistCollection.AddRange((List<SpecialistVehicleData>) tempSpecialistCollection);
            }

            if (eqFltrs[12].EquipmentCapability?.Count > 0)
            {
                tempSpecialistCollection = newSpecialistCollection.Search(eqFltrs[12].EquipmentCapability);
                newSpecialistCollection = new SpecialistVehicle();
                newSpecialistCollection.AddRange((List<SpecialistVehicleData>) tempSpecialistCollection);
            }

            if (AnyOtherFilterActive(12, eqFltrs) && AnyFilterActive(12, eqFltrs) == false)
            {
                newSpecialistCollection.Clear();
            }

            if (freeText.Length > 0)
            {
                tempSpecialistCollection = newSpecialistCollection.Search(freeText);
                newSpecialistCollection = new SpecialistVehicle();
                newSpecialistCollection.AddRange((List<SpecialistVehicleData>) tempSpecialistCollection);
            }

            //subsea

            object tempSubseaCollection;

            // Subsea equipment, position 13; its capability stage is matched on
            // SubseaEquipmentCapability.
            var newSubseaCollection = new SubseaEquipment();

            if (filterCollection.Count > 0)
            {
                tempSubseaCollection = _subseaEquipmentCollection.Search(countryFilter, "LocationCountry");
                newSubseaCollection.AddRange((List<SubseaEquipmentData>) tempSubseaCollection);
                tempSubseaCollection = newSubseaCollection.Search(manufacturerFilter, "Manufacturer");
                newSubseaCollection = new SubseaEquipment();
                newSubseaCollection.AddRange((List<SubseaEquipmentData>) tempSubseaCollection);
                tempSubseaCollection = newSubseaCollection.Search(ownerFilter, "Owner");
                newSubseaCollection = new SubseaEquipment();
                newSubseaCollection.AddRange((List<SubseaEquipmentData>) tempSubseaCollection);
                tempSubseaCollection = newSubseaCollection.Search(responseFilter, "ResponseType", true);
                newSubseaCollection = new SubseaEquipment();
                newSubseaCollection.AddRange((List<SubseaEquipmentData>) tempSubseaCollection);
            }
            else
            {
                newSubseaCollection.AddRange(_subseaEquipmentCollection);
            }

            if (eqFltrs[13].EquipmentSubType?.Count > 0)
            {
                tempSubseaCollection = newSubseaCollection.Search(eqFltrs[13].EquipmentSubType, "EquipmentSubTypeName");
                newSubseaCollection = new SubseaEquipment();
                newSubseaCollection.AddRange((List<SubseaEquipmentData>) tempSubseaCollection);
            }

            if (eqFltrs[13].EquipmentTasking?.Count > 0)
            {
                tempSubseaCollection = newSubseaCollection.Search(eqFltrs[13].EquipmentTasking, "EquipmentTaskingDesc");
                newSubseaCollection = new SubseaEquipment();
                newSubseaCollection.AddRange((List<SubseaEquipmentData>) tempSubseaCollection);
            }

            if (eqFltrs[13].EquipmentCapability?.Count > 0)
            {
                tempSubseaCollection = newSubseaCollection.Search(eqFltrs[13].EquipmentCapability,
                    "SubseaEquipmentCapability");
                newSubseaCollection = new SubseaEquipment();
                newSubseaCollection.AddRange((List<SubseaEquipmentData>) tempSubseaCollection);
            }

            if (AnyOtherFilterActive(13, eqFltrs) && AnyFilterActive(13, eqFltrs) == false)
            {
                newSubseaCollection.Clear();
            }

            if (freeText.Length > 0)
            {
                tempSubseaCollection = newSubseaCollection.Search(freeText);
                newSubseaCollection = new SubseaEquipment();
                newSubseaCollection.AddRange((List<SubseaEquipmentData>) tempSubseaCollection);
            }

            //temp storage

            object tempTSCollection;

            // Temporary storage, position 14; its capability search passes an empty field name,
            // whose handling is left to Search.
            var newTSCollection = new TemporaryStorage();

            if (filterCollection.Count > 0)
            {
                tempTSCollection = _temporaryStorageCollection.Search(countryFilter, "LocationCountry");
                newTSCollection.AddRange((List<TemporaryStorageData>) tempTSCollection);
                tempTSCollection = newTSCollection.Search(manufacturerFilter, "Manufacturer");
                newTSCollection = new TemporaryStorage();
                newTSCollection.AddRange((List<TemporaryStorageData>) tempTSCollection);
                tempTSCollection = newTSCollection.Search(ownerFilter, "Owner");
                newTSCollection = new TemporaryStorage();
                newTSCollection.AddRange((List<TemporaryStorageData>) tempTSCollection);
                tempTSCollection = newTSCollection.Search(responseFilter, "ResponseType", true);
                newTSCollection = new TemporaryStorage();
                newTSCollection.AddRange((List<TemporaryStorageData>) tempTSCollection);
            }
            else
            {
                newTSCollection.AddRange(_temporaryStorageCollection);
            }

            if (eqFltrs[14].EquipmentSubType?.Count > 0)
            {
                tempTSCollection = newTSCollection.Search(eqFltrs[14].EquipmentSubType, "EquipmentSubTypeName");
                newTSCollection = new TemporaryStorage();
                newTSCollection.AddRange((List<TemporaryStorageData>) tempTSCollection);
            }

            if (eqFltrs[14].EquipmentTasking?.Count > 0)
            {
                tempTSCollection = newTSCollection.Search(eqFltrs[14].EquipmentTasking, "EquipmentTaskingDesc");
                newTSCollection = new TemporaryStorage();
                newTSCollection.AddRange((List<TemporaryStorageData>) tempTSCollection);
            }

            if (eqFltrs[14].EquipmentCapability?.Count > 0)
            {
                tempTSCollection = newTSCollection.Search(eqFltrs[14].EquipmentCapability, "");
                newTSCollection = new TemporaryStorage();
                newTSCollection.AddRange((List<TemporaryStorageData>) tempTSCollection);
            }

            if (AnyOtherFilterActive(14, eqFltrs) && AnyFilterActive(14, eqFltrs) == false)
            {
                newTSCollection.Clear();
            }

            if (freeText.Length > 0)
            {
                tempTSCollection = newTSCollection.Search(freeText);
                newTSCollection = new TemporaryStorage();
                newTSCollection.AddRange((List<TemporaryStorageData>) tempTSCollection);
            }

            //vesselNonSkimming

            object tempVesselNonSkimmingCollection;

            // Non-skimming vessels, position 15; its capability stage uses the VesselCapability
            // field.
            var newVesselNonSkimmingCollection = new VesselNonSkimming();

            if (filterCollection.Count > 0)
            {
                tempVesselNonSkimmingCollection = _vesselNonSkimmingCollection.Search(countryFilter, "LocationCountry");
                newVesselNonSkimmingCollection.AddRange((List<VesselNonSkimmingData>) tempVesselNonSkimmingCollection);
                tempVesselNonSkimmingCollection = newVesselNonSkimmingCollection.Search(manufacturerFilter,
                    "Manufacturer");
                newVesselNonSkimmingCollection = new VesselNonSkimming();
                newVesselNonSkimmingCollection.AddRange((List<VesselNonSkimmingData>) tempVesselNonSkimmingCollection);
                tempVesselNonSkimmingCollection = newVesselNonSkimmingCollection.Search(ownerFilter, "Owner");
                newVesselNonSkimmingCollection = new VesselNonSkimming();
                newVesselNonSkimmingCollection.AddRange((List<VesselNonSkimmingData>) tempVesselNonSkimmingCollection);
                tempVesselNonSkimmingCollection = newVesselNonSkimmingCollection.Search(responseFilter, "ResponseType",
                    true);
                newVesselNonSkimmingCollection = new VesselNonSkimming();
                newVesselNonSkimmingCollection.AddRange((List<VesselNonSkimmingData>) tempVesselNonSkimmingCollection);
            }
            else
            {
                newVesselNonSkimmingCollection.AddRange(_vesselNonSkimmingCollection);
            }

            if (eqFltrs[15].EquipmentSubType?.Count > 0)
            {
                tempVesselNonSkimmingCollection = newVesselNonSkimmingCollection.Search(eqFltrs[15].EquipmentSubType,
                    "EquipmentSubTypeName");
                newVesselNonSkimmingCollection = new VesselNonSkimming();
                newVesselNonSkimmingCollection.AddRange((List<VesselNonSkimmingData>) tempVesselNonSkimmingCollection);
            }

            if (eqFltrs[15].EquipmentTasking?.Count > 0)
            {
                tempVesselNonSkimmingCollection = newVesselNonSkimmingCollection.Search(eqFltrs[15].EquipmentTasking,
                    "EquipmentTaskingDesc");
                newVesselNonSkimmingCollection = new VesselNonSkimming();
                newVesselNonSkimmingCollection.AddRange((List<VesselNonSkimmingData>) tempVesselNonSkimmingCollection);
            }

            if (eqFltrs[15].EquipmentCapability?.Count > 0)
            {
                tempVesselNonSkimmingCollection = newVesselNonSkimmingCollection.Search(eqFltrs[15].EquipmentCapability,
                    "VesselCapability");
                newVesselNonSkimmingCollection = new VesselNonSkimming();
                newVesselNonSkimmingCollection.AddRange((List<VesselNonSkimmingData>) tempVesselNonSkimmingCollection);
            }

            if (AnyOtherFilterActive(15, eqFltrs) && AnyFilterActive(15, eqFltrs) == false)
            {
                newVesselNonSkimmingCollection.Clear();
            }

            if (freeText.Length > 0)
            {
                tempVesselNonSkimmingCollection = newVesselNonSkimmingCollection.Search(freeText);
                newVesselNonSkimmingCollection = new VesselNonSkimming();
                newVesselNonSkimmingCollection.AddRange((List<VesselNonSkimmingData>) tempVesselNonSkimmingCollection);
            }

            //vessels (skimming)

            object tempVesselCollection;

            // Skimming vessels, position 16, the last type handled.
            var newVesselCollection = new Vessel();

            if (filterCollection.Count > 0)
            {
                tempVesselCollection = _vesselCollection.Search(countryFilter, "LocationCountry");
                newVesselCollection.AddRange((List<VesselData>) tempVesselCollection);
                tempVesselCollection = newVesselCollection.Search(manufacturerFilter, "Manufacturer");
                newVesselCollection = new Vessel();
                newVesselCollection.AddRange((List<VesselData>) tempVesselCollection);
                tempVesselCollection = newVesselCollection.Search(ownerFilter, "Owner");
                newVesselCollection = new Vessel();
                newVesselCollection.AddRange((List<VesselData>) tempVesselCollection);
                tempVesselCollection = newVesselCollection.Search(responseFilter, "ResponseType", true);
                newVesselCollection = new Vessel();
                newVesselCollection.AddRange((List<VesselData>) tempVesselCollection);
            }
            else
            {
                newVesselCollection.AddRange(_vesselCollection);
            }

            if (eqFltrs[16].EquipmentSubType?.Count > 0)
            {
                tempVesselCollection = newVesselCollection.Search(eqFltrs[16].EquipmentSubType,
                    "EquipmentSubTypeName");
                newVesselCollection = new Vessel();
                newVesselCollection.AddRange((List<VesselData>) tempVesselCollection);
            }

            if (eqFltrs[16].EquipmentTasking?.Count > 0)
            {
                tempVesselCollection = newVesselCollection.Search(eqFltrs[16].EquipmentTasking, "EquipmentTaskingDesc");
                newVesselCollection = new Vessel();
                newVesselCollection.AddRange((List<VesselData>) tempVesselCollection);
            }

            if (eqFltrs[16].EquipmentCapability?.Count > 0)
            {
                tempVesselCollection = newVesselCollection.Search(eqFltrs[16].EquipmentCapability);
                newVesselCollection = new Vessel();
                newVesselCollection.AddRange((List<VesselData>) tempVesselCollection);
            }

            if (AnyOtherFilterActive(16, eqFltrs) && AnyFilterActive(16, eqFltrs) == false)
            {
                newVesselCollection.Clear();
            }

            if (freeText.Length > 0)
            {
                tempVesselCollection = newVesselCollection.Search(freeText);
                newVesselCollection = new Vessel();
                newVesselCollection.AddRange((List<VesselData>) tempVesselCollection);
            }

            // Binds each filtered collection to its grid. Position i of PartTvResults matches
            // position i of _equipmentTypes because InitEquipmentResultsGrids adds the groups in
            // that order. Each grid is looked up by "grid" plus the type name stripped to letters
            // and digits, the name it was registered under.
            for (int i = 0; i < _equipmentTypes.Count; i++)
            {
                int count = 0;

                // The cast relies on every item of PartTvResults being an ArcticTreeViewItem,
                // which is what InitEquipmentResultsGrids creates.
                var resultGroup = (ArcticTreeViewItem) PartTvResults.Items[i];
                string equipTypeFilter = Regex.Replace(_equipmentTypes[i].EquipmentName, "[^A-Za-z0-9]", "");
                var grid = PartTvResults.FindName(string.Format("grid{0}", equipTypeFilter)) as DataGrid;


                // Groups start collapsed on every run; only the colon check after the loop may
                // expand them.
                resultGroup.IsExpanded = false;

                // A type without data has no grid, so only its header is set, with a count of 0,
                // and it adds nothing to the total.
                if (grid == null)
                {
                    resultGroup.Header = string.Format("{0} ({1})", _equipmentTypes[i].EquipmentName, count);
                }
                else
                {
                    // The case labels mirror the eqFltrs positions used above, so adding a type
                    // means adding a filter block above and a case here with the same number.
                    switch (i)
                    {
                        case 0:
                            grid.ItemsSource = newAircraftCollection;
                            count = newAircraftCollection.Count;
                            break;
                        case 1:
                            grid.ItemsSource = newBoomCollection;
                            count = newBoomCollection.Count;
                            break;
                        case 2:
                            grid.ItemsSource = newCommsCollection;
                            count = newCommsCollection.Count;
                            break;
                        case 3:
                            grid.ItemsSource = newDispersantCollection;
                            count = newDispersantCollection.Count;
                            break;
                        case 4:
                            grid.ItemsSource = newISBCollection;
                            count = newISBCollection.Count;
                            break;
                        case 5:
                            grid.ItemsSource = newWSCollection;
                            count = newWSCollection.Count;
                            break;
                        case 6:
                            grid.ItemsSource = newPersonnelCollection;
                            count = newPersonnelCollection.Count;
                            break;
                        case 7:
                            grid.ItemsSource = newPumpCollection;
                            count = newPumpCollection.Count;
                            break;
                        case 9:
                            grid.ItemsSource = newSCUCollection;
                            count = newSCUCollection.Count;
                            break;
                        case 10:
                            grid.ItemsSource = newSKSCollection;
                            count = newSKSCollection.Count;
                            break;
                        case 11:
                            grid.ItemsSource = newMaterialCollection;
                            count = newMaterialCollection.Count;
                            break;
                        case 12:
                            grid.ItemsSource = newSpecialistCollection;
                            count = newSpecialistCollection.Count;
                            break;
                        case 13:
                            grid.ItemsSource = newSubseaCollection;
                            count = newSubseaCollection.Count;
                            break;
                        case 14:
                            grid.ItemsSource = newTSCollection;
                            count = newTSCollection.Count;
                            break;
                        case 15:
                            grid.ItemsSource = newVesselNonSkimmingCollection;

                            var template15 = new FrameworkElementFactory(typeof (Button));

                            template15.SetValue(StyleProperty, (Style) FindResource("FilterButton"));
                            template15.SetValue(ContentControl.ContentProperty, _vesselFilterText);
                            template15.SetBinding(TagProperty, new Binding("Name"));

                            template15.AddHandler(ButtonBase.ClickEvent,
                                new RoutedEventHandler(
                                    (o, e) =>
                                    {
                                        var lbt = (Button) o;
                                        FreeText.Text = string.Format("{0}:", lbt.Tag as string);
                                    }));

                            // The column has a cell template only and no header text.
                            grid.Columns.Add(new DataGridTemplateColumn {CellTemplate = new DataTemplate {VisualTree = template15}});

                            count = newVesselNonSkimmingCollection.Count;
                            break;
                        case 16:
                            grid.ItemsSource = newVesselCollection;

                            // The same button column for the skimming vessel grid. Both columns
                            // use the FilterButton style resource, and FindResource throws if no
                            // resource has that key.
                            var template16 = new FrameworkElementFactory(typeof (Button));

                            template16.SetValue(StyleProperty, (Style) FindResource("FilterButton"));
                            template16.SetValue(ContentControl.ContentProperty, _vesselFilterText);
                            template16.SetBinding(TagProperty, new Binding("Name"));

                            template16.AddHandler(ButtonBase.ClickEvent,
                                new RoutedEventHandler(
                                    (o, e) =>
                                    {
                                        var lbt = (Button) o;
                                        FreeText.Text = string.Format("{0}:", lbt.Tag as string);
                                    }));

                            grid.Columns.Add(new DataGridTemplateColumn {CellTemplate = new DataTemplate {VisualTree = template16}});

                            count = newVesselCollection.Count;
                            break;
                    }


                    // The header shows the name and row count; for example, a type named X with 12
                    // rows shows "X (12)". Only types that have a grid add to the total.
                    resultGroup.Header = string.Format("{0} ({1})", _equipmentTypes[i].EquipmentName, count);
                    total += count;

                    // An empty result swaps the grid for a single No Data item with Tag -1, the
                    // same form InitEquipmentResultsGrids gives types without data. The export
                    // code and the expand check then skip the group, because its first item is a
                    // TreeViewItem.
                    if (count == 0)
                    {
                        grid = null;
                        resultGroup.Items.Clear();
                        var t = new TreeViewItem {Header = "No Data"};
                        resultGroup.Items.Add(t);
                        resultGroup.IsExpanded = false;
                        resultGroup.Tag = -1;
                    }
                }
            }

            // Hides the busy indicator that dispatcherTimer_Tick made visible one tick before it
            // called ReCalculate.
            Calc.Visibility = Visibility.Collapsed;
            _totalCount = total;
            DisplayCount.Text = string.Format("({0}) records found", _totalCount);
            // When the raw free text contains a colon and has more than one character, as after a
            // vessel button click, every group whose first item is a grid with rows is expanded.
            // Every grid still in the tree has an ItemsSource, because empty grids were replaced
            // above.
            if (FreeText.Text.Contains(":") && FreeText.Text.Length > 1)
            {
                foreach (ArcticTreeViewItem item in PartTvResults.Items)
                {
                    if (item.Items[0].GetType() != typeof (TreeViewItem) && ((DataGrid) item.Items[0]).ItemsSource.Cast<object>().Any())
                    {
                        item.IsExpanded = true;
                    }
                }
            }
        }

        /// <summary>
        /// Turns a property name into a readable header: a space goes before every capital letter
        /// and digit, the result is trimmed, and spaced-out acronyms are joined back together. For
        /// example, "LocationCountry" becomes "Location Country", "EquipmentTaskingDesc" becomes
        /// "Equipment Tasking Description", and "WebsiteURL" goes through "Website U R L" to
        /// "Website URL". It is used for grid headers, workbook headers and sheet names.
        /// </summary>
        private static string AutoFormatColumnText(string header)
        {
            // Digits are split one by one, so "Tank24" becomes "Tank 2 4".
            header = Regex.Replace(header, "([A-Z0-9])", " $1", RegexOptions.Compiled).Trim();
            // Each replacement matches only the spaced form produced by the Regex step, so they
            // must run after it.
            header = header.Replace("U R L", "URL")
                .Replace("H R", "Hr")
                .Replace("V I N", "VIN")
                .Replace("O S R O", "OSRO")
                .Replace("E Mail", "E-Mail")
                .Replace(" Desc", " Description").Replace("I C A O", "ICAO");

            return header;
        }

        /// <summary>
        /// Shared by every filter checkbox for both Checked and Unchecked; it only raises the flag
        /// that the timer polls.
        /// </summary>
        private void CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            _reCalc = true;
        }

        /// <summary>
        /// Unregisters every grid name before the result tree is emptied, so
        /// InitEquipmentResultsGrids can register new grids under the same names; RegisterName
        /// throws ArgumentException for a name already in the scope. ReCalculate calls it before
        /// InitEquipmentResultsGrids, and that order must be kept.
        /// </summary>
        private void ClearOldGrids()
        {
            foreach (EquipmentTypeData t in _equipmentTypes)
            {
                string gridName = "grid" + Regex.Replace(t.EquipmentName, "[^A-Za-z0-9]", "");
                if (PartTvResults.FindName(gridName) != null)
                {
                    PartTvResults.UnregisterName(gridName);
                }
            }

            PartTvResults.Items.Clear();
        }

        /// <summary>
        /// Called by WriteXlsxData when the user chose imperial units. For the sheet whose group
        /// name matches, it removes that type's listed columns and leaves the rest; types not named
        /// here keep every column. The indexes are 1-based and listed from highest to lowest, so
        /// each deletion leaves the positions of the deletions still to come unchanged; listing
        /// them in another order would remove different columns.
        /// </summary>
        private ExcelWorksheet ConvertToImperial(ExcelWorksheet ws, string name)
        {
            // The name tested is the result group's Name, which is the equipment name stripped to
            // letters and digits.
            if (name == "Aircraft")
            {
                ws.DeleteColumn(9);
            }
            if (name == "Boom")
            {
                ws.DeleteColumn(15);
                ws.DeleteColumn(10);
                ws.DeleteColumn(5);
            }
            if (name == "OilyWaterSeparator")
            {
                ws.DeleteColumn(8);
                ws.DeleteColumn(7);
            }
            if (name == "Pump")
            {
                ws.DeleteColumn(11);
                ws.DeleteColumn(5);
            }
            if (name == "Skimmer")
            {
                ws.DeleteColumn(9);
                ws.DeleteColumn(5);
            }
            if (name == "SorbentType")
            {
                ws.DeleteColumn(11);
            }
            if (name == "TemporaryStorage")
            {
                ws.DeleteColumn(5);
            }
            if (name == "VesselSkimming")
            {
                ws.DeleteColumn(18);
                ws.DeleteColumn(16);
                ws.DeleteColumn(12);
                ws.DeleteColumn(10);
                ws.DeleteColumn(8);
            }
            if (name == "VesselNonSkimming")
            {
                ws.DeleteColumn(12);
                ws.DeleteColumn(10);
                ws.DeleteColumn(8);
                ws.DeleteColumn(6);
            }
            return ws;
        }

        /// <summary>
        /// Mirror of ConvertToImperial for a metric export. For the same types it removes a
        /// different set of columns, again from the highest index down. The indexes must match the
        /// property order of each record class, because that order fixes the column layout that
        /// WriteXlsxData writes.
        /// </summary>
        private ExcelWorksheet ConvertToMetric(ExcelWorksheet ws, string name)
        {
            if (name == "Aircraft")
            {
                ws.DeleteColumn(10);
            }
            if (name == "Boom")
            {
                ws.DeleteColumn(14);
                ws.DeleteColumn(11);
                ws.DeleteColumn(6);
            }
            if (name == "OilyWaterSeparator")
            {
                ws.DeleteColumn(9);
                ws.DeleteColumn(6);
            }
            if (name == "Pump")
            {
                ws.DeleteColumn(12);
                ws.DeleteColumn(4);
            }
            if (name == "Skimmer")
            {
                ws.DeleteColumn(10);
                ws.DeleteColumn(4);
            }
            if (name == "SorbentType")
            {
                ws.DeleteColumn(10);
            }
            if (name == "TemporaryStorage")
            {
                ws.DeleteColumn(4);
            }
            if (name == "VesselSkimming")
            {
                ws.DeleteColumn(19);
                ws.DeleteColumn(17);
                ws.DeleteColumn(13);
                ws.DeleteColumn(11);
                ws.DeleteColumn(9);
            }
            if (name == "VesselNonSkimming")
            {
                ws.DeleteColumn(13);
                ws.DeleteColumn(11);
                ws.DeleteColumn(9);
                ws.DeleteColumn(7);
            }
            return ws;
        }

        private void dataGrid_AutoGeneratingColumn(object sender, DataGridAutoGeneratingColumnEventArgs e)
        {
            e.Column.Header = AutoFormatColumnText(e.Column.Header.ToString());
        }

        /// <summary>
        /// Opens a clicked hyperlink in a grid by passing its absolute URI to Process.Start. The
        /// Hyperlink is taken from OriginalSource, not from sender.
        /// </summary>
        private void DataGrid_Hyperlink_Click(object sender, RoutedEventArgs e)
        {
            System.Diagnostics.Process.Start(((Hyperlink) e.OriginalSource).NavigateUri.AbsoluteUri);
        }

        /// <summary>
        /// Runs every 10 ms and drives recalculation. It first clears a wait cursor set by
        /// TviEqResults_Expanding; a DispatcherTimer tick runs at Background priority, below the
        /// layout work of the expansion. When _reCalc is set, two ticks are needed. The first makes
        /// Calc visible and returns with the flag still set, so the indicator can be drawn; the
        /// second clears the flag and runs ReCalculate, whose ApplyFilters hides Calc again.
        /// </summary>
        private void dispatcherTimer_Tick(object sender, EventArgs e)
        {
            if (Mouse.OverrideCursor == Cursors.Wait)
            {
                Mouse.OverrideCursor = null;
            }

            if (!_reCalc)
            {
                return;
            }

            if (Calc.Visibility == Visibility.Collapsed)
            {
                Calc.Visibility = Visibility.Visible;

                return;
            }

            // Clearing the flag here is what ends the cycle; if it stayed set, ReCalculate would
            // run again every two ticks.
            _reCalc = false;

            ReCalculate();
        }

        /// <summary>
        /// Decides whether one field goes into the CSV export for the chosen unit system. For a
        /// known record class name, it returns the value in double quotes followed by a comma when
        /// fieldName is in that class's metric or imperial list from
        /// EquipmentCsvSystemOfUnitFields, and an empty string otherwise. An unlisted class name
        /// keeps every field. WriteCsvData calls it with the property name as the value for the
        /// header, and with the data for each row, so both use the same test and the columns line
        /// up.
        /// </summary>
        private string FilterTypeForSelectedSystemOfUnits(string equipTypeName, string fieldName, string fieldValue,
            bool isMetric)
        {
            string output = string.Empty;
            // A new field-list object is built on every call, which is once per field of every
            // exported record.
            var unitFields = new EquipmentCsvSystemOfUnitFields();

            switch (equipTypeName)
            {
                case "AircraftData":
                    // The empty statement after the inner else makes that else belong to the inner
                    // if, so the outer else pairs with if (isMetric). Without it, the imperial
                    // test would run only for metric exports whose field is missing from the
                    // metric list. Example: with isMetric false and fieldName found in
                    // AircraftImperial, the result is the value in quotes followed by a comma.
                    if (isMetric)
                        if (unitFields.AircraftMetric.Exists(i => i == fieldName))
                            output = string.Format("\"{0}\",", fieldValue);
                        else;
                    else if (unitFields.AircraftImperial.Exists(i => i == fieldName))
                        output = string.Format("\"{0}\",", fieldValue);
                    break;
                // Each case below has the same shape; only the pair of metric and imperial lists
                // changes.
                case "BoomData":
                    if (isMetric)
                        if (unitFields.BoomMetric.Exists(i => i == fieldName))
                            output = string.Format("\"{0}\",", fieldValue);
                        else;
                    else if (unitFields.BoomImperial.Exists(i => i == fieldName))
                        output = string.Format("\"{0}\",", fieldValue);
                    break;
                case "CommunicationEquipmentData":
                    if (isMetric)
                        if (unitFields.CommunicationEquipmentMetric.Exists(i => i == fieldName))
                            output = string.Format("\"{0}\",", fieldValue);
                        else;
                    else if (unitFields.CommunicationEquipmentImperial.Exists(i => i == fieldName))
                        output = string.Format("\"{0}\",", fieldValue);
                    break;
                case "DispersantData":
                    if (isMetric)
                        if (unitFields.DispersantMetric.Exists(i => i == fieldName))
                            output = string.Format("\"{0}\",", fieldValue);
                        else;
                    else if (unitFields.DispersantImperial.Exists(i => i == fieldName))
                        output = string.Format("\"{0}\",", fieldValue);
                    break;
                case "InSituBurnData":
                    if (isMetric)
                        if (unitFields.InSituBurnMetric.Exists(i => i == fieldName))
                            output = string.Format("\"{0}\",", fieldValue);
                        else;
                    else if (unitFields.InSituBurnImperial.Exists(i => i == fieldName))
                        output = string.Format("\"{0}\",", fieldValue);
                    break;
                case "OilyWaterSeparatorData":
                    if (isMetric)
                        if (unitFields.OilyWaterSeparatorMetric.Exists(i => i == fieldName))
                            output = string.Format("\"{0}\",", fieldValue);
                        else;
                    else if (unitFields.OilyWaterSeparatorImperial.Exists(i => i == fieldName))
                        output = string.Format("\"{0}\",", fieldValue);
                    break;
                case "PersonnelData":
                    if (isMetric)
                        if (unitFields.PersonnelMetric.Exists(i => i == fieldName))
                            output = string.Format("\"{0}\",", fieldValue);
                        else;
                    else if (unitFields.PersonnelImperial.Exists(i => i == fieldName))
                        output = string.Format("\"{0}\",", fieldValue);
                    break;
                case "PumpData":
                    if (isMetric)
                        if (unitFields.PumpMetric.Exists(i => i == fieldName))
                            output = string.Format("\"{0}\",", fieldValue);
                        else;
                    else if (unitFields.PumpImperial.Exists(i => i == fieldName))
                        output = string.Format("\"{0}\",", fieldValue);
                    break;
                case "ShorelineCleanerData":
                    if (isMetric)
                        if (unitFields.ShorelineCleanerMetric.Exists(i => i == fieldName))
                            output = string.Format("\"{0}\",", fieldValue);
                        else;
                    else if (unitFields.ShorelineCleanerImperial.Exists(i => i == fieldName))
                        output = string.Format("\"{0}\",", fieldValue);
                    break;
                case "SkimmerData":
                    if (isMetric)
                        if (unitFields.SkimmerMetric.Exists(i => i == fieldName))
                            output = string.Format("\"{0}\",", fieldValue);
                        else;
                    else if (unitFields.SkimmerImperial.Exists(i => i == fieldName))
                        output = string.Format("\"{0}\",", fieldValue);
                    break;
                case "SorbentTypeData":
                    if (isMetric)
                        if (unitFields.SorbentTypeMetric.Exists(i => i == fieldName))
                            output = string.Format("\"{0}\",", fieldValue);
                        else;
                    else if (unitFields.SorbentTypeImperial.Exists(i => i == fieldName))
                        output = string.Format("\"{0}\",", fieldValue);
                    break;
                case "SpecialistVehicleData":
                    if (isMetric)
                        if (unitFields.SpecialistVehicleMetric.Exists(i => i == fieldName))
                            output = string.Format("\"{0}\",", fieldValue);
                        else;
                    else if (unitFields.SpecialistVehicleImperial.Exists(i => i == fieldName))
                        output = string.Format("\"{0}\",", fieldValue);
                    break;
                case "SubseaEquipmentData":
                    if (isMetric)
                        if (unitFields.SubseaEquipmentMetric.Exists(i => i == fieldName))
                            output = string.Format("\"{0}\",", fieldValue);
                        else;
                    else if (unitFields.SubseaEquipmentImperial.Exists(i => i == fieldName))
                        output = string.Format("\"{0}\",", fieldValue);
                    break;
                case "TemporaryStorageData":
                    if (isMetric)
                        if (unitFields.TemporaryStorageMetric.Exists(i => i == fieldName))
                            output = string.Format("\"{0}\",", fieldValue);
                        else;
                    else if (unitFields.TemporaryStorageImperial.Exists(i => i == fieldName))
                        output = string.Format("\"{0}\",", fieldValue);
                    break;
                case "VesselData":
                    if (isMetric)
                        if (unitFields.VesselMetric.Exists(i => i == fieldName))
                            output = string.Format("\"{0}\",", fieldValue);
                        else;
                    else if (unitFields.VesselImperial.Exists(i => i == fieldName))
                        output = string.Format("\"{0}\",", fieldValue);
                    break;
                case "VesselNonSkimmingData":
                    if (isMetric)
                        if (unitFields.VesselNonSkimmingMetric.Exists(i => i == fieldName))
                            output = string.Format("\"{0}\",", fieldValue);
                        else;
                    else if (unitFields.VesselNonSkimmingImperial.Exists(i => i == fieldName))
                        output = string.Format("\"{0}\",", fieldValue);
                    break;
                // Record classes without a case here export every field, whatever the unit choice.
                default:
                    output = string.Format("\"{0}\",", fieldValue);
                    break;
            }

            return output;
        }

        /// <summary>
        /// Each keystroke only raises the flag, so typing several characters between two timer
        /// ticks costs one pass.
        /// </summary>
        private void FreeText_TextChanged(object sender, TextChangedEventArgs e)
        {
            _reCalc = true;
        }

        /// <summary>
        /// Returns the Content text of each checked country box, in the sorted order the boxes were
        /// added. Cast&lt;CheckBox&gt; throws InvalidCastException if the tree holds anything that
        /// is not a CheckBox.
        /// </summary>
        private List<string> GetCountryFilter()
        {
            return
                PartTvCountry.Items.Cast<CheckBox>()
                    .Where(cbx => cbx.IsChecked == true)
                    .Select(cbx => cbx.Content.ToString())
                    .ToList();
        }

        /// <summary>
        /// Reads the equipment tree into one EquipmentFilter per type, in GetEqTypes order, so
        /// index k describes the k-th type. The three option branches are found by the names
        /// InitEquipmentTree registered: the stripped type name plus SubType, TaskOption or
        /// Capability. All three are registered even when a branch has no options, so after
        /// InitEquipmentTree every list is non-null, though possibly empty; GetFilterByString
        /// relies on that.
        /// </summary>
        private List<EquipmentFilter> GetEqFilters()
        {
            var output = new List<EquipmentFilter>();

            foreach (EquipmentTypeData t in EquipmentTypeData.GetEqTypes())
            {
                // EquipmentId keeps the numeric Id, but callers index the returned list by
                // position.
                var ef = new EquipmentFilter {EquipmentId = Convert.ToInt32(t.Id)};
                string gridName = Regex.Replace(t.EquipmentName, "[^A-Za-z0-9]", "");

                var opt = PartTvEquipment.FindName(gridName + "SubType") as TreeViewItem;
                if (opt != null)
                {
                    ef.EquipmentSubType = GetFilterList(opt);
                }

                var tsk = PartTvEquipment.FindName(gridName + "TaskOption") as TreeViewItem;
                if (tsk != null)
                {
                    ef.EquipmentTasking = GetFilterList(tsk);
                }

                var tvCap = PartTvEquipment.FindName(gridName + "Capability") as TreeViewItem;
                if (tvCap != null)
                {
                    ef.EquipmentCapability = GetFilterList(tvCap);
                }

                output.Add(ef);
            }


            return output;
        }

        /// <summary>
        /// Builds the one-line filter summary written into row 3 of each workbook sheet. It lists
        /// the free text, the countries, the equipment options of the sheet's own type only, then
        /// manufacturers, owners and responses. Each group is written as a label, a dash and
        /// comma-joined values ending in "; ". For example, free text abc with two countries A and
        /// B ticked gives "Filter Criteria: Free text filter: 'abc'; Country - A, B; ".
        /// </summary>
        private string GetFilterByString(ArcticTreeViewItem currentEquipType)
        {
            string output = "Filter Criteria: ";

            // Uses the raw text, not the cleaned search string, so characters stripped for
            // searching still appear in the summary.
            if (FreeText.Text.Trim().Length > 0)
            {
                output += string.Format("Free text filter: '{0}'; ", FreeText.Text);
            }

            List<string> countryFilter = GetCountryFilter();
            if (countryFilter.Count() > 0)
            {
                string countryOptions = string.Empty;
                foreach (string country in countryFilter)
                {
                    if (countryOptions.Length > 0)
                    {
                        countryOptions += ", " + country;
                    }
                    else
                    {
                        countryOptions = "Country - " + country;
                    }
                }
                output += string.Format("{0}; ", countryOptions);
            }

            // The group's position in PartTvResults picks both its EquipmentFilter and its type
            // name, which works because results, filters and types share one order. IndexOf
            // returns -1 for an item not in the tree, and the indexers below then throw.
            int selectedEqType = PartTvResults.Items.IndexOf(currentEquipType);

            List<EquipmentFilter> eqFltr = GetEqFilters();
            List<EquipmentTypeData> eqt = EquipmentTypeData.GetEqTypes();
            EquipmentFilter f = eqFltr[selectedEqType];

            string vfSub = string.Empty;
            string vfTas = string.Empty;
            string vfCpp = string.Empty;

            // The first option starts the text with the type name and label, and later options are
            // appended after ", "; sub types p and q, for example, give "<type> Sub Type - p, q;
            // ".
            if (f.EquipmentSubType.Count > 0)
            {
                foreach (string opt in f.EquipmentSubType)
                {
                    if (vfSub.Length > 0)
                    {
                        vfSub += ", " + opt;
                    }
                    else
                    {
                        vfSub = eqt[selectedEqType].EquipmentName + " Sub Type - " + opt;
                    }
                }

                output += string.Format("{0}; ", vfSub);
            }

            if (f.EquipmentTasking.Count > 0)
            {
                foreach (string opt in f.EquipmentTasking)
                {
                    if (vfTas.Length > 0)
                    {
                        vfTas += ", " + opt;
                    }
                    else
                    {
                        vfTas = eqt[selectedEqType].EquipmentName + " Tasking - " + opt;
                    }
                }

                output += string.Format("{0}; ", vfTas);
            }

            if (f.EquipmentCapability.Count > 0)
            {
                foreach (string opt in f.EquipmentCapability)
                {
                    if (vfCpp.Length > 0)
                    {
                        vfCpp += ", " + opt;
                    }
                    else
                    {
                        vfCpp = eqt[selectedEqType].EquipmentName + " Capability - " + opt;
                    }
                }
                output += string.Format("{0}; ", vfCpp);
            }

            List<string> manufFilter = GetManufacturerFilter();
            if (manufFilter.Count() > 0)
            {
                string manufOptions = string.Empty;
                foreach (string manuf in manufFilter)
                {
                    if (manufOptions.Length > 0)
                    {
                        manufOptions += ", " + manuf;
                    }
                    else
                    {
                        manufOptions = "Manufacturer - " + manuf;
                    }
                }
                output += string.Format("{0}; ", manufOptions);
            }

            List<string> ownerFilter = GetOwnerFilter();
            if (ownerFilter.Count() > 0)
            {
                string ownerOptions = string.Empty;
                foreach (string owner in ownerFilter)
                {
                    if (ownerOptions.Length > 0)
                    {
                        ownerOptions += ", " + owner;
                    }
                    else
                    {
                        ownerOptions = "Owner - " + owner;
                    }
                }
                output += string.Format("{0}; ", ownerOptions);
            }

            List<string> respFilter = GetResponseFilter();
            if (respFilter.Count() > 0)
            {
                string respOptions = string.Empty;
                foreach (string resp in respFilter)
                {
                    if (respOptions.Length > 0)
                    {
                        respOptions += ", " + resp;
                    }
                    else
                    {
                        respOptions = "Response - " + resp;
                    }
                }
                output += string.Format("{0}; ", respOptions);
            }

            return output;
        }

        /// <summary>
        /// Collects the Content of every checked EquipmentCheckBox under a tree node and descends
        /// into nested TreeViewItems that have children. Other items, plain CheckBoxes included,
        /// are ignored. Results keep tree order, so a branch with options p, q and r, where q and r
        /// are ticked, yields [q, r].
        /// </summary>
        private static List<string> GetFilterList(ItemsControl tv)
        {
            var outputList = new List<string>();

            foreach (object ext in tv.Items)
            {
                if (ext is EquipmentCheckBox)
                {
                    var tvChkBx = (EquipmentCheckBox) ext;

                    if (tvChkBx.IsChecked == true)
                    {
                        outputList.Add(tvChkBx.Content.ToString());
                    }
                }
                else
                {
                    var tvi = ext as TreeViewItem;

                    if (tvi?.HasItems == true)
                    {
                        List<string> innerCollection = GetFilterList(tvi);
                        if (innerCollection.Count > 0)
                        {
                            outputList.AddRange(innerCollection);
                        }
                    }
                }
            }

            return outputList;
        }

        /// <summary>
        /// Same pattern as GetCountryFilter, over the manufacturer checkboxes.
        /// </summary>
        private List<string> GetManufacturerFilter()
        {
            return
                PartTvManufacturer.Items.Cast<CheckBox>()
                    .Where(cbx => cbx.IsChecked == true)
                    .Select(cbx => cbx.Content.ToString())
                    .ToList();
        }

        /// <summary>
        /// The owner boxes' checked Content feeds the Owner search stage in ApplyFilters.
        /// </summary>
        private List<string> GetOwnerFilter()
        {
            return
                PartTvOwner.Items.Cast<CheckBox>()
                    .Where(cbx => cbx.IsChecked == true)
                    .Select(cbx => cbx.Content.ToString())
                    .ToList();
        }

        /// <summary>
        /// Response options come from the four fixed boxes built in InitResponse and are matched
        /// against the ResponseType field.
        /// </summary>
        private List<string> GetResponseFilter()
        {
            return
                PartTvResponse.Items.Cast<CheckBox>()
                    .Where(cbx => cbx.IsChecked == true)
                    .Select(cbx => cbx.Content.ToString())
                    .ToList();
        }


        /// <summary>
        /// Hover highlight for the icon buttons: entering paints the icon a light blue, and
        /// ImageAwesome_MouseLeave restores dark gray.
        /// </summary>
        private void ImageAwesome_MouseEnter(object sender, MouseEventArgs e)
        {
            var ia = (FontAwesome.WPF.ImageAwesome) sender;

            ia.Foreground = new SolidColorBrush(Color.FromRgb(165, 210, 237));
        }

        private void ImageAwesome_MouseLeave(object sender, MouseEventArgs e)
        {
            var ia = (FontAwesome.WPF.ImageAwesome) sender;

            ia.Foreground = new SolidColorBrush(Colors.DarkGray);
        }

        /// <summary>
        /// Opens the user manual embedded in the assembly. The PDF resource is copied to a temp
        /// file whose name carries the current UTC tick count in hexadecimal, so repeated clicks
        /// write distinct files, and the file is then handed to Process.Start. Any exception while
        /// copying, including a missing resource that leaves the stream null, shows a message and
        /// returns before anything is launched.
        /// </summary>
        private void ImageAwesome_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Path.GetTempPath returns a path ending in a separator, so the file name is appended
            // directly.
            string manualPath = string.Format("{0}temp.{1}.arcticUserManual.pdf", Path.GetTempPath(),
                DateTime.UtcNow.Ticks.ToString("X"));
            try
            {
                Stream resDoc =
                    Assembly.GetExecutingAssembly().GetManifestResourceStream(
                        "WpfElraRiaDemo.Resources.arcticUserManual.pdf");
                // ReSharper disable once AssignNullToNotNullAttribute
                var fileStream = File.Create(manualPath);
                // Rewinds the resource stream before copying, so the whole PDF is written.
                resDoc.Seek(0, SeekOrigin.Begin);
                resDoc.CopyTo(fileStream);
                fileStream.Close();
            }
            catch
            {
                MessageBox.Show(
                    "An exception happened while trying to show the user manual.  Please clear your temporary files and try again.");
                return;
            }

            System.Diagnostics.Process.Start(manualPath);
        }

        private void ImageAwesome_MouseLeftButtonUp_1(object sender, MouseButtonEventArgs e)
        {
            var credits = new Credits {WindowStartupLocation = WindowStartupLocation.CenterScreen};
            credits.ShowDialog();
        }


        /// <summary>
        /// Rebuilds the country checkboxes from _countryCollection after appending Canada and
        /// Russia and sorting, so those two names sit in alphabetical place among the loaded ones.
        /// Each box is tagged "country" and wired to CheckBox_Checked for both states. It adds to
        /// the field list, so it belongs in the one-time setup in AfterInitialize.
        /// </summary>
        private void InitCountry()
        {
            PartTvCountry.Items.Clear();

            _countryCollection.Add("Canada");
            _countryCollection.Add("Russia");
            _countryCollection.Sort();

            foreach (string x in _countryCollection)
            {
                var country = new EquipmentCheckBox
                {
                    Content = x,
                    IsChecked = false,
                    FontWeight = FontWeights.Normal,
                    Tag = "country"
                };
                country.Checked += CheckBox_Checked;
                country.Unchecked += CheckBox_Checked;
                PartTvCountry.Items.Add(country);
                PartTvCountry.IsExpanded = true;
            }
        }

        private void InitEquipmentResultsGrids()
        {
            foreach (EquipmentTypeData tvEqType in _equipmentTypes)
            {
                var tvi = new ArcticTreeViewItem();
                // z is the type's Id minus one and is used as an index into _equipmentTypes; it
                // equals the loop position only when Ids run from 1 in list order.
                int z = Convert.ToInt16(tvEqType.Id) - 1;
                string gridName = Regex.Replace(_equipmentTypes[z].EquipmentName, "[^A-Za-z0-9]", "");
                string name = tvEqType.EquipmentName;
                string itemName = Regex.Replace(name, "[^A-Za-z0-9]", "");

                tvi.Header = name;
                tvi.Name = itemName;
                // This string Tag is replaced below by 1 for a group with a grid, or by -1 for a
                // No Data group.
                tvi.Tag = z.ToString();
                // Expanding a group sets the wait cursor through TviEqResults_Expanding, and
                // dispatcherTimer_Tick clears it on a later tick.
                tvi.Expanding += TviEqResults_Expanding;
                PartTvResults.Items.Add(tvi);

                // Alternate rows use an opaque light gray of 235, 235, 235.
                var altRowBk = new SolidColorBrush(new Color {A = 255, R = 235, G = 235, B = 235});

                if (_equipmentTypes[z].DataExists)
                {
                    var dg = new DataGrid
                    {
                        Name = "grid" + gridName,
                        Tag = z.ToString(),
                        CanUserDeleteRows = false,
                        CanUserAddRows = false,
                        IsReadOnly = true,
                        AlternationCount = 2,
                        AlternatingRowBackground = altRowBk,
                        HorizontalGridLinesBrush = Brushes.LightGray,
                        VerticalGridLinesBrush = Brushes.LightGray
                    };

                    // Makes the column headers bold through a style built in code, since these
                    // grids are created at run time.
                    var s = new Setter(TextBlock.FontWeightProperty, FontWeights.Bold);
                    var tempStyle = new Style(typeof (DataGridColumnHeader));
                    tempStyle.Setters.Add(s);

                    dg.ColumnHeaderStyle = tempStyle;


                    // Columns come from the record class's public properties, and each header
                    // passes through dataGrid_AutoGeneratingColumn.
                    dg.AutoGenerateColumns = true;
                    dg.AutoGeneratingColumn += dataGrid_AutoGeneratingColumn;

                    if (dg.Items.Count > 0)
                    {
                        tvi.IsExpanded = true;
                        tvi.Items.Add(dg);
                        tvi.Tag = 1;
                    }
                    else
                    {
                        tvi.Items.Add(dg);
                        // Registers the grid under "grid" plus the type name, so FindName in
                        // ApplyFilters finds it and ClearOldGrids can unregister it before the
                        // next rebuild.
                        PartTvEquipment.RegisterName(dg.Name, dg);
                        tvi.IsExpanded = false;
                        tvi.Tag = 1;
                    }
                }
                else
                {
                    var t = new TreeViewItem {Header = "No Data"};
                    tvi.Items.Add(t);
                    tvi.IsExpanded = false;
                    tvi.Tag = -1;
                }
            }
        }

        /// <summary>
        /// Builds the equipment filter tree: one node per type, each with up to three branches (Sub
        /// Type, Task Option and Capability) filled by AddEqSubToTree. Every branch and type node
        /// is registered by name even when it is empty, which GetEqFilters relies on. RegisterName
        /// throws for a name already in use, so this must not run a second time without
        /// unregistering first.
        /// </summary>
        private void InitEquipmentTree()
        {
            PartTvEquipment.Items.Clear();

            List<EquipmentTypeData> eqTyp = EquipmentTypeData.GetEqTypes();

            foreach (EquipmentTypeData tvEqType in eqTyp)
            {
                var tvi = new TreeViewItem();
                string name = Regex.Replace(tvEqType.EquipmentName, "[^A-Za-z0-9]", "");

                tvi.Header = tvEqType.EquipmentName;
                tvi.Name = name;
                tvi.Tag = tvEqType.Id;
                tvi.FontWeight = FontWeights.Normal;
                // Expanding a type node opens all of its branches at once through TviEq_Expanded.
                tvi.Expanded += TviEq_Expanded;

                var opt = new TreeViewItem
                {
                    Header = "Sub Type",
                    Name = name + "SubType",
                    Tag = tvEqType.Id
                };
                opt = AddEqSubToTree(tvEqType.Id, "1", opt);
                PartTvEquipment.RegisterName(opt.Name, opt);
                // A branch without options stays registered but is left out of the visible tree.
                if (opt.Items.Count > 0)
                {
                    tvi.Items.Add(opt);
                }

                var tsk = new TreeViewItem
                {
                    Header = "Task Option",
                    Name = name + "TaskOption",
                    Tag = tvEqType.Id
                };
                tsk = AddEqSubToTree(tvEqType.Id, "2", tsk);
                PartTvEquipment.RegisterName(tsk.Name, tsk);
                if (tsk.Items.Count > 0)
                {
                    tvi.Items.Add(tsk);
                }

                var tvCap = new TreeViewItem
                {
                    Header = "Capability",
                    Name = name + "Capability",
                    Tag = tvEqType.Id
                };
                tvCap = AddEqSubToTree(tvEqType.Id, "3", tvCap);
                PartTvEquipment.RegisterName(tvCap.Name, tvCap);
                if (tvCap.Items.Count > 0)
                {
                    tvi.Items.Add(tvCap);
                }

                PartTvEquipment.Items.Add(tvi);
                PartTvEquipment.RegisterName(name, tvi);
            }
        }

        /// <summary>
        /// Sorts the manufacturer names in place and adds a plain CheckBox for each, tagged
        /// "Manufacturer" and wired to CheckBox_Checked; the group starts collapsed.
        /// </summary>
        private void InitManufacturer()
        {
            PartTvManufacturer.Items.Clear();
            _manufacturerCollection.Sort();
            foreach (string x in _manufacturerCollection)
            {
                var manufacturer = new CheckBox
                {
                    Content = x,
                    IsChecked = false,
                    FontWeight = FontWeights.Normal,
                    Tag = "Manufacturer"
                };
                PartTvManufacturer.Items.Add(manufacturer);
                manufacturer.Checked += CheckBox_Checked;
                manufacturer.Unchecked += CheckBox_Checked;
            }

            PartTvManufacturer.IsExpanded = false;
        }

        /// <summary>
        /// Owner boxes are built the same way as the manufacturer ones, tagged "owner", with the
        /// group left collapsed.
        /// </summary>
        private void InitOwner()
        {
            PartTvOwner.Items.Clear();

            _ownerCollection.Sort();

            foreach (string x in _ownerCollection)
            {
                var owner = new CheckBox
                {
                    Content = x,
                    IsChecked = false,
                    FontWeight = FontWeights.Normal,
                    Tag = "owner"
                };
                owner.Checked += CheckBox_Checked;
                owner.Unchecked += CheckBox_Checked;
                PartTvOwner.Items.Add(owner);
                PartTvOwner.IsExpanded = false;
            }
        }

        /// <summary>
        /// Adds the four fixed response options. Their Content strings are passed unchanged to the
        /// ResponseType search in ApplyFilters, so renaming a box changes what it matches.
        /// </summary>
        private void InitResponse()
        {
            PartTvResponse.Items.Clear();

            var con = new CheckBox
            {
                Content = "Dispersant",
                IsChecked = false,
                FontWeight = FontWeights.Normal,
                Tag = "response"
            };
            con.Checked += CheckBox_Checked;
            con.Unchecked += CheckBox_Checked;
            PartTvResponse.Items.Add(con);
            var isb = new CheckBox
            {
                Content = "InSituBurn",
                IsChecked = false,
                FontWeight = FontWeights.Normal,
                Tag = "response"
            };
            isb.Checked += CheckBox_Checked;
            isb.Unchecked += CheckBox_Checked;
            PartTvResponse.Items.Add(isb);
            var mr = new CheckBox
            {
                Content = "MechanicalRecovery",
                IsChecked = false,
                FontWeight = FontWeights.Normal,
                Tag = "response"
            };
            mr.Checked += CheckBox_Checked;
            mr.Unchecked += CheckBox_Checked;
            PartTvResponse.Items.Add(mr);
            var un = new CheckBox
            {
                Content = "Unknown",
                IsChecked = false,
                FontWeight = FontWeights.Normal,
                Tag = "response"
            };
            un.Checked += CheckBox_Checked;
            un.Unchecked += CheckBox_Checked;
            PartTvResponse.Items.Add(un);
        }

        /// <summary>
        /// Fills one master collection from a tab-separated file whose first line is a header. Each
        /// later line becomes a new instance of fillObject, and its fields are assigned to the
        /// class's public properties in the order GetProperties returns them, so the file's columns
        /// must follow that order. A Uri property is set only for a value that is non-empty and is
        /// not "null" in any letter case. An object-typed property uses up a column without being
        /// set. Every other property receives the raw string, so it must be string-typed or
        /// SetValue throws.
        /// </summary>
        private void LoadDataFromDisk(string filename, Type fillObject)


        {
            string[] lines = File.ReadAllLines(filename);
            int cnt = 0;

            foreach (string line in lines)
            {
                if (cnt > 0)
                {
                    // A line with fewer fields than the class has properties makes splitData[i]
                    // throw IndexOutOfRangeException; extra fields are ignored.
                    string[] splitData = line.Split(_delim);
                    object temp = Activator.CreateInstance(fillObject);

                    int i = 0;

                    foreach (PropertyInfo info in temp.GetType().GetProperties())
                    {
                        if (info.PropertyType == typeof (Uri))
                        {
                            if (splitData[i] != string.Empty && splitData[i].ToLower() != "null")
                            {
                                // new Uri throws UriFormatException for a value that is not an
                                // absolute URI.
                                info.SetValue(temp, new Uri(splitData[i]));
                            }
                        }
                        else if (info.PropertyType == typeof (object))
                        {
                            //skip data type
                        }
                        else
                        {
                            info.SetValue(temp, splitData[i]);
                        }
                        // i advances for every property, skipped ones included, which keeps
                        // columns and properties in step.
                        i++;
                    }

                    // The type test picks the target collection; a record type missing from this
                    // list is parsed and then dropped.
                    if (fillObject == typeof (AircraftData))
                    {
                        _aircraftCollection.Add((AircraftData) temp);
                    }
                    if (fillObject == typeof (BoomData))
                    {
                        _boomCollection.Add((BoomData) temp);
                    }
                    if (fillObject == typeof (CommunicationEquipmentData))
                    {
                        _communicationEquipmentCollection.Add((CommunicationEquipmentData) temp);
                    }
                    if (fillObject == typeof (DispersantData))
                    {
                        _dispersantCollection.Add((DispersantData) temp);
                    }
                    if (fillObject == typeof (InSituBurnData))
                    {
                        _inSituBurnCollection.Add((InSituBurnData) temp);
                    }
                    if (fillObject == typeof (OilyWaterSeparatorData))
                    {
                        _oilyWaterSeparatorCollection.Add((OilyWaterSeparatorData) temp);
                    }
                    if (fillObject == typeof (PersonnelData))
                    {
                        _personnelCollection.Add((PersonnelData) temp);
                    }
                    if (fillObject == typeof (PumpData))
                    {
                        _pumpCollection.Add((PumpData) temp);
                    }
                    if (fillObject == typeof (ShorelineCleanerData))
                    {
                        _shorelineCleanerCollection.Add((ShorelineCleanerData) temp);
                    }
                    if (fillObject == typeof (SkimmerData))
                    {
                        _skimmerCollection.Add((SkimmerData) temp);
                    }
                    if (fillObject == typeof (SorbentTypeData))
                    {
                        _sorbentTypeCollection.Add((SorbentTypeData) temp);
                    }
                    if (fillObject == typeof (SpecialistVehicleData))
                    {
                        _specialistVehicleCollection.Add((SpecialistVehicleData) temp);
                    }
                    if (fillObject == typeof (SubseaEquipmentData))
                    {
                        _subseaEquipmentCollection.Add((SubseaEquipmentData) temp);
                    }
                    if (fillObject == typeof (TemporaryStorageData))
                    {
                        _temporaryStorageCollection.Add((TemporaryStorageData) temp);
                    }
                    if (fillObject == typeof (VesselData))
                    {
                        _vesselCollection.Add((VesselData) temp);
                    }
                    if (fillObject == typeof (VesselNonSkimmingData))
                    {
                        _vesselNonSkimmingCollection.Add((VesselNonSkimmingData) temp);
                    }
                }
                cnt++;
            }
        }

        /// <summary>
        /// Reads a one-column list file: carriage returns are removed, the text is split on line
        /// feeds, the header line is dropped, and one trailing blank entry is removed. For
        /// "Name\nA\nB\n" the split gives [Name, A, B, ""] and the result is [A, B]. A file with no
        /// line break at all, whether empty or holding only a header, leaves the list empty, and
        /// the check on output[Count - 1] then throws ArgumentOutOfRangeException.
        /// </summary>
        private static List<string> LoadDataFromDiskSimple(string filename)
        {
            List<string> output =
                File.ReadAllText(filename)
                    .Replace("\r", "")
                    .Split(Convert.ToChar("\n"))
                    .ToList();

            output.RemoveAt(0);

            // Only one trailing blank entry is removed; blank lines inside the file remain as
            // empty names.
            if (output[output.Count - 1].Trim() == string.Empty)
            {
                output.RemoveAt(output.Count - 1);
            }

            return output;
        }

        /// <summary>
        /// Resets every filter. Clearing FreeText and unchecking each box also raise _reCalc
        /// through their handlers, and the explicit assignment covers the case where nothing
        /// actually changed, so no event fired.
        /// </summary>
        private void PartClearButton_Click(object sender, RoutedEventArgs e)
        {
            FreeText.Text = string.Empty;
            SetFilterList(PartTvFilters, false);
            _reCalc = true;
        }

        /// <summary>
        /// Exports the current grid contents. It refuses when the last recalculation found nothing,
        /// asks for a unit system and then for a target file, and picks the writer from the file
        /// extension; cancelling either dialog returns without writing. The Exporting overlay is
        /// shown before the save dialog, and the finally block hides it on every exit from the try,
        /// including the early returns and any exception from the writers.
        /// </summary>
        private void PartExportButton_Click(object sender, RoutedEventArgs e)
        {
            bool isMetric = false;
            if (_totalCount == 0)
            {
                MessageBox.Show("Nothing to Export.", "(0) Records Found");
                return;
            }

            try
            {
                var unitOfMeasureDlg = new MeasurementDialog {WindowStartupLocation = WindowStartupLocation.CenterScreen};
                unitOfMeasureDlg.ShowDialog();
                // DialogResult is a nullable bool, so only an explicit true continues; metric is
                // chosen only when PartMetric is ticked, and imperial otherwise.
                if (unitOfMeasureDlg.DialogResult != null && unitOfMeasureDlg.DialogResult.Value)
                {
                    if (unitOfMeasureDlg.PartMetric.IsChecked == true)
                    {
                        isMetric = true;
                    }
                }
                else
                {
                    return;
                }

                var dlg = new SaveFileDialog {Filter = "Excel Spreadsheet Report (*.xlsx)|*.xlsx|Comma Delimited File (*.csv)|*.csv"};

                Exporting.Visibility = Visibility.Visible;

                bool? result = dlg.ShowDialog();
                if (result != true)
                {
                    return;
                }

                // The extension test ignores case, so "Report.XLSX" goes to WriteXlsxData.
                if (dlg.FileName.ToLower().EndsWith(".xlsx"))
                {
                    WriteXlsxData(dlg.FileName, isMetric);
                }
                else if (dlg.FileName.ToLower().EndsWith(".csv"))
                {
                    WriteCsvData(dlg.FileName, isMetric);
                }
                else
                {
                    MessageBox.Show("Not a valid filename.");
                }
            }
            finally
            {
                Exporting.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Scrolls the results pane itself by the wheel delta and marks the event handled, so the
        /// nested grids do not consume it. One standard notch up, Delta 120, lowers the offset by
        /// 120.
        /// </summary>
        private void PartTvResults_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            var scv = (ScrollViewer) sender;
            scv.ScrollToVerticalOffset(scv.VerticalOffset - e.Delta);
            e.Handled = true;
        }


        /// <summary>
        /// Runs one full filter pass. The result tree is torn down and rebuilt empty, the current
        /// checkbox states are read into plain lists, and ApplyFilters fills the new grids. Only
        /// dispatcherTimer_Tick calls it.
        /// </summary>
        private void ReCalculate()
        {
            // The old grids must be unregistered before InitEquipmentResultsGrids registers new
            // grids under the same names.
            ClearOldGrids();
            InitEquipmentResultsGrids();

            // start filtering
            List<string> countryFilter = GetCountryFilter();
            List<string> manufacturerFilter = GetManufacturerFilter();
            List<string> ownerFilter = GetOwnerFilter();
            List<string> responseFilter = GetResponseFilter();
            List<EquipmentFilter> eqFltrs = GetEqFilters();

            ApplyFilters(countryFilter, manufacturerFilter, ownerFilter, responseFilter, eqFltrs);
        }

        /// <summary>
        /// Returns a new list with each string reduced to letters, digits and spaces; for example,
        /// "Oil-Pump (A)" becomes "OilPump A".
        /// </summary>
        private static List<string> RegexList(IEnumerable<string> strings)
        {
            return strings.Select(str => Regex.Replace(str, "[^A-Za-z0-9\\ ]", "")).ToList();
        }

        /// <summary>
        /// Sets IsChecked on every checkbox under an items control, recursing into TreeViewItems
        /// that have children. Both checkbox branches make the same assignment, and items of any
        /// other kind are left unchanged.
        /// </summary>
        private static void SetFilterList(ItemsControl tv, bool value)
        {
            foreach (object o in tv.Items)
            {
                if (o is EquipmentCheckBox)
                {
                    ((EquipmentCheckBox) o).IsChecked = value;
                }
                else if (o is CheckBox)
                {
                    ((CheckBox) o).IsChecked = value;
                }
                else
                {
                    var tvi = o as TreeViewItem;

                    if (tvi?.HasItems == true)
                    {
                        SetFilterList(tvi, value);
                    }
                }
            }
        }

        /// <summary>
        /// Expands the whole subtree, so the Sub Type, Task Option and Capability branches open
        /// together with their type node.
        /// </summary>
        private void TviEq_Expanded(object sender, RoutedEventArgs e)
        {
            var tempTvi = (TreeViewItem) sender;
            tempTvi.ExpandSubtree();
        }

        /// <summary>
        /// Sets the wait cursor as a result group starts expanding. Invoke on the UI dispatcher,
        /// called from the UI thread, runs the action at once, and a later timer tick resets the
        /// cursor.
        /// </summary>
        private void TviEqResults_Expanding(object sender, RoutedEventArgs e)
        {
            Application.Current.Dispatcher.Invoke(() => { Mouse.OverrideCursor = Cursors.Wait; });
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Writes every result grid with data to one CSV file. For each group whose first item is a
        /// DataGrid, a header line of property names is built from the first record, followed by
        /// one line per record; both pass through FilterTypeForSelectedSystemOfUnits, so only the
        /// fields of the chosen unit system appear. Groups follow one another, separated by a blank
        /// line. Double quotes inside values become single quotes so the quoted fields stay well
        /// formed, and null values become empty quoted fields. The file is written as UTF-8, and a
        /// write failure is reported in a message box.
        /// </summary>
        private void WriteCsvData(string filename, bool IsMetric)
        {
            string outputString = string.Empty;

            foreach (ArcticTreeViewItem item in PartTvResults.Items)
            {
                if (item.Items[0].GetType() != typeof (TreeViewItem))
                {
                    IEnumerable data = ((DataGrid) item.Items[0]).ItemsSource;

                    if (data != null)
                    {
                        string header = string.Empty;
                        string dataString = string.Empty;

                        foreach (object odata in data)
                        {
                            // The header is built once per group, from the property names of the
                            // first record; each name is passed as its own value, so it is quoted
                            // and filtered exactly like the data.
                            if (header == string.Empty)
                            {
                                foreach (PropertyInfo info in odata.GetType().GetProperties())
                                {
                                    header += FilterTypeForSelectedSystemOfUnits(odata.GetType().Name, info.Name,
                                        info.Name, IsMetric);
                                }

                                if (header != string.Empty)
                                {
                                    // Swaps the trailing comma of the last field for a line break;
                                    // a header where no field passed the filter stays empty.
                                    header = header.Substring(0, header.Length - 1) + "\n";
                                }
                            }

                            foreach (PropertyInfo info in odata.GetType().GetProperties())
                            {
                                if (info.GetValue(odata) == null)
                                {
                                    dataString += FilterTypeForSelectedSystemOfUnits(odata.GetType().Name, info.Name,
                                        string.Empty, IsMetric);
                                }
                                else
                                {
                                    dataString += FilterTypeForSelectedSystemOfUnits(odata.GetType().Name, info.Name,
                                        info.GetValue(odata).ToString().Replace("\"", "'"), IsMetric);
                                }
                            }

                            // Every record of the group is appended to the same dataString, so
                            // after the loop it holds all rows of this group in order.
                            if (dataString.Length > 0)
                            {
                                dataString = dataString.Substring(0, dataString.Length - 1) + "\n";
                            }
                        }

                        // A group whose records produced no fields adds nothing to the file.
                        if (dataString.Length > 0)
                        {
                            outputString += header + dataString + "\n";
                        }
                    }
                }
            }

            try
            {
                File.WriteAllText(filename, outputString, Encoding.UTF8);
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("{0}", ex.Message), "Error Exporting Data", MessageBoxButton.OK,
                    MessageBoxImage.Error);
            }
        }

        /// <summary>
        /// Writes one worksheet per result group that has rows, using EPPlus. Row 5 holds rotated,
        /// bordered header cells made from the property names, records fill rows 6 onward, and rows
        /// 1 to 3 of column A get a marking line, a title and the GetFilterByString summary. Unit
        /// columns are removed last, by ConvertToMetric or ConvertToImperial, after every row is
        /// written. The package is saved to fileName and opened with its default program, and it is
        /// disposed in finally whether or not saving worked.
        /// </summary>
        private void WriteXlsxData(string fileName, bool isMetric)
        {
            var ep = new ExcelPackage();
            ep.Workbook.Properties.Author = "PELNETOR, Incorporated.";
            ep.Workbook.Properties.Title = string.Format("{0} Export", Title);

            foreach (ArcticTreeViewItem item in PartTvResults.Items)
            {
                if (item.Items[0].GetType() != typeof (TreeViewItem))
                {
                    IEnumerable data = ((DataGrid) item.Items[0]).ItemsSource;

                    if (data != null && data.Cast<object>().Any())
                    {
                        // The sheet name is the group's Name spaced out by AutoFormatColumnText;
                        // creating the sheet is left to the Excel helper.
                        ExcelWorksheet ws = Excel.CreateSheet(ep, AutoFormatColumnText(item.Name));
                        string header = string.Empty;

                        int i = 1;
                        // startRow is increased before each record is written, so the first record
                        // lands on row 6, just under header row 5.
                        int startRow = 5;

                        foreach (object odata in data)
                        {
                            int j = 1;
                            startRow++;

                            // The header string serves only as a flag: it is set after the first
                            // record, so the header row is written once, with its columns counted
                            // by i.
                            if (header == string.Empty)
                            {
                                header = "set";

                                foreach (PropertyInfo info in odata.GetType().GetProperties())
                                {
                                    int headerRow = 5;
                                    ws.Cells[headerRow, i].Style.TextRotation = 45;
                                    ws.Cells[headerRow, i].Style.Fill.PatternType = ExcelFillStyle.Solid;
                                    ws.Cells[headerRow, i].Style.Fill.BackgroundColor.SetColor(System.Drawing.Color.LightGray);

                                    ws.Cells[headerRow, i].Style.Border.Top.Style = ExcelBorderStyle.Thin;
                                    ws.Cells[headerRow, i].Style.Border.Left.Style = ExcelBorderStyle.Thin;
                                    ws.Cells[headerRow, i].Style.Border.Right.Style = ExcelBorderStyle.Thin;
                                    ws.Cells[headerRow, i].Style.Border.Bottom.Style = ExcelBorderStyle.Thin;

                                    ws.Cells[headerRow, i].Value = AutoFormatColumnText(info.Name);
                                    ws.Cells[headerRow, i].Style.Font.Bold = true;

                                    i++;
                                }
                            }

                            foreach (PropertyInfo info in odata.GetType().GetProperties())
                            {
                                ws.Cells[startRow, j].Style.Border.Top.Style = ExcelBorderStyle.Thin;
                                ws.Cells[startRow, j].Style.Border.Left.Style = ExcelBorderStyle.Thin;
                                ws.Cells[startRow, j].Style.Border.Right.Style = ExcelBorderStyle.Thin;
                                ws.Cells[startRow, j].Style.Border.Bottom.Style = ExcelBorderStyle.Thin;

                                // A null property becomes an empty string, so the ToString call on
                                // the next line never meets null.
                                ws.Cells[startRow, j].Value = info.GetValue(odata, null) ?? string.Empty;
                                // A value starting with http, in any letter case, becomes a
                                // HYPERLINK formula that shows the address itself, styled as a
                                // link.
                                if (ws.Cells[startRow, j].Value.ToString().ToLower().StartsWith("http"))
                                {
                                    ws.Cells[startRow, j].Formula = string.Format("HYPERLINK(\"{0}\",\"{1}\")",
                                        ws.Cells[startRow, j].Value, ws.Cells[startRow, j].Value);
                                    ws.Cells[startRow, j].Style.Font.UnderLine = true;
                                    ws.Cells[startRow, j].Style.Font.Color.SetColor(System.Drawing.Color.Blue);
                                }
                                j++;
                            }
                        }

                        // AutoFit runs before rows 1 to 3 are filled, so their long texts do not
                        // widen column A; Dimension is null for a sheet with no cells.
                        if (ws.Dimension != null)
                        {
                            ws.Cells[ws.Dimension.Address].AutoFitColumns();
                        }

                        // Rows 1 to 3 use column A only, and the unit deletions below start at
                        // column 4 or higher, so these cells stay in place.
                        ws.Cells[1, 1].Value = "**FOR OFFICIAL USE ONLY**";
                        ws.Cells[1, 1].Style.Font.Size = 13.5f;
                        ws.Cells[1, 1].Style.Font.Color.SetColor(System.Drawing.Color.Red);
                        ws.Cells[1, 1].Style.Font.Bold = true;

                        ws.Cells[2, 1].Value = string.Format("{0} (Filtered export provided by the {1})",
                            AutoFormatColumnText(item.Name).ToUpper(), Title);
                        ws.Cells[2, 1].Style.Font.Size = 13.5f;
                        ws.Cells[2, 1].Style.Font.Bold = true;

                        ws.Cells[3, 1].Value = GetFilterByString(item);
                        ws.Cells[3, 1].Style.Font.Size = 11.5f;
                        ws.Cells[3, 1].Style.Font.Bold = true;

                        // Columns are deleted only after every value is placed, so the indexes in
                        // the Convert methods refer to the full property layout written above.
                        if (isMetric)
                        {
                            ws = ConvertToMetric(ws, item.Name);
                        }
                        else
                        {
                            ws = ConvertToImperial(ws, item.Name);
                        }
                    }
                }
            }

            try
            {
                // GetAsByteArray renders the whole package in memory; the bytes are then written
                // to disk and the file is opened with its default program.
                byte[] data = ep.GetAsByteArray();
                File.WriteAllBytes(fileName, data);
                System.Diagnostics.Process.Start(fileName);
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("{0}", ex.Message), "Error Exporting Data", MessageBoxButton.OK,
                    MessageBoxImage.Error);
            }
            finally
            {
                ep.Dispose();
            }
        }
    }
}
