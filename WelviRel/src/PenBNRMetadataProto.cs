/*
 * Top-level metadata message: a list of frequency entries, which hold axes that in turn hold
 * sections, plus a cycle number, a region index and four enum settings. Parser or
 * MergeFrom(CodedInputStream) fills it from the wire, recursing through FrequencyDataProto and
 * AxisDataProto. WriteTo and CalculateSize rebuild the same nesting, writing enums as their int
 * values. Every operation treats zero as unset for scalars and enums: a zero is never written or
 * hashed, and MergeFrom(PenBNRMetadataProto) never applies one.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
#region Messages
public sealed class PenBNRMetadataProto : pb::IMessage<PenBNRMetadataProto> {
  private static readonly pb::MessageParser<PenBNRMetadataProto> _parser = new pb::MessageParser<PenBNRMetadataProto>(() => new PenBNRMetadataProto());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<PenBNRMetadataProto> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Index 7 follows FrequencyDataProto's 6 in the PenBNRMetadataReflection message list; a wrong
    // index would pair this class with another message's schema.
    get { return global::PenBNRMetadataReflection.Descriptor.MessageTypes[7]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  /// <summary>
  /// Holds anything read under an unmatched tag, including field number 6, which this class has no
  /// case for.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public PenBNRMetadataProto() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public PenBNRMetadataProto(PenBNRMetadataProto other) : this() {
    // Only the frequency list needs Clone; the other six fields are value types and copy by
    // assignment.
    freqData_ = other.freqData_.Clone();
    cycleNumber_ = other.cycleNumber_;
    windowType_ = other.windowType_;
    regionIndex_ = other.regionIndex_;
    gainSetPen_ = other.gainSetPen_;
    hoverHeight_ = other.hoverHeight_;
    penSearchRangeTip_ = other.penSearchRangeTip_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public PenBNRMetadataProto Clone() {
    return new PenBNRMetadataProto(this);
  }

  /// <summary>Field number for the "FreqData" field.</summary>
  public const int FreqDataFieldNumber = 1;
  /// <summary>
  /// Tag 10 (1 &lt;&lt; 3 | 2) writes each FrequencyDataProto as a length-delimited submessage.
  /// </summary>
  private static readonly pb::FieldCodec<global::FrequencyDataProto> _repeated_freqData_codec
      = pb::FieldCodec.ForMessage(10, global::FrequencyDataProto.Parser);
  private readonly pbc::RepeatedField<global::FrequencyDataProto> freqData_ = new pbc::RepeatedField<global::FrequencyDataProto>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<global::FrequencyDataProto> FreqData {
    get { return freqData_; }
  }

  /// <summary>Field number for the "CycleNumber" field.</summary>
  public const int CycleNumberFieldNumber = 2;
  private uint cycleNumber_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint CycleNumber {
    get { return cycleNumber_; }
    set {
      cycleNumber_ = value;
    }
  }

  /// <summary>Field number for the "WindowType" field.</summary>
  public const int WindowTypeFieldNumber = 3;
  /// <summary>
  /// The enum's zero member is the default, and any int read from the wire is stored even if the
  /// enum type names no member with that value.
  /// </summary>
  private global::WindowTypeProto windowType_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::WindowTypeProto WindowType {
    get { return windowType_; }
    set {
      windowType_ = value;
    }
  }

  /// <summary>Field number for the "RegionIndex" field.</summary>
  public const int RegionIndexFieldNumber = 4;
  private uint regionIndex_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint RegionIndex {
    get { return regionIndex_; }
    set {
      regionIndex_ = value;
    }
  }

  /// <summary>Field number for the "GainSetPen" field.</summary>
  public const int GainSetPenFieldNumber = 5;
  private global::GainSetProto gainSetPen_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::GainSetProto GainSetPen {
    get { return gainSetPen_; }
    set {
      gainSetPen_ = value;
    }
  }

  /// <summary>Field number for the "HoverHeight" field.</summary>
  public const int HoverHeightFieldNumber = 7;
  /// <summary>
  /// Field number 7 gives the varint tag 56 (7 &lt;&lt; 3 | 0), and field 8 below gives 64.
  /// </summary>
  private global::PenBNREnum.Types.ePEN_HOVER_HEIGHT_PROTO hoverHeight_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::PenBNREnum.Types.ePEN_HOVER_HEIGHT_PROTO HoverHeight {
    get { return hoverHeight_; }
    set {
      hoverHeight_ = value;
    }
  }

  /// <summary>Field number for the "PenSearchRangeTip" field.</summary>
  public const int PenSearchRangeTipFieldNumber = 8;
  private global::PenBNREnum.Types.ePEN_SEARCH_RANGE_PROTO penSearchRangeTip_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::PenBNREnum.Types.ePEN_SEARCH_RANGE_PROTO PenSearchRangeTip {
    get { return penSearchRangeTip_; }
    set {
      penSearchRangeTip_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as PenBNRMetadataProto);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(PenBNRMetadataProto other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Enums compare by their int value, and the frequency list is compared in order, down through
    // every axis and section.
    if(!freqData_.Equals(other.freqData_)) return false;
    if (CycleNumber != other.CycleNumber) return false;
    if (WindowType != other.WindowType) return false;
    if (RegionIndex != other.RegionIndex) return false;
    if (GainSetPen != other.GainSetPen) return false;
    if (HoverHeight != other.HoverHeight) return false;
    if (PenSearchRangeTip != other.PenSearchRangeTip) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    // Enum fields are tested against 0, their default, before hashing, in step with WriteTo
    // skipping them.
    int hash = 1;
    hash ^= freqData_.GetHashCode();
    if (CycleNumber != 0) hash ^= CycleNumber.GetHashCode();
    if (WindowType != 0) hash ^= WindowType.GetHashCode();
    if (RegionIndex != 0) hash ^= RegionIndex.GetHashCode();
    if (GainSetPen != 0) hash ^= GainSetPen.GetHashCode();
    if (HoverHeight != 0) hash ^= HoverHeight.GetHashCode();
    if (PenSearchRangeTip != 0) hash ^= PenSearchRangeTip.GetHashCode();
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
    // The frequency list goes first, then each nonzero scalar or enum in field-number order;
    // unknown fields, including any field 6 read earlier, go last.
    freqData_.WriteTo(output, _repeated_freqData_codec);
    if (CycleNumber != 0) {
      output.WriteRawTag(16);
      output.WriteUInt32(CycleNumber);
    }
    if (WindowType != 0) {
      output.WriteRawTag(24);
      // WriteEnum takes the int value, so an enum value with no named member is still written
      // exactly as it was read.
      output.WriteEnum((int) WindowType);
    }
    if (RegionIndex != 0) {
      output.WriteRawTag(32);
      output.WriteUInt32(RegionIndex);
    }
    if (GainSetPen != 0) {
      output.WriteRawTag(40);
      output.WriteEnum((int) GainSetPen);
    }
    if (HoverHeight != 0) {
      output.WriteRawTag(56);
      output.WriteEnum((int) HoverHeight);
    }
    if (PenSearchRangeTip != 0) {
      output.WriteRawTag(64);
      output.WriteEnum((int) PenSearchRangeTip);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    // Each scalar or enum adds 1 tag byte plus its varint length; for example, a CycleNumber of
    // 70000 adds 1 + 3 = 4 bytes.
    int size = 0;
    size += freqData_.CalculateSize(_repeated_freqData_codec);
    if (CycleNumber != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(CycleNumber);
    }
    if (WindowType != 0) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) WindowType);
    }
    if (RegionIndex != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(RegionIndex);
    }
    if (GainSetPen != 0) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) GainSetPen);
    }
    if (HoverHeight != 0) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) HoverHeight);
    }
    if (PenSearchRangeTip != 0) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) PenSearchRangeTip);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(PenBNRMetadataProto other) {
    if (other == null) {
      return;
    }
    freqData_.Add(other.freqData_);
    if (other.CycleNumber != 0) {
      CycleNumber = other.CycleNumber;
    }
    if (other.WindowType != 0) {
      WindowType = other.WindowType;
    }
    if (other.RegionIndex != 0) {
      RegionIndex = other.RegionIndex;
    }
    if (other.GainSetPen != 0) {
      GainSetPen = other.GainSetPen;
    }
    if (other.HoverHeight != 0) {
      HoverHeight = other.HoverHeight;
    }
    if (other.PenSearchRangeTip != 0) {
      PenSearchRangeTip = other.PenSearchRangeTip;
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
    // A later occurrence of a scalar or enum tag overwrites an earlier one, while each tag 10
    // appends one frequency entry.
    switch(tag) {
        default:
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 10: {
          freqData_.AddEntriesFrom(input, _repeated_freqData_codec);
          break;
        }
        case 16: {
          CycleNumber = input.ReadUInt32();
          break;
        }
        case 24: {
          // The cast keeps whatever int was read, so an unnamed value passes through to WriteTo
          // unchanged.
          WindowType = (global::WindowTypeProto) input.ReadEnum();
          break;
        }
        case 32: {
          RegionIndex = input.ReadUInt32();
          break;
        }
        case 40: {
          GainSetPen = (global::GainSetProto) input.ReadEnum();
          break;
        }
        case 56: {
          HoverHeight = (global::PenBNREnum.Types.ePEN_HOVER_HEIGHT_PROTO) input.ReadEnum();
          break;
        }
        case 64: {
          PenSearchRangeTip = (global::PenBNREnum.Types.ePEN_SEARCH_RANGE_PROTO) input.ReadEnum();
          break;
        }
      }
    }
  }

}

#endregion

#endregion Designer generated code
