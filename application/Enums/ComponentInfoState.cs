/*
 * Component lifecycle states; Producing is 0, the default when no state is set.
 */
namespace Zalvotia.Ics.ComponentManagement.Enums
{
    public enum ComponentInfoState
    {
        Producing,
        Stored,
        Shipped
    }
}
