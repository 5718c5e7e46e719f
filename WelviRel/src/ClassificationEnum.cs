/*
 * Protobuf-generated classification labels, with each member's number being its value on the wire.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
#region Enums
public enum ClassificationEnum {
  /// <summary>
  ///*********** Segmentation **********
  /// </summary>
  [pbr::OriginalName("SINGLE_PEAK")] SinglePeak = 0,
  [pbr::OriginalName("SMALL_FINGER")] SmallFinger = 1,
  [pbr::OriginalName("TYPE_TUMB")] TypeTumb = 2,
  /// <summary>
  /// The enum's default value is 0, so an unset value reads as SinglePeak rather than
  /// ClassificationNone.
  /// </summary>
  [pbr::OriginalName("CLASSIFICATION_NONE")] ClassificationNone = 3,
}

#endregion

#endregion Designer generated code
