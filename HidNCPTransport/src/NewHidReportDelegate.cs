/*
 * Callback signature that takes a single InputHidReport and returns nothing.
 */
namespace HidNCPTransport
{
    public delegate void NewHidReportDelegate(InputHidReport report);
}
