// Stand-in for the EXControls namespace of the list-view control library: the add-in only
// imports it (OutlookAppEventHelper) and uses nothing from it. A namespace without a type is not
// emitted, so it holds one internal marker type.
namespace EXControls
{
    internal class NamespaceMarker
    {
    }
}
