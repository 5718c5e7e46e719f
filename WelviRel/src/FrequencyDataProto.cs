/*
 * Holds one frequency entry as a protobuf message: a list of axis messages plus a frequency index
 * and a frequency value, both unsigned. Reading, writing, sizing, equality, hashing, cloning and
 * merging each walk these three fields and then the unknown-field set. WriteTo and CalculateSize
 * must agree byte for byte, because an enclosing message writes this one behind a length prefix.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
#region Messages
public sealed class FrequencyDataProto : pb::IMessage<FrequencyDataProto> {
  private static readonly pb::MessageParser<FrequencyDataProto> _parser = new pb::MessageParser<FrequencyDataProto>(() => new FrequencyDataProto());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<FrequencyDataProto> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Index 6 is this message's position in the PenBNRMetadataReflection message list, one after
    // AxisDataProto's 5.
    get { return global::PenBNRMetadataReflection.Descriptor.MessageTypes[6]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  /// <summary>
  /// Keeps fields read under unrecognized tags, so that a parse followed by WriteTo does not drop
  /// them.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public FrequencyDataProto() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public FrequencyDataProto(FrequencyDataProto other) : this() {
    // The axis list is cloned rather than shared, and the two scalars copy by value.
    axisData_ = other.axisData_.Clone();
    frequencyIndex_ = other.frequencyIndex_;
    frequencyHz_ = other.frequencyHz_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public FrequencyDataProto Clone() {
    return new FrequencyDataProto(this);
  }

  /// <summary>Field number for the "AxisData" field.</summary>
  public const int AxisDataFieldNumber = 1;
  /// <summary>
  /// Tag 10 (1 &lt;&lt; 3 | 2) marks each AxisDataProto element as a length-delimited submessage;
  /// the same codec serves reading, writing and sizing.
  /// </summary>
  private static readonly pb::FieldCodec<global::AxisDataProto> _repeated_axisData_codec
      = pb::FieldCodec.ForMessage(10, global::AxisDataProto.Parser);
  private readonly pbc::RepeatedField<global::AxisDataProto> axisData_ = new pbc::RepeatedField<global::AxisDataProto>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<global::AxisDataProto> AxisData {
    get { return axisData_; }
  }

  /// <summary>Field number for the "FrequencyIndex" field.</summary>
  public const int FrequencyIndexFieldNumber = 2;
  private uint frequencyIndex_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint FrequencyIndex {
    get { return frequencyIndex_; }
    set {
      frequencyIndex_ = value;
    }
  }

  /// <summary>Field number for the "FrequencyHz" field.</summary>
  public const int FrequencyHzFieldNumber = 3;
  /// <summary>
  /// As a uint it holds 0 to 4294967295, and 0 counts as unset and is not written.
  /// </summary>
  private uint frequencyHz_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint FrequencyHz {
    get { return frequencyHz_; }
    set {
      frequencyHz_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as FrequencyDataProto);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(FrequencyDataProto other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // The axis lists are compared element by element through AxisDataProto.Equals, so a difference
    // in any nested section makes two frequencies unequal.
    if(!axisData_.Equals(other.axisData_)) return false;
    if (FrequencyIndex != other.FrequencyIndex) return false;
    if (FrequencyHz != other.FrequencyHz) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    // Hashing only nonzero scalars keeps equal messages at equal hashes, since zero and unset are
    // the same value for Equals.
    int hash = 1;
    hash ^= axisData_.GetHashCode();
    if (FrequencyIndex != 0) hash ^= FrequencyIndex.GetHashCode();
    if (FrequencyHz != 0) hash ^= FrequencyHz.GetHashCode();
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
    // Each axis is written as tag 10, then its length, then its bytes; an empty list writes
    // nothing.
    axisData_.WriteTo(output, _repeated_axisData_codec);
    if (FrequencyIndex != 0) {
      output.WriteRawTag(16);
      output.WriteUInt32(FrequencyIndex);
    }
    if (FrequencyHz != 0) {
      // 24 is field 3 as a varint (3 << 3 | 0).
      output.WriteRawTag(24);
      output.WriteUInt32(FrequencyHz);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    // For example, one empty AxisDataProto plus a FrequencyIndex of 1 gives 2 bytes for the list
    // (tag and zero length) and 2 for the index (tag and one varint byte), 4 bytes in all.
    int size = 0;
    size += axisData_.CalculateSize(_repeated_axisData_codec);
    if (FrequencyIndex != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(FrequencyIndex);
    }
    if (FrequencyHz != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(FrequencyHz);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(FrequencyDataProto other) {
    if (other == null) {
      return;
    }
    axisData_.Add(other.axisData_);
    if (other.FrequencyIndex != 0) {
      FrequencyIndex = other.FrequencyIndex;
    }
    if (other.FrequencyHz != 0) {
      FrequencyHz = other.FrequencyHz;
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // Each tag 10 appends one axis, while a repeated scalar tag keeps the last value read.
    while ((tag = input.ReadTag()) != 0) {
    switch(tag) {
        default:
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 10: {
          axisData_.AddEntriesFrom(input, _repeated_axisData_codec);
          break;
        }
        case 16: {
          FrequencyIndex = input.ReadUInt32();
          break;
        }
        case 24: {
          FrequencyHz = input.ReadUInt32();
          break;
        }
      }
    }
  }

}

#endregion

#endregion Designer generated code
