/*
 * Holds one Protocol Buffers message made of a cycle number, a window type, eight unsigned tip and
 * ring region positions and a list of TouchedAntsProto entries, and converts it to and from the
 * binary wire format. WriteTo and CalculateSize go through the fields in the same order and skip
 * any scalar left at zero or Unknown, so a default message encodes to zero bytes.
 * MergeFrom(CodedInputStream) reads tags until the input ends. Tags it does not recognise are kept
 * in _unknownFields and written back out, so they survive a read-then-write round trip. Clone,
 * Equals and GetHashCode all take every field into account, including the list and the unknown
 * fields.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
#region Messages
public sealed class PenPreProcessingCommonProto : pb::IMessage<PenPreProcessingCommonProto> {
  /// <summary>
  /// Each parse calls the factory to get a fresh, empty instance, which MergeFrom(CodedInputStream)
  /// then fills, so parsed messages never share state.
  /// </summary>
  private static readonly pb::MessageParser<PenPreProcessingCommonProto> _parser = new pb::MessageParser<PenPreProcessingCommonProto>(() => new PenPreProcessingCommonProto());
  /// <summary>
  /// Stays null until an unrecognised tag is read or merged in, which is why WriteTo, CalculateSize
  /// and GetHashCode test it for null before using it.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<PenPreProcessingCommonProto> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Index 0 ties this class to the first message type listed in
    // PenPreProcessingCommonReflection, so that ordering must match this class.
    get { return global::PenPreProcessingCommonReflection.Descriptor.MessageTypes[0]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public PenPreProcessingCommonProto() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public PenPreProcessingCommonProto(PenPreProcessingCommonProto other) : this() {
    cycleNumber_ = other.cycleNumber_;
    windowType_ = other.windowType_;
    tipRoiDataSelectionAxisShortStartPos_ = other.tipRoiDataSelectionAxisShortStartPos_;
    tipRoiDataSelectionAxisShortEndPos_ = other.tipRoiDataSelectionAxisShortEndPos_;
    tipRoiDataSelectionAxisLongStartPos_ = other.tipRoiDataSelectionAxisLongStartPos_;
    tipRoiDataSelectionAxisLongEndPos_ = other.tipRoiDataSelectionAxisLongEndPos_;
    ringRoiDataSelectionAxisShortStartPos_ = other.ringRoiDataSelectionAxisShortStartPos_;
    ringRoiDataSelectionAxisShortEndPos_ = other.ringRoiDataSelectionAxisShortEndPos_;
    ringRoiDataSelectionAxisLongStartPos_ = other.ringRoiDataSelectionAxisLongStartPos_;
    ringRoiDataSelectionAxisLongEndPos_ = other.ringRoiDataSelectionAxisLongEndPos_;
    touchedAnts_ = other.touchedAnts_.Clone();
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public PenPreProcessingCommonProto Clone() {
    return new PenPreProcessingCommonProto(this);
  }

  /// <summary>Field number for the "cycleNumber" field.</summary>
  public const int CycleNumberFieldNumber = 1;
  /// <summary>
  /// Zero is the default and counts as absent: it is neither written, merged nor hashed. A value
  /// set to 0 cannot be told apart from one never set after serialization.
  /// </summary>
  private uint cycleNumber_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint CycleNumber {
    get { return cycleNumber_; }
    set {
      cycleNumber_ = value;
    }
  }

  /// <summary>Field number for the "windowType" field.</summary>
  public const int WindowTypeFieldNumber = 2;
  /// <summary>
  /// Unknown plays the same role for this enum that zero plays for the numeric fields: it is
  /// skipped by WriteTo, CalculateSize, MergeFrom(other) and GetHashCode.
  /// </summary>
  private global::WindowTypeProto windowType_ = global::WindowTypeProto.Unknown;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::WindowTypeProto WindowType {
    get { return windowType_; }
    set {
      windowType_ = value;
    }
  }

  /// <summary>Field number for the "tipRoiDataSelectionAxisShortStartPos" field.</summary>
  public const int TipRoiDataSelectionAxisShortStartPosFieldNumber = 3;
  /// <summary>
  /// This and the next seven positions (fields 3 to 10) follow the same zero-means-absent rule.
  /// Nothing in this class checks that a start position is at or below its end position.
  /// </summary>
  private uint tipRoiDataSelectionAxisShortStartPos_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint TipRoiDataSelectionAxisShortStartPos {
    get { return tipRoiDataSelectionAxisShortStartPos_; }
    set {
      tipRoiDataSelectionAxisShortStartPos_ = value;
    }
  }

  /// <summary>Field number for the "tipRoiDataSelectionAxisShortEndPos" field.</summary>
  public const int TipRoiDataSelectionAxisShortEndPosFieldNumber = 4;
  private uint tipRoiDataSelectionAxisShortEndPos_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint TipRoiDataSelectionAxisShortEndPos {
    get { return tipRoiDataSelectionAxisShortEndPos_; }
    set {
      tipRoiDataSelectionAxisShortEndPos_ = value;
    }
  }

  /// <summary>Field number for the "tipRoiDataSelectionAxisLongStartPos" field.</summary>
  public const int TipRoiDataSelectionAxisLongStartPosFieldNumber = 5;
  private uint tipRoiDataSelectionAxisLongStartPos_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint TipRoiDataSelectionAxisLongStartPos {
    get { return tipRoiDataSelectionAxisLongStartPos_; }
    set {
      tipRoiDataSelectionAxisLongStartPos_ = value;
    }
  }

  /// <summary>Field number for the "tipRoiDataSelectionAxisLongEndPos" field.</summary>
  public const int TipRoiDataSelectionAxisLongEndPosFieldNumber = 6;
  private uint tipRoiDataSelectionAxisLongEndPos_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint TipRoiDataSelectionAxisLongEndPos {
    get { return tipRoiDataSelectionAxisLongEndPos_; }
    set {
      tipRoiDataSelectionAxisLongEndPos_ = value;
    }
  }

  /// <summary>Field number for the "ringRoiDataSelectionAxisShortStartPos" field.</summary>
  public const int RingRoiDataSelectionAxisShortStartPosFieldNumber = 7;
  private uint ringRoiDataSelectionAxisShortStartPos_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint RingRoiDataSelectionAxisShortStartPos {
    get { return ringRoiDataSelectionAxisShortStartPos_; }
    set {
      ringRoiDataSelectionAxisShortStartPos_ = value;
    }
  }

  /// <summary>Field number for the "ringRoiDataSelectionAxisShortEndPos" field.</summary>
  public const int RingRoiDataSelectionAxisShortEndPosFieldNumber = 8;
  private uint ringRoiDataSelectionAxisShortEndPos_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint RingRoiDataSelectionAxisShortEndPos {
    get { return ringRoiDataSelectionAxisShortEndPos_; }
    set {
      ringRoiDataSelectionAxisShortEndPos_ = value;
    }
  }

  /// <summary>Field number for the "ringRoiDataSelectionAxisLongStartPos" field.</summary>
  public const int RingRoiDataSelectionAxisLongStartPosFieldNumber = 9;
  private uint ringRoiDataSelectionAxisLongStartPos_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint RingRoiDataSelectionAxisLongStartPos {
    get { return ringRoiDataSelectionAxisLongStartPos_; }
    set {
      ringRoiDataSelectionAxisLongStartPos_ = value;
    }
  }

  /// <summary>Field number for the "ringRoiDataSelectionAxisLongEndPos" field.</summary>
  public const int RingRoiDataSelectionAxisLongEndPosFieldNumber = 10;
  private uint ringRoiDataSelectionAxisLongEndPos_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint RingRoiDataSelectionAxisLongEndPos {
    get { return ringRoiDataSelectionAxisLongEndPos_; }
    set {
      ringRoiDataSelectionAxisLongEndPos_ = value;
    }
  }

  /// <summary>Field number for the "touchedAnts" field.</summary>
  public const int TouchedAntsFieldNumber = 11;
  /// <summary>
  /// Tag 90 is (11 &lt;&lt; 3) | 2, meaning field 11 with the length-delimited wire type. Each
  /// entry is therefore encoded as its own length-prefixed nested message.
  /// </summary>
  private static readonly pb::FieldCodec<global::TouchedAntsProto> _repeated_touchedAnts_codec
      = pb::FieldCodec.ForMessage(90, global::TouchedAntsProto.Parser);
  /// <summary>
  /// Readonly and exposed without a setter, so the list is never null. Callers change its contents
  /// rather than replacing it.
  /// </summary>
  private readonly pbc::RepeatedField<global::TouchedAntsProto> touchedAnts_ = new pbc::RepeatedField<global::TouchedAntsProto>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<global::TouchedAntsProto> TouchedAnts {
    get { return touchedAnts_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as PenPreProcessingCommonProto);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(PenPreProcessingCommonProto other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (CycleNumber != other.CycleNumber) return false;
    if (WindowType != other.WindowType) return false;
    if (TipRoiDataSelectionAxisShortStartPos != other.TipRoiDataSelectionAxisShortStartPos) return false;
    if (TipRoiDataSelectionAxisShortEndPos != other.TipRoiDataSelectionAxisShortEndPos) return false;
    if (TipRoiDataSelectionAxisLongStartPos != other.TipRoiDataSelectionAxisLongStartPos) return false;
    if (TipRoiDataSelectionAxisLongEndPos != other.TipRoiDataSelectionAxisLongEndPos) return false;
    if (RingRoiDataSelectionAxisShortStartPos != other.RingRoiDataSelectionAxisShortStartPos) return false;
    if (RingRoiDataSelectionAxisShortEndPos != other.RingRoiDataSelectionAxisShortEndPos) return false;
    if (RingRoiDataSelectionAxisLongStartPos != other.RingRoiDataSelectionAxisLongStartPos) return false;
    if (RingRoiDataSelectionAxisLongEndPos != other.RingRoiDataSelectionAxisLongEndPos) return false;
    // The lists are compared entry by entry in order, so the same entries in a different order
    // make the messages unequal.
    if(!touchedAnts_.Equals(other.touchedAnts_)) return false;
    // The static object.Equals handles the case where either unknown-field set is null without
    // throwing.
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    // The hash XORs together the hashes of the non-default fields, so default fields leave it
    // unchanged, consistent with Equals. Equal values cancel, though: if
    // TipRoiDataSelectionAxisShortStartPos and TipRoiDataSelectionAxisShortEndPos are both 5, the
    // result is 1 ^ 5 ^ 5 = 1, the same as when both are 0.
    int hash = 1;
    if (CycleNumber != 0) hash ^= CycleNumber.GetHashCode();
    if (WindowType != global::WindowTypeProto.Unknown) hash ^= WindowType.GetHashCode();
    if (TipRoiDataSelectionAxisShortStartPos != 0) hash ^= TipRoiDataSelectionAxisShortStartPos.GetHashCode();
    if (TipRoiDataSelectionAxisShortEndPos != 0) hash ^= TipRoiDataSelectionAxisShortEndPos.GetHashCode();
    if (TipRoiDataSelectionAxisLongStartPos != 0) hash ^= TipRoiDataSelectionAxisLongStartPos.GetHashCode();
    if (TipRoiDataSelectionAxisLongEndPos != 0) hash ^= TipRoiDataSelectionAxisLongEndPos.GetHashCode();
    if (RingRoiDataSelectionAxisShortStartPos != 0) hash ^= RingRoiDataSelectionAxisShortStartPos.GetHashCode();
    if (RingRoiDataSelectionAxisShortEndPos != 0) hash ^= RingRoiDataSelectionAxisShortEndPos.GetHashCode();
    if (RingRoiDataSelectionAxisLongStartPos != 0) hash ^= RingRoiDataSelectionAxisLongStartPos.GetHashCode();
    if (RingRoiDataSelectionAxisLongEndPos != 0) hash ^= RingRoiDataSelectionAxisLongEndPos.GetHashCode();
    hash ^= touchedAnts_.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    // Produces JSON text meant for logs and debugging, not the binary format that WriteTo emits.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    // Tag 8 is (1 << 3) | 0, meaning field 1 with the varint wire type. Every raw tag in this
    // method is the field number times 8, because all the scalars are varints.
    if (CycleNumber != 0) {
      output.WriteRawTag(8);
      output.WriteUInt32(CycleNumber);
    }
    if (WindowType != global::WindowTypeProto.Unknown) {
      // The enum is written as its underlying int, so values with no named member are still
      // emitted as their number.
      output.WriteRawTag(16);
      output.WriteEnum((int) WindowType);
    }
    if (TipRoiDataSelectionAxisShortStartPos != 0) {
      // 24 = field 3 × 8. The order of these blocks matches CalculateSize, which must be kept in
      // step with this method.
      output.WriteRawTag(24);
      output.WriteUInt32(TipRoiDataSelectionAxisShortStartPos);
    }
    if (TipRoiDataSelectionAxisShortEndPos != 0) {
      output.WriteRawTag(32);
      output.WriteUInt32(TipRoiDataSelectionAxisShortEndPos);
    }
    if (TipRoiDataSelectionAxisLongStartPos != 0) {
      // 40 = field 5 × 8, and 48 below is field 6, the last of the tip positions.
      output.WriteRawTag(40);
      output.WriteUInt32(TipRoiDataSelectionAxisLongStartPos);
    }
    if (TipRoiDataSelectionAxisLongEndPos != 0) {
      output.WriteRawTag(48);
      output.WriteUInt32(TipRoiDataSelectionAxisLongEndPos);
    }
    if (RingRoiDataSelectionAxisShortStartPos != 0) {
      // 56 through 80 are fields 7 to 10, the ring positions, in the same start/end order as the
      // tip positions.
      output.WriteRawTag(56);
      output.WriteUInt32(RingRoiDataSelectionAxisShortStartPos);
    }
    if (RingRoiDataSelectionAxisShortEndPos != 0) {
      output.WriteRawTag(64);
      output.WriteUInt32(RingRoiDataSelectionAxisShortEndPos);
    }
    if (RingRoiDataSelectionAxisLongStartPos != 0) {
      output.WriteRawTag(72);
      output.WriteUInt32(RingRoiDataSelectionAxisLongStartPos);
    }
    if (RingRoiDataSelectionAxisLongEndPos != 0) {
      output.WriteRawTag(80);
      output.WriteUInt32(RingRoiDataSelectionAxisLongEndPos);
    }
    // Writes a tag-90 record for every entry, and nothing at all when the list is empty.
    touchedAnts_.WriteTo(output, _repeated_touchedAnts_codec);
    // Unknown fields go out last, after all known fields, so data read from a newer schema is
    // passed through unchanged.
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    // Mirrors WriteTo field by field. The 1 added for each field is the tag byte, since every tag
    // here is below 128 and fits in a single varint byte. For example, CycleNumber = 300 needs 2
    // varint bytes because it is at least 128 but below 16384, so it adds 1 + 2 = 3.
    int size = 0;
    if (CycleNumber != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(CycleNumber);
    }
    if (WindowType != global::WindowTypeProto.Unknown) {
      // The enum size is computed from its int value, the same value WriteTo emits.
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) WindowType);
    }
    if (TipRoiDataSelectionAxisShortStartPos != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(TipRoiDataSelectionAxisShortStartPos);
    }
    if (TipRoiDataSelectionAxisShortEndPos != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(TipRoiDataSelectionAxisShortEndPos);
    }
    if (TipRoiDataSelectionAxisLongStartPos != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(TipRoiDataSelectionAxisLongStartPos);
    }
    if (TipRoiDataSelectionAxisLongEndPos != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(TipRoiDataSelectionAxisLongEndPos);
    }
    if (RingRoiDataSelectionAxisShortStartPos != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(RingRoiDataSelectionAxisShortStartPos);
    }
    if (RingRoiDataSelectionAxisShortEndPos != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(RingRoiDataSelectionAxisShortEndPos);
    }
    if (RingRoiDataSelectionAxisLongStartPos != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(RingRoiDataSelectionAxisLongStartPos);
    }
    if (RingRoiDataSelectionAxisLongEndPos != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(RingRoiDataSelectionAxisLongEndPos);
    }
    // Includes the tag byte and the length prefix for each entry as well as the entry's own bytes.
    size += touchedAnts_.CalculateSize(_repeated_touchedAnts_codec);
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(PenPreProcessingCommonProto other) {
    // Merging from null is a no-op rather than an error.
    if (other == null) {
      return;
    }
    // Only non-zero values are copied over, so a merge can never reset a field of this message
    // back to 0 or Unknown.
    if (other.CycleNumber != 0) {
      CycleNumber = other.CycleNumber;
    }
    if (other.WindowType != global::WindowTypeProto.Unknown) {
      WindowType = other.WindowType;
    }
    if (other.TipRoiDataSelectionAxisShortStartPos != 0) {
      TipRoiDataSelectionAxisShortStartPos = other.TipRoiDataSelectionAxisShortStartPos;
    }
    if (other.TipRoiDataSelectionAxisShortEndPos != 0) {
      TipRoiDataSelectionAxisShortEndPos = other.TipRoiDataSelectionAxisShortEndPos;
    }
    if (other.TipRoiDataSelectionAxisLongStartPos != 0) {
      TipRoiDataSelectionAxisLongStartPos = other.TipRoiDataSelectionAxisLongStartPos;
    }
    if (other.TipRoiDataSelectionAxisLongEndPos != 0) {
      TipRoiDataSelectionAxisLongEndPos = other.TipRoiDataSelectionAxisLongEndPos;
    }
    if (other.RingRoiDataSelectionAxisShortStartPos != 0) {
      RingRoiDataSelectionAxisShortStartPos = other.RingRoiDataSelectionAxisShortStartPos;
    }
    if (other.RingRoiDataSelectionAxisShortEndPos != 0) {
      RingRoiDataSelectionAxisShortEndPos = other.RingRoiDataSelectionAxisShortEndPos;
    }
    if (other.RingRoiDataSelectionAxisLongStartPos != 0) {
      RingRoiDataSelectionAxisLongStartPos = other.RingRoiDataSelectionAxisLongStartPos;
    }
    if (other.RingRoiDataSelectionAxisLongEndPos != 0) {
      RingRoiDataSelectionAxisLongEndPos = other.RingRoiDataSelectionAxisLongEndPos;
    }
    // Appends the other message's entries after the existing ones instead of replacing them, so
    // merging the same message twice doubles the list.
    touchedAnts_.Add(other.touchedAnts_);
    // Combines both unknown-field sets. Either side may be null.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // ReadTag returns 0 at the end of the input, which ends the loop. The caller's stream limits
    // decide how much is read.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        // Any tag not listed below ends up here, including a known field number that arrives with
        // an unexpected wire type. Such tags are stored rather than dropped.
        default:
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 8: {
          // If a scalar tag appears more than once, the last value read wins. A zero read here is
          // stored, unlike in MergeFrom(other).
          CycleNumber = input.ReadUInt32();
          break;
        }
        case 16: {
          // The int is cast without a range check, so numbers with no named member of
          // WindowTypeProto are kept as they are.
          WindowType = (global::WindowTypeProto) input.ReadEnum();
          break;
        }
        case 24: {
          TipRoiDataSelectionAxisShortStartPos = input.ReadUInt32();
          break;
        }
        case 32: {
          TipRoiDataSelectionAxisShortEndPos = input.ReadUInt32();
          break;
        }
        case 40: {
          TipRoiDataSelectionAxisLongStartPos = input.ReadUInt32();
          break;
        }
        case 48: {
          TipRoiDataSelectionAxisLongEndPos = input.ReadUInt32();
          break;
        }
        case 56: {
          RingRoiDataSelectionAxisShortStartPos = input.ReadUInt32();
          break;
        }
        case 64: {
          RingRoiDataSelectionAxisShortEndPos = input.ReadUInt32();
          break;
        }
        case 72: {
          RingRoiDataSelectionAxisLongStartPos = input.ReadUInt32();
          break;
        }
        case 80: {
          RingRoiDataSelectionAxisLongEndPos = input.ReadUInt32();
          break;
        }
        case 90: {
          // Each tag-90 occurrence adds entries parsed with TouchedAntsProto.Parser, so entries
          // spread across the input accumulate in the order they are read.
          touchedAnts_.AddEntriesFrom(input, _repeated_touchedAnts_codec);
          break;
        }
      }
    }
  }
}

#endregion

#endregion Designer generated code
