namespace Stylus.PenToolsCommon
{
    /// <summary>
    /// Fields of a packed firmware version word, as FwVersionParser decodes them.
    /// </summary>
    public struct SFwVersion
    {
        public int Bank;
        public int Revision;
        public int BuildType;
        public int AutoBuild;
        public int Rsvd;
        public int Day;
        public int Month;
        public int Year;
        public int Milestone;
        public int ProductId;
    }
}
