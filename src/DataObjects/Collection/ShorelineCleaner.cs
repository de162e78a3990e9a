/*
 * List of ShorelineCleanerData records with ArcticList's reflection-based Search overloads.
 */
using WpfElraRiaDemo.DataObjects.Primitives;
using WpfElraRiaDemo.DataObjects.Types;

namespace WpfElraRiaDemo.DataObjects.Collection
{
    class ShorelineCleaner : ArcticList<ShorelineCleanerData>
    {
    }
}
