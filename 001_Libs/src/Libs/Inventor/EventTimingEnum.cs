namespace Inventor
{
    [global::System.Runtime.InteropServices.Guid("0B18EEF4-8293-11D2-B770-0060B0F159EF")]
    [global::System.Runtime.InteropServices.TypeIdentifier("D98A091D-3A0F-4C3E-B36E-61F62068D488", "Inventor.EventTimingEnum")]
    public enum EventTimingEnum
    {
        kBefore = 4097,
        kAfter,
        kAbort
    }
}
