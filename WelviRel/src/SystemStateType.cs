/*
 * Declares SystemStateTypeProto, a proto3 enum of ten values numbered 0 to 9, with an extra name
 * for 0. It also declares SystemStateTypeReflection, which builds a file descriptor that imports
 * nothing, contains no messages and registers only this enum.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
public static class SystemStateTypeReflection {

  #region Descriptor
  public static pbr::FileDescriptor Descriptor {
    get { return descriptor; }
  }
  private static pbr::FileDescriptor descriptor;

  /// <summary>
  /// Runs once, before the first Descriptor read. It decodes the embedded base64 descriptor and
  /// registers the enum by its CLR type.
  /// </summary>
  static SystemStateTypeReflection() {
    byte[] descriptorData = global::System.Convert.FromBase64String(
        string.Concat(
          "ChVTeXN0ZW1TdGF0ZVR5cGUucHJvdG8q0wIKFFN5c3RlbVN0YXRlVHlwZVBy",
          "b3RvEiAKHEFfX1NFQVJDSF9QRU5fX19TSU5HTEVfVE9VQ0gQABIhCh1CX19E",
          "RVRFQ1RfU1lOQ19QRU5fX19OT19UT1VDSBABEh8KG0NfX1NFQVJDSF9QRU5f",
          "X19UUkFDS19UT1VDSBACEh8KG0RfX1RSQUNLX1BFTl9fX1NJTkdMRV9UT1VD",
          "SBADEh4KGkVfX1RSQUNLX1BFTl9fX1RSQUNLX1RPVUNIEAQSJQohRl9fSURM",
          "RV9fU0VBUkNIX1BFTl9fU0lOR0xFX1RPVUNIEAUSEgoOR19fREVCVUdfU1RB",
          "VEUQBhIcChhIX19QUk9EVUNUSU9OX01PREVfU1RBVEUQBxIZChVJX19XQUtF",
          "X09OX1RPVUNIX0lETEUQCBIgChxKX19XQUtFX09OX1RPVUNIX1RSQUNLX1RP",
          "VUNIEAliBnByb3RvMw=="));
    descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
        new pbr::FileDescriptor[] { },
        new pbr::GeneratedClrTypeInfo(new[] {typeof(global::SystemStateTypeProto), }, null));
  }
  #endregion

}
#region Enums
public enum SystemStateTypeProto {
  /// <summary>
  /// OriginalName gives the proto spelling, which Google.Protobuf uses for enum names in JSON
  /// output. Because StNorm below also holds 0, a switch cannot list both names as separate cases,
  /// and Enum.ToString on 0 may return either.
  /// </summary>
  [pbr::OriginalName("A__SEARCH_PEN___SINGLE_TOUCH")] ASearchPenSingleTouch = 0,
  /// <summary>
  /// Spelling SelfCap.cs uses for its zero default; not the preferred name when formatting.
  /// </summary>
  [pbr::OriginalName("A__SEARCH_PEN___SINGLE_TOUCH", PreferredAlias = false)] StNorm = ASearchPenSingleTouch,
  /// <summary>
  /// These numbers are what travels on the wire. Renumbering a member would change how stored or
  /// received values decode, and unknown numbers still parse as plain integers cast to the enum.
  /// </summary>
  [pbr::OriginalName("B__DETECT_SYNC_PEN___NO_TOUCH")] BDetectSyncPenNoTouch = 1,
  [pbr::OriginalName("C__SEARCH_PEN___TRACK_TOUCH")] CSearchPenTrackTouch = 2,
  [pbr::OriginalName("D__TRACK_PEN___SINGLE_TOUCH")] DTrackPenSingleTouch = 3,
  [pbr::OriginalName("E__TRACK_PEN___TRACK_TOUCH")] ETrackPenTrackTouch = 4,
  [pbr::OriginalName("F__IDLE__SEARCH_PEN__SINGLE_TOUCH")] FIdleSearchPenSingleTouch = 5,
  [pbr::OriginalName("G__DEBUG_STATE")] GDebugState = 6,
  [pbr::OriginalName("H__PRODUCTION_MODE_STATE")] HProductionModeState = 7,
  [pbr::OriginalName("I__WAKE_ON_TOUCH_IDLE")] IWakeOnTouchIdle = 8,
  [pbr::OriginalName("J__WAKE_ON_TOUCH_TRACK_TOUCH")] JWakeOnTouchTrackTouch = 9,
}

#endregion

#endregion Designer generated code
