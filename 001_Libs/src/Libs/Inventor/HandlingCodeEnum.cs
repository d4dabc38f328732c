/*
 * Lists event handling results; kEventNotHandled is 514 and kEventCanceled 515.
 */
namespace Inventor
{
    [global::System.Runtime.InteropServices.Guid("70109AAE-63C1-11D2-B78B-0060B0EC020B")]
    public enum HandlingCodeEnum
    {
        kEventHandled = 513,
        kEventNotHandled,
        kEventCanceled
    }
}
