/*
 * Defines three protocol buffer message classes for pen tracking data, and each can copy, compare,
 * hash, size, write and parse itself with the Google.Protobuf runtime. A window sample carries a
 * cycle number, window type, timestamp, a nested RemotePosition and a rotation flag. A camera
 * sample carries a timestamp, a nested RemotePosition and a validity flag. A DFT centroid record
 * nests a window sample and a CombinedSectionPenDftWindowProto. Encoding follows proto3 rules: a
 * field left at zero, false or null is not written, and fields the parser does not recognise are
 * kept and written back out.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
#region Messages

/// <summary>
/// Message for one pen position sample inside a window. Its five fields map to wire field numbers 1
/// to 5, and PenDftCentroidDataProto embeds it as its field 4.
/// </summary>
public sealed class PenPositionInWindowProto : pb::IMessage<PenPositionInWindowProto>
{
  /// <summary>
  /// Shared parser that builds an empty instance through the factory lambda and then fills it from
  /// input. Parser exposes it so callers can parse without constructing a message first.
  /// </summary>
  private static readonly pb::MessageParser<PenPositionInWindowProto> _parser = new pb::MessageParser<PenPositionInWindowProto>(() => new PenPositionInWindowProto());
  /// <summary>
  /// Holds fields read from the wire whose tag matched no case in the parser. It stays null until
  /// one appears, and it is then compared, hashed, sized and rewritten along with the known fields.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<PenPositionInWindowProto> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Looks up the schema by position, as the third message type in the CamToPenStructsReflection
    // descriptor, so this index must stay in step with the message order in that schema.
    get { return global::CamToPenStructsReflection.Descriptor.MessageTypes[2]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public PenPositionInWindowProto() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public PenPositionInWindowProto(PenPositionInWindowProto other) : this() {
    cycleNumber_ = other.cycleNumber_;
    windowType_ = other.windowType_;
    sampleMwTimestampUnix_ = other.sampleMwTimestampUnix_;
    penPosition_ = other.penPosition_ != null ? other.penPosition_.Clone() : null;
    isRotateToPortrait_ = other.isRotateToPortrait_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public PenPositionInWindowProto Clone() {
    return new PenPositionInWindowProto(this);
  }

  /// <summary>Field number for the "cycle_number" field.</summary>
  public const int CycleNumberFieldNumber = 1;
  /// <summary>
  /// Zero is both the default and the unset value: WriteTo, CalculateSize, MergeFrom and
  /// GetHashCode all skip a zero cycle number.
  /// </summary>
  private uint cycleNumber_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint CycleNumber {
    get { return cycleNumber_; }
    set {
      cycleNumber_ = value;
    }
  }

  /// <summary>Field number for the "window_type" field.</summary>
  public const int WindowTypeFieldNumber = 2;
  /// <summary>
  /// Starts at enum value 0, which the encoder treats as unset and does not write, so a receiver
  /// cannot tell an explicit zero from an omitted field.
  /// </summary>
  private global::WindowTypeProto windowType_ = 0;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::WindowTypeProto WindowType {
    get { return windowType_; }
    set {
      windowType_ = value;
    }
  }

  /// <summary>Field number for the "sample_mw_timestamp_unix" field.</summary>
  public const int SampleMwTimestampUnixFieldNumber = 3;
  private long sampleMwTimestampUnix_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public long SampleMwTimestampUnix {
    get { return sampleMwTimestampUnix_; }
    set {
      sampleMwTimestampUnix_ = value;
    }
  }

  /// <summary>Field number for the "pen_position" field.</summary>
  public const int PenPositionFieldNumber = 4;
  /// <summary>
  /// Null means the field is absent. It is then not written and not hashed, and the parser creates
  /// a fresh RemotePosition the first time it meets field 4.
  /// </summary>
  private global::RemotePosition penPosition_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::RemotePosition PenPosition {
    get { return penPosition_; }
    set {
      penPosition_ = value;
    }
  }

  /// <summary>Field number for the "is_rotate_to_portrait" field.</summary>
  public const int IsRotateToPortraitFieldNumber = 5;
  /// <summary>
  /// False is not written, so on the wire a false flag looks the same as one never set.
  /// </summary>
  private bool isRotateToPortrait_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool IsRotateToPortrait {
    get { return isRotateToPortrait_; }
    set {
      isRotateToPortrait_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as PenPositionInWindowProto);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(PenPositionInWindowProto other) {
    // Null never equals, and the same reference is equal without further checks. Otherwise each
    // field is compared in turn, the nested position through object.Equals so that two nulls
    // match. Unknown fields come last, so messages that differ only in unrecognised data are
    // unequal.
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (CycleNumber != other.CycleNumber) return false;
    if (WindowType != other.WindowType) return false;
    if (SampleMwTimestampUnix != other.SampleMwTimestampUnix) return false;
    if (!object.Equals(PenPosition, other.PenPosition)) return false;
    if (IsRotateToPortrait != other.IsRotateToPortrait) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    // Starts from 1 and XORs in the hash of each field that is not at its default. Messages that
    // Equals reports as equal therefore hash alike. Example: with only CycleNumber 3 set, the hash
    // is 1 ^ 3 = 2.
    int hash = 1;
    if (CycleNumber != 0) hash ^= CycleNumber.GetHashCode();
    if (WindowType != 0) hash ^= WindowType.GetHashCode();
    if (SampleMwTimestampUnix != 0L) hash ^= SampleMwTimestampUnix.GetHashCode();
    if (penPosition_ != null) hash ^= PenPosition.GetHashCode();
    if (IsRotateToPortrait != false) hash ^= IsRotateToPortrait.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  /// <summary>
  /// Writes fields in ascending field-number order, each as a one-byte tag followed by its value,
  /// and skips fields at their default. It then appends any unknown fields so they survive a
  /// parse-and-write cycle.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    if (CycleNumber != 0) {
      // Tag 8 is field 1 with wire type 0 (varint): (1 << 3) | 0 = 8.
      output.WriteRawTag(8);
      output.WriteUInt32(CycleNumber);
    }
    if (WindowType != 0) {
      // Tag 16 is field 2 as a varint, and the enum goes out as its underlying int.
      output.WriteRawTag(16);
      output.WriteEnum((int) WindowType);
    }
    if (SampleMwTimestampUnix != 0L) {
      output.WriteRawTag(24);
      output.WriteInt64(SampleMwTimestampUnix);
    }
    if (penPosition_ != null) {
      // Tag 34 is field 4 with wire type 2 (length-delimited): (4 << 3) | 2 = 34. WriteMessage
      // emits the nested message's length before its bytes.
      output.WriteRawTag(34);
      output.WriteMessage(PenPosition);
    }
    if (IsRotateToPortrait != false) {
      // Tag 40 is field 5 as a varint, so a true flag costs two bytes in all.
      output.WriteRawTag(40);
      output.WriteBool(IsRotateToPortrait);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    // Must agree byte for byte with WriteTo, because a computed size becomes the length prefix
    // when this message is nested. Every tag here is below 128 and so counts as one byte. Example:
    // CycleNumber 300 costs 1 + 2 = 3 bytes, because 300 needs two varint bytes.
    int size = 0;
    if (CycleNumber != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(CycleNumber);
    }
    if (WindowType != 0) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) WindowType);
    }
    if (SampleMwTimestampUnix != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(SampleMwTimestampUnix);
    }
    if (penPosition_ != null) {
      // ComputeMessageSize counts the nested message's length prefix as well as its body.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(PenPosition);
    }
    if (IsRotateToPortrait != false) {
      // One tag byte plus one byte for the encoded bool.
      size += 1 + 1;
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(PenPositionInWindowProto other) {
    // Merging from null leaves this message unchanged.
    if (other == null) {
      return;
    }
    // Only non-default values overwrite, so a merge cannot reset a field back to zero or false.
    // Use the setter for that.
    if (other.CycleNumber != 0) {
      CycleNumber = other.CycleNumber;
    }
    if (other.WindowType != 0) {
      WindowType = other.WindowType;
    }
    if (other.SampleMwTimestampUnix != 0L) {
      SampleMwTimestampUnix = other.SampleMwTimestampUnix;
    }
    // The nested position is merged field by field into the existing one rather than replaced. An
    // empty target is created first if this side has none.
    if (other.penPosition_ != null) {
      if (penPosition_ == null) {
        PenPosition = new global::RemotePosition();
      }
      PenPosition.MergeFrom(other.PenPosition);
    }
    if (other.IsRotateToPortrait != false) {
      IsRotateToPortrait = other.IsRotateToPortrait;
    }
    // Unknown fields from both sides are combined rather than replaced.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // Reads tags until ReadTag returns 0, which marks the end of the input or of the current
    // nested message's length limit.
    while ((tag = input.ReadTag()) != 0) {
    switch(tag) {
        default:
          // Unrecognised tags are stored rather than dropped. This includes a known field number
          // arriving with an unexpected wire type, such as tag 10 for field 1 length-delimited.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 8: {
          CycleNumber = input.ReadUInt32();
          break;
        }
        case 16: {
          // The raw int is cast straight to the enum, so a number the enum does not define is kept
          // as it is rather than rejected.
          windowType_ = (global::WindowTypeProto) input.ReadEnum();
          break;
        }
        case 24: {
          SampleMwTimestampUnix = input.ReadInt64();
          break;
        }
        case 34: {
          // If field 4 appears more than once, later occurrences merge into the position already
          // read instead of replacing it.
          if (penPosition_ == null) {
            PenPosition = new global::RemotePosition();
          }
          input.ReadMessage(PenPosition);
          break;
        }
        case 40: {
          IsRotateToPortrait = input.ReadBool();
          break;
        }
      }
    }
  }

}

/// <summary>
/// Camera-side pen position: a timestamp, a nested RemotePosition and a validity flag on wire
/// fields 1 to 3. It follows the same copy, compare, size, write and parse pattern as the window
/// sample above.
/// </summary>
public sealed class CameraPenPositionProto : pb::IMessage<CameraPenPositionProto>
{
  private static readonly pb::MessageParser<CameraPenPositionProto> _parser = new pb::MessageParser<CameraPenPositionProto>(() => new CameraPenPositionProto());
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<CameraPenPositionProto> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Fourth message type in the schema descriptor, by position.
    get { return global::CamToPenStructsReflection.Descriptor.MessageTypes[3]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public CameraPenPositionProto() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public CameraPenPositionProto(CameraPenPositionProto other) : this() {
    camTimestampUnix_ = other.camTimestampUnix_;
    // The nested position is copied through its own Clone, and it stays null if the source had
    // none.
    penPosition_ = other.penPosition_ != null ? other.penPosition_.Clone() : null;
    isValidFrame_ = other.isValidFrame_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public CameraPenPositionProto Clone() {
    return new CameraPenPositionProto(this);
  }

  /// <summary>Field number for the "cam_timestamp_unix" field.</summary>
  public const int CamTimestampUnixFieldNumber = 1;
  private long camTimestampUnix_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public long CamTimestampUnix {
    get { return camTimestampUnix_; }
    set {
      camTimestampUnix_ = value;
    }
  }

  /// <summary>Field number for the "pen_position" field.</summary>
  public const int PenPositionFieldNumber = 2;
  private global::RemotePosition penPosition_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::RemotePosition PenPosition {
    get { return penPosition_; }
    set {
      penPosition_ = value;
    }
  }

  /// <summary>Field number for the "is_valid_frame" field.</summary>
  public const int IsValidFrameFieldNumber = 3;
  /// <summary>
  /// A false IsValidFrame is not written, so on the wire it cannot be told apart from a frame whose
  /// flag was never set.
  /// </summary>
  private bool isValidFrame_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool IsValidFrame {
    get { return isValidFrame_; }
    set {
      isValidFrame_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as CameraPenPositionProto);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(CameraPenPositionProto other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Fields are compared in declaration order and the first mismatch returns false. The nested
    // position is compared with object.Equals, so two absent positions are equal.
    if (CamTimestampUnix != other.CamTimestampUnix) return false;
    if (!object.Equals(PenPosition, other.PenPosition)) return false;
    if (IsValidFrame != other.IsValidFrame) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    int hash = 1;
    // long.GetHashCode XORs the upper and lower 32 bits, so timestamps differing only in their
    // high half still hash differently.
    if (CamTimestampUnix != 0L) hash ^= CamTimestampUnix.GetHashCode();
    if (penPosition_ != null) hash ^= PenPosition.GetHashCode();
    if (IsValidFrame != false) hash ^= IsValidFrame.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    // The timestamp is field 1 (tag 8, varint). int64 is not zigzag-encoded, so any negative
    // timestamp takes the full ten varint bytes.
    if (CamTimestampUnix != 0L) {
      output.WriteRawTag(8);
      output.WriteInt64(CamTimestampUnix);
    }
    if (penPosition_ != null) {
      // Tag 18 is field 2, length-delimited: (2 << 3) | 2 = 18.
      output.WriteRawTag(18);
      output.WriteMessage(PenPosition);
    }
    if (IsValidFrame != false) {
      // Tag 24 is field 3 as a varint.
      output.WriteRawTag(24);
      output.WriteBool(IsValidFrame);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (CamTimestampUnix != 0L) {
      // Example: a timestamp of 1 costs 1 + 1 = 2 bytes, while any negative value costs 1 + 10 =
      // 11.
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(CamTimestampUnix);
    }
    if (penPosition_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(PenPosition);
    }
    if (IsValidFrame != false) {
      size += 1 + 1;
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(CameraPenPositionProto other) {
    if (other == null) {
      return;
    }
    // A zero timestamp in the other message counts as unset and leaves this one unchanged.
    if (other.CamTimestampUnix != 0L) {
      CamTimestampUnix = other.CamTimestampUnix;
    }
    // The nested position is merged into an existing or newly created RemotePosition, not assigned
    // by reference.
    if (other.penPosition_ != null) {
      if (penPosition_ == null) {
        PenPosition = new global::RemotePosition();
      }
      PenPosition.MergeFrom(other.PenPosition);
    }
    if (other.IsValidFrame != false) {
      IsValidFrame = other.IsValidFrame;
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // Same read loop as the window sample: a 0 tag ends the message, and unmatched tags go to the
    // unknown-field set.
    while ((tag = input.ReadTag()) != 0) {
    switch(tag) {
        default:
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 8: {
          CamTimestampUnix = input.ReadInt64();
          break;
        }
        // Field 2 is read into the existing nested position, which is created when needed.
        case 18: {
          if (penPosition_ == null) {
            PenPosition = new global::RemotePosition();
          }
          input.ReadMessage(PenPosition);
          break;
        }
        case 24: {
          IsValidFrame = input.ReadBool();
          break;
        }
      }
    }
  }

}

/// <summary>
/// Pairs a window pen sample with a DFT window record on wire fields 1 to 5. The first three fields
/// repeat those of PenPositionInWindowProto at this outer level, independently of the nested copy.
/// </summary>
public sealed class PenDftCentroidDataProto : pb::IMessage<PenDftCentroidDataProto>
{
  private static readonly pb::MessageParser<PenDftCentroidDataProto> _parser = new pb::MessageParser<PenDftCentroidDataProto>(() => new PenDftCentroidDataProto());
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<PenDftCentroidDataProto> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Fifth message type in the schema descriptor, by position.
    get { return global::CamToPenStructsReflection.Descriptor.MessageTypes[4]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public PenDftCentroidDataProto() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public PenDftCentroidDataProto(PenDftCentroidDataProto other) : this() {
    cycleNumber_ = other.cycleNumber_;
    windowType_ = other.windowType_;
    sampleMwTimestampUnix_ = other.sampleMwTimestampUnix_;
    // The centroid position is copied through PenPositionInWindowProto's copy constructor above,
    // and the DFT window through its own Clone. A null in either source stays null.
    penCentroidPosition_ = other.penCentroidPosition_ != null ? other.penCentroidPosition_.Clone() : null;
    penRoiDft_ = other.penRoiDft_ != null ? other.penRoiDft_.Clone() : null;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public PenDftCentroidDataProto Clone() {
    return new PenDftCentroidDataProto(this);
  }

  /// <summary>Field number for the "cycle_number" field.</summary>
  public const int CycleNumberFieldNumber = 1;
  private uint cycleNumber_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint CycleNumber {
    get { return cycleNumber_; }
    set {
      cycleNumber_ = value;
    }
  }

  /// <summary>Field number for the "window_type" field.</summary>
  public const int WindowTypeFieldNumber = 2;
  private global::WindowTypeProto windowType_ = 0;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::WindowTypeProto WindowType {
    get { return windowType_; }
    set {
      windowType_ = value;
    }
  }

  /// <summary>Field number for the "sample_mw_timestamp_unix" field.</summary>
  public const int SampleMwTimestampUnixFieldNumber = 3;
  private long sampleMwTimestampUnix_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public long SampleMwTimestampUnix {
    get { return sampleMwTimestampUnix_; }
    set {
      sampleMwTimestampUnix_ = value;
    }
  }

  /// <summary>Field number for the "pen_centroid_position" field.</summary>
  public const int PenCentroidPositionFieldNumber = 4;
  /// <summary>
  /// Null when absent. When present it goes through PenPositionInWindowProto's own WriteTo,
  /// CalculateSize and MergeFrom, so this message's encoding nests that one's.
  /// </summary>
  private global::PenPositionInWindowProto penCentroidPosition_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::PenPositionInWindowProto PenCentroidPosition {
    get { return penCentroidPosition_; }
    set {
      penCentroidPosition_ = value;
    }
  }

  /// <summary>Field number for the "pen_roi_dft" field.</summary>
  public const int PenRoiDftFieldNumber = 5;
  /// <summary>
  /// Null when absent. This field is written, sized and merged only when it is set, just like the
  /// centroid position.
  /// </summary>
  private global::CombinedSectionPenDftWindowProto penRoiDft_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::CombinedSectionPenDftWindowProto PenRoiDft {
    get { return penRoiDft_; }
    set {
      penRoiDft_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as PenDftCentroidDataProto);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(PenDftCentroidDataProto other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (CycleNumber != other.CycleNumber) return false;
    if (WindowType != other.WindowType) return false;
    if (SampleMwTimestampUnix != other.SampleMwTimestampUnix) return false;
    // Nested messages compare with object.Equals, which reaches PenPositionInWindowProto.Equals,
    // so the comparison descends through every level, unknown fields included.
    if (!object.Equals(PenCentroidPosition, other.PenCentroidPosition)) return false;
    if (!object.Equals(PenRoiDft, other.PenRoiDft)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    int hash = 1;
    if (CycleNumber != 0) hash ^= CycleNumber.GetHashCode();
    if (WindowType != 0) hash ^= WindowType.GetHashCode();
    if (SampleMwTimestampUnix != 0L) hash ^= SampleMwTimestampUnix.GetHashCode();
    if (penCentroidPosition_ != null) hash ^= PenCentroidPosition.GetHashCode();
    if (penRoiDft_ != null) hash ^= PenRoiDft.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    if (CycleNumber != 0) {
      output.WriteRawTag(8);
      output.WriteUInt32(CycleNumber);
    }
    if (WindowType != 0) {
      output.WriteRawTag(16);
      output.WriteEnum((int) WindowType);
    }
    if (SampleMwTimestampUnix != 0L) {
      output.WriteRawTag(24);
      output.WriteInt64(SampleMwTimestampUnix);
    }
    // Tag 34 is field 4, length-delimited, and carries the whole encoded window sample.
    if (penCentroidPosition_ != null) {
      output.WriteRawTag(34);
      output.WriteMessage(PenCentroidPosition);
    }
    if (penRoiDft_ != null) {
      // Tag 42 is field 5, length-delimited: (5 << 3) | 2 = 42.
      output.WriteRawTag(42);
      output.WriteMessage(PenRoiDft);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (CycleNumber != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(CycleNumber);
    }
    if (WindowType != 0) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) WindowType);
    }
    if (SampleMwTimestampUnix != 0L) {
      size += 1 + pb::CodedOutputStream.ComputeInt64Size(SampleMwTimestampUnix);
    }
    if (penCentroidPosition_ != null) {
      // The nested size includes the inner message's own tags, its RemotePosition and the length
      // prefix.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(PenCentroidPosition);
    }
    if (penRoiDft_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(PenRoiDft);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(PenDftCentroidDataProto other) {
    if (other == null) {
      return;
    }
    if (other.CycleNumber != 0) {
      CycleNumber = other.CycleNumber;
    }
    if (other.WindowType != 0) {
      WindowType = other.WindowType;
    }
    if (other.SampleMwTimestampUnix != 0L) {
      SampleMwTimestampUnix = other.SampleMwTimestampUnix;
    }
    // Merging descends: the centroid position is merged through
    // PenPositionInWindowProto.MergeFrom, so its zero fields and nested RemotePosition follow the
    // same keep-unless-set rule.
    if (other.penCentroidPosition_ != null) {
      if (penCentroidPosition_ == null) {
        PenCentroidPosition = new global::PenPositionInWindowProto();
      }
      PenCentroidPosition.MergeFrom(other.PenCentroidPosition);
    }
    // The DFT window is merged into an existing instance or a new empty one, not replaced by the
    // other message's object.
    if (other.penRoiDft_ != null) {
      if (penRoiDft_ == null) {
        PenRoiDft = new global::CombinedSectionPenDftWindowProto();
      }
      PenRoiDft.MergeFrom(other.PenRoiDft);
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // Reads tags until 0. A tag that matches no case below, including a known field with the wrong
    // wire type, goes to the unknown-field set.
    while ((tag = input.ReadTag()) != 0) {
    switch(tag) {
        default:
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 8: {
          CycleNumber = input.ReadUInt32();
          break;
        }
        case 16: {
          windowType_ = (global::WindowTypeProto) input.ReadEnum();
          break;
        }
        case 24: {
          SampleMwTimestampUnix = input.ReadInt64();
          break;
        }
        // Field 4 is read into the existing centroid position, created on first encounter, so
        // repeated occurrences merge.
        case 34: {
          if (penCentroidPosition_ == null) {
            PenCentroidPosition = new global::PenPositionInWindowProto();
          }
          input.ReadMessage(PenCentroidPosition);
          break;
        }
        // Tag 42 reads field 5 into the existing DFT window or a new one.
        case 42: {
          if (penRoiDft_ == null) {
            PenRoiDft = new global::CombinedSectionPenDftWindowProto();
          }
          input.ReadMessage(PenRoiDft);
          break;
        }
      }
    }
  }

}

#endregion


#endregion Designer generated code
