/*
 * Builds, once per process, the protobuf file descriptor for TouchDetectionTrackStatusEnum.proto
 * from an embedded serialized form and exposes it through Descriptor. It declares no imports and
 * binds one C# enum, TouchDetectionTrackStatusEnumProto, with no message types.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;

/// <summary>Holder for reflection information generated from TouchDetectionTrackStatusEnum.proto</summary>
public static class TouchDetectionTrackStatusEnumReflection {

  #region Descriptor
  /// <summary>File descriptor for TouchDetectionTrackStatusEnum.proto</summary>
  public static pbr::FileDescriptor Descriptor {
    get { return descriptor; }
  }
  /// <summary>
  /// Assigned only by the static constructor, so it is already set whenever a caller reads
  /// Descriptor.
  /// </summary>
  private static pbr::FileDescriptor descriptor;

  static TouchDetectionTrackStatusEnumReflection() {
    // The Base64 text is the serialized descriptor split into chunks; an invalid character makes
    // the static constructor throw, after which the class stays unusable
    // (TypeInitializationException).
    byte[] descriptorData = global::System.Convert.FromBase64String(
        string.Concat(
          "CiNUb3VjaERldGVjdGlvblRyYWNrU3RhdHVzRW51bS5wcm90byqaAgoiVG91",
          "Y2hEZXRlY3Rpb25UcmFja1N0YXR1c0VudW1Qcm90bxIqCiZlVE9VQ0hfREVU",
          "RUNUSU9OX1RSQUNLX1NUQVRVU19JTkFDVElWRRAAEigKJGVUT1VDSF9ERVRF",
          "Q1RJT05fVFJBQ0tfU1RBVFVTX0FDVElWRRABEjgKNGVUT1VDSF9ERVRFQ1RJ",
          "T05fVFJBQ0tfU1RBVFVTX0FDVElWRV9XSVRIX1NVU1BFTlNJT04QAhIpCiVl",
          "VE9VQ0hfREVURUNUSU9OX1RSQUNLX1NUQVRVU19DTE9TSU5HEAMSOQo1ZVRP",
          "VUNIX0RFVEVDVElPTl9UUkFDS19TVEFUVVNfQ0xPU0lOR19XSVRIX1NVU1BF",
          "TlNJT04QBGIGcHJvdG8z"));
    descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
        new pbr::FileDescriptor[] { },
        new pbr::GeneratedClrTypeInfo(new global::System.Type[] { typeof(global::TouchDetectionTrackStatusEnumProto), }, (pbr::GeneratedClrTypeInfo[]) null));
  }
  #endregion

}

#endregion Designer generated code
