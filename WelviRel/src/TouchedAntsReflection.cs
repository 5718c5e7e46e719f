/*
 * Builds the protobuf descriptor for TouchedAnts.proto, which imports GainSet.proto, and binds the
 * message class TouchedAntsProto and its parser to the three properties AxisIndex, GainSet and
 * IsTouched.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;

/// <summary>Holder for reflection information generated from TouchedAnts.proto</summary>
public static class TouchedAntsReflection {

  #region Descriptor
  /// <summary>File descriptor for TouchedAnts.proto</summary>
  public static pbr::FileDescriptor Descriptor {
    get { return descriptor; }
  }
  private static pbr::FileDescriptor descriptor;

  static TouchedAntsReflection() {
    byte[] descriptorData = global::System.Convert.FromBase64String(
        string.Concat(
          "ChFUb3VjaGVkQW50cy5wcm90bxoNR2FpblNldC5wcm90byJYChBUb3VjaGVk",
          "QW50c1Byb3RvEhEKCUF4aXNJbmRleBgBIAEoDRIeCgdHYWluU2V0GAIgASgO",
          "Mg0uR2FpblNldFByb3RvEhEKCUlzVG91Y2hlZBgDIAMoCGIGcHJvdG8z"));
    // The GainSet.proto descriptor must already exist, so reading GainSetReflection.Descriptor
    // here triggers its initialization first; the trailing nulls mean the message has no oneofs,
    // nested enums or nested messages.
    descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
        new pbr::FileDescriptor[] { global::GainSetReflection.Descriptor, },
        new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
          new pbr::GeneratedClrTypeInfo(typeof(global::TouchedAntsProto), global::TouchedAntsProto.Parser, new[]{ "AxisIndex", "GainSet", "IsTouched" }, null, null, null)
        }));
  }
  #endregion

}

#endregion Designer generated code
