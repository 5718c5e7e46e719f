namespace NCPTransport
{
    /// <summary>
    /// Receives one HEAT device input report; the last, optional argument of
    /// AccessNcpTransportFactory.Create (no caller supplies one).
    /// </summary>
    public delegate void HeatReportDelegate(byte[] report);
}
