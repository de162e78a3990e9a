using System.Collections.Generic;

namespace WpfElraRiaDemo.DataObjects
{
    /// <summary>
    /// The ticked sub types, task options and capabilities of one equipment type.
    /// </summary>
    class EquipmentFilter
    {
        public int EquipmentId { get; set; }
        public List<string> EquipmentSubType { get; set; }
        public List<string> EquipmentTasking { get; set; }
        public List<string> EquipmentCapability { get; set; }
    }
}
