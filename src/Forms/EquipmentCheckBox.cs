using System.Windows.Controls;

namespace WpfElraRiaDemo.Forms
{
    /// <summary>
    /// A filter checkbox that keeps the equipment type Id, the group SubId and the text it stands
    /// for.
    /// </summary>
    class EquipmentCheckBox : CheckBox
    {
        public string EqId { get; set; }
        public string SubId { get; set; }
        public string Txt { get; set; }
    }
}
