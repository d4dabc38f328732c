/*
 * Lists event timing codes; kAfter is 4098 and kAbort 4099.
 */
namespace Inventor
{
    [global::System.Runtime.InteropServices.Guid("0B18EEF4-8293-11D2-B770-0060B0F159EF")]
    public enum EventTimingEnum
    {
        kBefore = 4097,
        kAfter,
        kAbort
    }
}
