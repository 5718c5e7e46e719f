/*
 * Registers a file descriptor holding only an enumeration and defines the matching C# enum
 * PenTypesProto. The descriptor bytes are decoded from base64 once, in the static constructor.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
public static class PenTypesReflection {

  #region Descriptor
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::FileDescriptor Descriptor {
    get { return descriptor; }
  }
  private static pbr::FileDescriptor descriptor;

  static PenTypesReflection() {
    byte[] descriptorData = global::System.Convert.FromBase64String(
        string.Concat(
      "Cg5QZW5UeXBlcy5wcm90byqAAQoNUGVuVHlwZXNQcm90bxIbChdQRU5fTk9J",
      "U1lfTU9ERV9OT19OT0lTWRAAEh8KG1BFTl9OT0lTWV9NT0RFX1BIT0VOSVhf",
      "TElLRRABEhkKFVBFTl9OT0lTWV9NT0RFX05PX1BFThACEhYKElBFTl9OT0lT",
      "WV9NT0RFX01BWBADYgZwcm90bzM="));
    // The first argument lists the file-level enum types; the null means the file declares no
    // message types.
    descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
        new pbr::FileDescriptor[] { },
        new pbr::GeneratedClrTypeInfo(new[] {typeof(global::PenTypesProto), }, null));
  }
  #endregion

}
#region Enums
/// <summary>
/// Values run from 0 to 3, and 0 is what an unset proto3 field of this type reads as. OriginalName
/// keeps the upper-case names used in the descriptor and JSON.
/// </summary>
public enum PenTypesProto {
  [pbr::OriginalName("PEN_NOISY_MODE_NO_NOISY")] PenNoisyModeNoNoisy = 0,
  [pbr::OriginalName("PEN_NOISY_MODE_PHOENIX_LIKE")] PenNoisyModePhoenixLike = 1,
  [pbr::OriginalName("PEN_NOISY_MODE_NO_PEN")] PenNoisyModeNoPen = 2,
  [pbr::OriginalName("PEN_NOISY_MODE_MAX")] PenNoisyModeMax = 3,
}

#endregion

#endregion Designer generated code
