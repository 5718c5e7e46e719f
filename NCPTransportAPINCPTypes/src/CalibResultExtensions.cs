/*
 * Turns a calibration result and the optional LFF status byte into one readable log line. Each of
 * the four known results gets a fixed phrase, any other value gets a generic phrase, and the
 * status is appended in hex.
 */
namespace NCPTransportAPI.NCPTypes
{
    public static class CalibResultExtensions
    {
        /// <summary>
        /// The calibration status as a log line; the LFF status is added when the device sent one.
        /// </summary>
        public static string ToFriendlyString(this CalibResult calibResult, byte? lffStatus)
        {
            string text;
            switch (calibResult)
            {
                case CalibResult.CAL_RESULT_IN_PROCESS:
                    text = "Calibration in process";
                    break;
                case CalibResult.CAL_RESULT_TURN_OVER:
                    text = "Calibration turn over";
                    break;
                case CalibResult.CAL_RESULT_FAILED:
                    text = "Calibration failed";
                    break;
                case CalibResult.CAL_RESULT_SUCCEEDED:
                    text = "Calibration succeeded";
                    break;
                // Any other value still gives a line, showing the enum member name or, when no
                // name matches, its number.
                default:
                    text = $"Calibration status {calibResult}";
                    break;
            }

            if (lffStatus.HasValue)
            {
                // X2 pads the status to two hex digits, so a status of 5 appears as ", LFF status
                // 0x05".
                text += $", LFF status 0x{lffStatus.Value:X2}";
            }

            return text;
        }
    }
}
