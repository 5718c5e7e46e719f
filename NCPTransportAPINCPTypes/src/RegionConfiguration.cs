namespace NCPTransportAPI.NCPTypes
{
    /// <summary>
    /// The region configuration as the map tools use it: four regions, each with its mode and its
    /// first and last horizontal and vertical antenna. Filled from the RegionConfigurationByteAntIndices
    /// payload; an unused region has first antenna 255.
    /// </summary>
    public struct RegionConfiguration
    {
        public byte[] RegionActiveMode;
        public SensorRegion[] AntennasRegions;
    }

    public struct SensorRegion
    {
        public ushort FirstHAnt;
        public ushort LastHAnt;
        public ushort FirstVAnt;
        public ushort LastVAnt;
    }
}
