/*
 * Holds one axis entry of the metadata as a protobuf message: a list of section messages, a list
 * of per-antenna validity enums, two optional submessages and two unsigned indices. Parsing goes
 * through Parser or MergeFrom(CodedInputStream), which dispatches on each wire tag and keeps
 * unrecognized tags in _unknownFields. WriteTo emits the known fields in field-number order and
 * then appends those unknown fields, and CalculateSize has to give exactly the byte count WriteTo
 * produces. Equals, GetHashCode, the copy constructor and MergeFrom(AxisDataProto) all walk the
 * same six fields plus the unknown set, so a field added in one of them has to be added in all.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
#region Messages
public sealed class AxisDataProto : pb::IMessage<AxisDataProto> {
  /// <summary>
  /// Shared parser whose factory gives each parse a fresh empty instance, which
  /// MergeFrom(CodedInputStream) then fills.
  /// </summary>
  private static readonly pb::MessageParser<AxisDataProto> _parser = new pb::MessageParser<AxisDataProto>(() => new AxisDataProto());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<AxisDataProto> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // The descriptor is looked up by position, so index 5 has to stay in step with the order of
    // message types held by PenBNRMetadataReflection.
    get { return global::PenBNRMetadataReflection.Descriptor.MessageTypes[5]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  /// <summary>
  /// Stays null until a tag with no matching case is read or another message's unknown fields are
  /// merged in; while null it adds nothing to size, output or hash.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public AxisDataProto() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public AxisDataProto(AxisDataProto other) : this() {
    // Repeated fields and present submessages are copied through Clone, while a null submessage
    // stays null, so absence carries over into the copy instead of turning into an empty message.
    sectionData_ = other.sectionData_.Clone();
    rOISectionIndex_ = other.rOISectionIndex_;
    isAntValid_ = other.isAntValid_.Clone();
    outputData_ = other.outputData_ != null ? other.outputData_.Clone() : null;
    axisIndex_ = other.axisIndex_;
    maxDftCleanedAnt_ = other.maxDftCleanedAnt_ != null ? other.maxDftCleanedAnt_.Clone() : null;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public AxisDataProto Clone() {
    return new AxisDataProto(this);
  }

  /// <summary>Field number for the "SectionData" field.</summary>
  public const int SectionDataFieldNumber = 1;
  /// <summary>
  /// Tag 10 is field 1 with wire type 2 (1 &lt;&lt; 3 | 2), the length-delimited form that each
  /// SectionDataProto element is written with.
  /// </summary>
  private static readonly pb::FieldCodec<global::SectionDataProto> _repeated_sectionData_codec
      = pb::FieldCodec.ForMessage(10, global::SectionDataProto.Parser);
  private readonly pbc::RepeatedField<global::SectionDataProto> sectionData_ = new pbc::RepeatedField<global::SectionDataProto>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<global::SectionDataProto> SectionData {
    get { return sectionData_; }
  }

  /// <summary>Field number for the "ROISectionIndex" field.</summary>
  public const int ROISectionIndexFieldNumber = 2;
  /// <summary>
  /// Zero is the default: WriteTo and CalculateSize skip it, so a zero value and an unset one look
  /// the same on the wire.
  /// </summary>
  private uint rOISectionIndex_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint ROISectionIndex {
    get { return rOISectionIndex_; }
    set {
      rOISectionIndex_ = value;
    }
  }

  /// <summary>Field number for the "IsAntValid" field.</summary>
  public const int IsAntValidFieldNumber = 3;
  /// <summary>
  /// The list is written packed under tag 26 (3 &lt;&lt; 3 | 2); the two lambdas only convert
  /// between the enum and its int value.
  /// </summary>
  private static readonly pb::FieldCodec<global::PenBNREnum.Types.eANT_VALIDITY_STATE_PROTO> _repeated_isAntValid_codec
      = pb::FieldCodec.ForEnum(26, x => (int) x, x => (global::PenBNREnum.Types.eANT_VALIDITY_STATE_PROTO) x);
  private readonly pbc::RepeatedField<global::PenBNREnum.Types.eANT_VALIDITY_STATE_PROTO> isAntValid_ = new pbc::RepeatedField<global::PenBNREnum.Types.eANT_VALIDITY_STATE_PROTO>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<global::PenBNREnum.Types.eANT_VALIDITY_STATE_PROTO> IsAntValid {
    get { return isAntValid_; }
  }

  /// <summary>Field number for the "OutputData" field.</summary>
  public const int OutputDataFieldNumber = 4;
  /// <summary>
  /// Null means absent; both MergeFrom overloads create an instance the first time one is needed.
  /// </summary>
  private global::OutputDataProto outputData_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::OutputDataProto OutputData {
    get { return outputData_; }
    set {
      outputData_ = value;
    }
  }

  /// <summary>Field number for the "AxisIndex" field.</summary>
  public const int AxisIndexFieldNumber = 5;
  private uint axisIndex_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint AxisIndex {
    get { return axisIndex_; }
    set {
      axisIndex_ = value;
    }
  }

  /// <summary>Field number for the "MaxDftCleanedAnt" field.</summary>
  public const int MaxDftCleanedAntFieldNumber = 6;
  private global::ComplexProto maxDftCleanedAnt_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::ComplexProto MaxDftCleanedAnt {
    get { return maxDftCleanedAnt_; }
    set {
      maxDftCleanedAnt_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as AxisDataProto);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(AxisDataProto other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // RepeatedField equality compares counts and then elements in order, so the same items in a
    // different order are unequal.
    if(!sectionData_.Equals(other.sectionData_)) return false;
    if (ROISectionIndex != other.ROISectionIndex) return false;
    if(!isAntValid_.Equals(other.isAntValid_)) return false;
    // object.Equals tolerates null on either side, so two absent submessages compare equal, while
    // one absent and one empty do not.
    if (!object.Equals(OutputData, other.OutputData)) return false;
    if (AxisIndex != other.AxisIndex) return false;
    if (!object.Equals(MaxDftCleanedAnt, other.MaxDftCleanedAnt)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    // Zero scalars and null submessages are left out, matching how WriteTo skips them; XOR makes
    // the result independent of the order in which the terms are folded in.
    int hash = 1;
    hash ^= sectionData_.GetHashCode();
    if (ROISectionIndex != 0) hash ^= ROISectionIndex.GetHashCode();
    hash ^= isAntValid_.GetHashCode();
    if (outputData_ != null) hash ^= OutputData.GetHashCode();
    if (AxisIndex != 0) hash ^= AxisIndex.GetHashCode();
    if (maxDftCleanedAnt_ != null) hash ^= MaxDftCleanedAnt.GetHashCode();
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
    // Fields go out in ascending field number with unknown fields last, and CalculateSize must
    // count exactly these same parts.
    sectionData_.WriteTo(output, _repeated_sectionData_codec);
    if (ROISectionIndex != 0) {
      // 16 is field 2 with varint wire type 0 (2 << 3 | 0).
      output.WriteRawTag(16);
      output.WriteUInt32(ROISectionIndex);
    }
    isAntValid_.WriteTo(output, _repeated_isAntValid_codec);
    if (outputData_ != null) {
      // 34 is field 4, length-delimited (4 << 3 | 2); WriteMessage writes the nested message's
      // length before its bytes.
      output.WriteRawTag(34);
      output.WriteMessage(OutputData);
    }
    if (AxisIndex != 0) {
      output.WriteRawTag(40);
      output.WriteUInt32(AxisIndex);
    }
    if (maxDftCleanedAnt_ != null) {
      output.WriteRawTag(50);
      output.WriteMessage(MaxDftCleanedAnt);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    // Each constant 1 is the tag, which fits in one varint byte because every tag here is below
    // 128; for example, an AxisIndex of 300 adds 1 + 2 = 3 bytes.
    int size = 0;
    size += sectionData_.CalculateSize(_repeated_sectionData_codec);
    if (ROISectionIndex != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(ROISectionIndex);
    }
    size += isAntValid_.CalculateSize(_repeated_isAntValid_codec);
    if (outputData_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(OutputData);
    }
    if (AxisIndex != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(AxisIndex);
    }
    if (maxDftCleanedAnt_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(MaxDftCleanedAnt);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(AxisDataProto other) {
    if (other == null) {
      return;
    }
    sectionData_.Add(other.sectionData_);
    if (other.ROISectionIndex != 0) {
      ROISectionIndex = other.ROISectionIndex;
    }
    isAntValid_.Add(other.isAntValid_);
    if (other.outputData_ != null) {
      if (outputData_ == null) {
        OutputData = new global::OutputDataProto();
      }
      OutputData.MergeFrom(other.OutputData);
    }
    if (other.AxisIndex != 0) {
      AxisIndex = other.AxisIndex;
    }
    if (other.maxDftCleanedAnt_ != null) {
      if (maxDftCleanedAnt_ == null) {
        MaxDftCleanedAnt = new global::ComplexProto();
      }
      MaxDftCleanedAnt.MergeFrom(other.MaxDftCleanedAnt);
    }
    // UnknownFieldSet.MergeFrom returns the combined set rather than changing one in place, which
    // is why the result is assigned back.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // ReadTag yields 0 at the end of the input or of the current length limit, which ends the
    // loop; an unmatched tag goes into _unknownFields so it is written back out later.
    while ((tag = input.ReadTag()) != 0) {
    switch(tag) {
        default:
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 10: {
          sectionData_.AddEntriesFrom(input, _repeated_sectionData_codec);
          break;
        }
        case 16: {
          ROISectionIndex = input.ReadUInt32();
          break;
        }
        // Both encodings of field 3 are accepted: 26 is the packed length-delimited form and 24 (3
        // << 3 | 0) a single varint value, and AddEntriesFrom appends in either case.
        case 26:
        case 24: {
          isAntValid_.AddEntriesFrom(input, _repeated_isAntValid_codec);
          break;
        }
        case 34: {
          // Reading merges into any existing instance, so if tag 34 appears twice the two
          // submessages are combined rather than the second replacing the first.
          if (outputData_ == null) {
            OutputData = new global::OutputDataProto();
          }
          input.ReadMessage(OutputData);
          break;
        }
        case 40: {
          AxisIndex = input.ReadUInt32();
          break;
        }
        case 50: {
          if (maxDftCleanedAnt_ == null) {
            MaxDftCleanedAnt = new global::ComplexProto();
          }
          input.ReadMessage(MaxDftCleanedAnt);
          break;
        }
      }
    }
  }

}

#endregion

#endregion Designer generated code
