/// <summary>Holder for reflection information generated from CombinedSectionPenGeneralData.proto</summary>
public static class CombinedSectionPenGeneralDataReflection {
  #region Descriptor
  /// <summary>File descriptor for CombinedSectionPenGeneralData.proto</summary>
  public static Google.Protobuf.Reflection.FileDescriptor Descriptor {
    // Returns the descriptor built by the static constructor, which the runtime runs before the
    // first access to this class, so callers get the built value.
    get { return descriptor; }
  }
  /// <summary>
  /// Assigned once, in the static constructor.
  /// </summary>
  private static Google.Protobuf.Reflection.FileDescriptor descriptor;

  static CombinedSectionPenGeneralDataReflection() {
    // The string pieces are joined and base64-decoded into the serialized file descriptor, so the
    // text must be kept exactly as it is.
    byte[] descriptorData = global::System.Convert.FromBase64String(
        string.Concat(
            "CiNDb21iaW5lZFNlY3Rpb25QZW5HZW5lcmFsRGF0YS5wcm90byL0AQoiQ29t",
            "YmluZWRTZWN0aW9uUGVuR2VuZXJhbERhdGFQcm90bxIRCglUaW1lU3RhbXAY",
            "ASABKA0SGAoQU29jQ2xvY2tTZWxlY3RlZBgCIAEoAhITCgtDeWNsZU51bWJl",
            "chgDIAEoDRIUCgxHYWluU2V0UGVuSGYYBCABKA0SGAoQR2FpblNldFBlbkxl",
            "Z2FjeRgFIAEoDRIUCgxQZW5Ob2lzeU1vZGUYBiABKA0SGAoQSXNJcnJlZ3Vs",
            "YXJFdmVudBgHIAEoDRIRCglXaW5kb3dJZHgYCCABKA0SGQoRU21vb3RoaW5n",
            "UGVuU3RhdGUYCSABKA1iBnByb3RvMw=="));
    // The empty array means no other proto file is imported. Reflection pairs the nine property
    // names with the descriptor's fields by position, so their order must match the declared field
    // order.
    descriptor = Google.Protobuf.Reflection.FileDescriptor.FromGeneratedCode(descriptorData,
        new Google.Protobuf.Reflection.FileDescriptor[] { },
        new Google.Protobuf.Reflection.GeneratedClrTypeInfo(null, new Google.Protobuf.Reflection.GeneratedClrTypeInfo[] {
          new Google.Protobuf.Reflection.GeneratedClrTypeInfo(typeof(global::CombinedSectionPenGeneralDataProto), global::CombinedSectionPenGeneralDataProto.Parser, new[]{ "TimeStamp", "SocClockSelected", "CycleNumber", "GainSetPenHf", "GainSetPenLegacy", "PenNoisyMode", "IsIrregularEvent", "WindowIdx", "SmoothingPenState" }, null, null, null)
        }));
  }
  #endregion

}
