/*
 * Gives firmware tools a shared base type for their options.
 */
namespace DigitizerTools.Common
{
    public abstract class FirmwareOptionBase : MideMex.Common.ToolOptionBase
    {
    }
}
