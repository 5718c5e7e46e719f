/*
 * Defines a protobuf message with five scalar fields, a repeated uint32 list and an optional
 * nested HeatMapProto, and implements the Google.Protobuf IMessage contract for it. WriteTo and
 * CalculateSize walk the fields in field-number order and must agree byte for byte, because the
 * library sizes buffers and nested length prefixes from CalculateSize before calling WriteTo.
 * Parser creates an empty instance and fills it through MergeFrom(CodedInputStream).
 * MergeFrom(other) follows the proto3 rule that a zero, false or null field is unset and leaves
 * the target unchanged. Tags the parser does not recognise are kept in _unknownFields and written
 * back out, so they survive a round trip.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
#region Messages
public sealed class FingerEffectBnrInInProto : pb::IMessage<FingerEffectBnrInInProto> {
  /// <summary>
  /// Shared parser; its factory lambda gives each parse a fresh instance for
  /// MergeFrom(CodedInputStream) to fill.
  /// </summary>
  private static readonly pb::MessageParser<FingerEffectBnrInInProto> _parser = new pb::MessageParser<FingerEffectBnrInInProto>(() => new FingerEffectBnrInInProto());
  /// <summary>
  /// Stays null until an unrecognised tag is read or merged in, so each member checks for null
  /// before using it.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<FingerEffectBnrInInProto> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Index 0 ties this class to the first message type in the reflection descriptor; reordering
    // the messages there would return the wrong descriptor.
    get { return global::FingerEffectBnrInReflection.Descriptor.MessageTypes[0]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public FingerEffectBnrInInProto() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public FingerEffectBnrInInProto(FingerEffectBnrInInProto other) : this() {
    // Deep copy: scalars are copied by value, while the list and the nested message are cloned so
    // the copy shares no mutable state with other.
    cycleNumber_ = other.cycleNumber_;
    touchGainSet_ = other.touchGainSet_;
    currentWorkingBand_ = other.currentWorkingBand_;
    numberOfTouchTrackFrequencies_ = other.numberOfTouchTrackFrequencies_;
    isFrameNoisy_ = other.isFrameNoisy_;
    nsrPerFrequency_ = other.nsrPerFrequency_.Clone();
    // A null source stays null, so an unset HeatMap stays unset in the copy rather than becoming
    // an empty message.
    heatMap_ = other.heatMap_ != null ? other.heatMap_.Clone() : null;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public FingerEffectBnrInInProto Clone() {
    return new FingerEffectBnrInInProto(this);
  }

  /// <summary>Field number for the "CycleNumber" field.</summary>
  public const int CycleNumberFieldNumber = 1;
  private uint cycleNumber_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint CycleNumber {
    get { return cycleNumber_; }
    set {
      cycleNumber_ = value;
    }
  }

  /// <summary>Field number for the "TouchGainSet" field.</summary>
  public const int TouchGainSetFieldNumber = 2;
  /// <summary>
  /// 0 is the proto3 enum default, which WriteTo treats as unset and skips.
  /// </summary>
  private global::GainSetProto touchGainSet_ = 0;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::GainSetProto TouchGainSet {
    get { return touchGainSet_; }
    set {
      touchGainSet_ = value;
    }
  }

  /// <summary>Field number for the "CurrentWorkingBand" field.</summary>
  public const int CurrentWorkingBandFieldNumber = 3;
  private uint currentWorkingBand_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint CurrentWorkingBand {
    get { return currentWorkingBand_; }
    set {
      currentWorkingBand_ = value;
    }
  }

  /// <summary>Field number for the "NumberOfTouchTrackFrequencies" field.</summary>
  public const int NumberOfTouchTrackFrequenciesFieldNumber = 4;
  private uint numberOfTouchTrackFrequencies_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint NumberOfTouchTrackFrequencies {
    get { return numberOfTouchTrackFrequencies_; }
    set {
      numberOfTouchTrackFrequencies_ = value;
    }
  }

  /// <summary>Field number for the "IsFrameNoisy" field.</summary>
  public const int IsFrameNoisyFieldNumber = 5;
  private bool isFrameNoisy_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool IsFrameNoisy {
    get { return isFrameNoisy_; }
    set {
      isFrameNoisy_ = value;
    }
  }

  /// <summary>Field number for the "NsrPerFrequency" field.</summary>
  public const int NsrPerFrequencyFieldNumber = 6;
  /// <summary>
  /// Tag 50 is (6 &lt;&lt; 3) | 2, field 6 with the length-delimited wire type, so the list is
  /// written packed: one tag, one length, then the varints.
  /// </summary>
  private static readonly pb::FieldCodec<uint> _repeated_nsrPerFrequency_codec
      = pb::FieldCodec.ForUInt32(50);
  /// <summary>
  /// Readonly with a getter only, so callers change the list in place and it is never null.
  /// </summary>
  private readonly pbc::RepeatedField<uint> nsrPerFrequency_ = new pbc::RepeatedField<uint>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<uint> NsrPerFrequency {
    get { return nsrPerFrequency_; }
  }

  /// <summary>Field number for the "HeatMap" field.</summary>
  public const int HeatMapFieldNumber = 7;
  /// <summary>
  /// Null means unset; a non-null but empty HeatMapProto is still written, as tag 58 followed by
  /// length 0.
  /// </summary>
  private global::HeatMapProto heatMap_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::HeatMapProto HeatMap {
    get { return heatMap_; }
    set {
      heatMap_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as FingerEffectBnrInInProto);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(FingerEffectBnrInInProto other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Fields are compared in declaration order and the unknown fields last, so messages that
    // differ only in unrecognised data are unequal.
    if (CycleNumber != other.CycleNumber) return false;
    if (TouchGainSet != other.TouchGainSet) return false;
    if (CurrentWorkingBand != other.CurrentWorkingBand) return false;
    if (NumberOfTouchTrackFrequencies != other.NumberOfTouchTrackFrequencies) return false;
    if (IsFrameNoisy != other.IsFrameNoisy) return false;
    if(!nsrPerFrequency_.Equals(other.nsrPerFrequency_)) return false;
    // object.Equals treats two nulls as equal and exactly one null as unequal.
    if (!object.Equals(HeatMap, other.HeatMap)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    // Only non-default fields are XORed in, matching the skips in WriteTo and the fields Equals
    // compares, so equal messages hash equally.
    int hash = 1;
    if (CycleNumber != 0) hash ^= CycleNumber.GetHashCode();
    if (TouchGainSet != 0) hash ^= TouchGainSet.GetHashCode();
    if (CurrentWorkingBand != 0) hash ^= CurrentWorkingBand.GetHashCode();
    if (NumberOfTouchTrackFrequencies != 0) hash ^= NumberOfTouchTrackFrequencies.GetHashCode();
    if (IsFrameNoisy != false) hash ^= IsFrameNoisy.GetHashCode();
    hash ^= nsrPerFrequency_.GetHashCode();
    if (heatMap_ != null) hash ^= HeatMap.GetHashCode();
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
    // Tag 8 is (1 << 3) | 0, field 1 as a varint; 0 is skipped because a proto3 reader yields 0
    // for an absent field.
    if (CycleNumber != 0) {
      output.WriteRawTag(8);
      output.WriteUInt32(CycleNumber);
    }
    if (TouchGainSet != 0) {
      output.WriteRawTag(16);
      output.WriteEnum((int) TouchGainSet);
    }
    if (CurrentWorkingBand != 0) {
      output.WriteRawTag(24);
      output.WriteUInt32(CurrentWorkingBand);
    }
    if (NumberOfTouchTrackFrequencies != 0) {
      output.WriteRawTag(32);
      output.WriteUInt32(NumberOfTouchTrackFrequencies);
    }
    // Tag 40 is (5 << 3) | 0; false is the default, so only true goes on the wire.
    if (IsFrameNoisy != false) {
      output.WriteRawTag(40);
      output.WriteBool(IsFrameNoisy);
    }
    // The RepeatedField writes its own tag and length and writes nothing when empty.
    nsrPerFrequency_.WriteTo(output, _repeated_nsrPerFrequency_codec);
    if (heatMap_ != null) {
      // Tag 58 is (7 << 3) | 2; WriteMessage puts the nested message's size before its bytes.
      output.WriteRawTag(58);
      output.WriteMessage(HeatMap);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    // Each block mirrors one in WriteTo: 1 byte for the tag (every tag here is below 128) plus the
    // encoded value. Example: CycleNumber = 300 is a 2-byte varint, adding 1 + 2 = 3.
    int size = 0;
    if (CycleNumber != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(CycleNumber);
    }
    if (TouchGainSet != 0) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) TouchGainSet);
    }
    if (CurrentWorkingBand != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(CurrentWorkingBand);
    }
    if (NumberOfTouchTrackFrequencies != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(NumberOfTouchTrackFrequencies);
    }
    if (IsFrameNoisy != false) {
      // A bool varint takes one byte, so 1 tag byte + 1 value byte.
      size += 1 + 1;
    }
    size += nsrPerFrequency_.CalculateSize(_repeated_nsrPerFrequency_codec);
    if (heatMap_ != null) {
      // ComputeMessageSize counts the length prefix as well as the nested message's bytes.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(HeatMap);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(FingerEffectBnrInInProto other) {
    // Merging null does nothing rather than throwing.
    if (ReferenceEquals(other, null)) {
      return;
    }
    // A non-zero value in other overwrites this one; a zero in other cannot clear a value already
    // set here.
    if (other.CycleNumber != 0) {
      CycleNumber = other.CycleNumber;
    }
    if (other.TouchGainSet != 0) {
      TouchGainSet = other.TouchGainSet;
    }
    if (other.CurrentWorkingBand != 0) {
      CurrentWorkingBand = other.CurrentWorkingBand;
    }
    if (other.NumberOfTouchTrackFrequencies != 0) {
      NumberOfTouchTrackFrequencies = other.NumberOfTouchTrackFrequencies;
    }
    if (other.IsFrameNoisy != false) {
      IsFrameNoisy = other.IsFrameNoisy;
    }
    // Entries are appended, not replaced: merging [1, 2] into [3] gives [3, 1, 2].
    nsrPerFrequency_.Add(other.nsrPerFrequency_);
    if (other.heatMap_ != null) {
      // Nested messages merge recursively: an empty HeatMapProto is created first, and other's
      // fields are layered onto it, so other's instance is not shared.
      if (heatMap_ == null) {
        HeatMap = new global::HeatMapProto();
      }
      HeatMap.MergeFrom(other.HeatMap);
    }
    // UnknownFieldSet.MergeFrom returns the combined set, so the result has to be assigned back.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // ReadTag returns 0 at the end of the input or of the current length-limited message, which
    // ends the loop.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Unrecognised tags are stored, not dropped, so WriteTo can emit them again.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 8: {
          CycleNumber = input.ReadUInt32();
          break;
        }
        case 16: {
          // The cast keeps any int, including values that GainSetProto does not name.
          touchGainSet_ = (global::GainSetProto) input.ReadEnum();
          break;
        }
        case 24: {
          CurrentWorkingBand = input.ReadUInt32();
          break;
        }
        case 32: {
          NumberOfTouchTrackFrequencies = input.ReadUInt32();
          break;
        }
        case 40: {
          IsFrameNoisy = input.ReadBool();
          break;
        }
        // Both encodings of field 6 are accepted, 50 for packed and 48 for a single varint;
        // AddEntriesFrom handles either and appends.
        case 50:
        case 48: {
          nsrPerFrequency_.AddEntriesFrom(input, _repeated_nsrPerFrequency_codec);
          break;
        }
        case 58: {
          // If field 7 occurs more than once, later occurrences merge into the same instance
          // instead of replacing it.
          if (heatMap_ == null) {
            HeatMap = new global::HeatMapProto();
          }
          input.ReadMessage(HeatMap);
          break;
        }
      }
    }
  }

}

#endregion
