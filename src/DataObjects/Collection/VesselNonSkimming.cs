/*
 * List of VesselNonSkimmingData records with ArcticList's reflection-based Search overloads.
 */
using WpfElraRiaDemo.DataObjects.Primitives;
using WpfElraRiaDemo.DataObjects.Types;

namespace WpfElraRiaDemo.DataObjects.Collection
{
    class VesselNonSkimming : ArcticList<VesselNonSkimmingData>
    {
    }
}
