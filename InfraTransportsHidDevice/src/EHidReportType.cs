namespace Infra.Transports.HidDevice
{
    /// <summary>
    /// Kind of HID report a channel reads or writes. The handler spells the members one way, the
    /// BLE adapter (InfraTransportsBLE) and the pen tools (Stylus) two others; those spellings are aliases.
    /// </summary>
    public enum EHidReportType
    {
        None = 0,
        Feature,
        Output,
        Input,

        FeatureType = Feature,
        OutputType = Output,
        InputType = Input,

        none = None,
        output_report = Output,
        input_report = Input,
        feature_report_out = Feature,
        feature_report_in = Feature
    }

    /// <summary>
    /// Value type of the handler's (unused) report map; no member of it is read.
    /// </summary>
    public struct SMessageReport
    {
    }
}
