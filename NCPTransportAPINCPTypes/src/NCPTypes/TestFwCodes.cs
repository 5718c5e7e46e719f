namespace NCPTransportAPI.NCPTypes
{
    /// <summary>
    /// Test-firmware commands of the Tests group: each is the NCP code of its request and is repeated
    /// in the request's TestFwMsgHdr.TestCode.
    /// </summary>
    public enum TestFwCodes : byte
    {
        OpenBasicConfig = 1,
        H2AllTest = 2,
        OpenEnhancedRead = 3,
        ReadReferenceValues = 4,
        ReadShortsDetectionValues = 5,
        ReadAnalogLoopbackValues = 6,
        DsioMappingTest = 7,
        AyVersionTest = 8,
        ReadDsNoise = 9
    }
}
