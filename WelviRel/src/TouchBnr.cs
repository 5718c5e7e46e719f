/*
 * Defines three Protocol Buffers message classes. One carries a per-cycle touch input record:
 * cycle number, gain-set enum, working band, frequency count, noise flag, a list of per-frequency
 * values and a heat map. One carries a result record: a list of touched-ant messages, a heat map,
 * a count and a cycle number. One pairs a cycle number with a list of track messages. Each class
 * parses through its static Parser or MergeFrom(CodedInputStream) and serializes by sizing with
 * CalculateSize, then writing with WriteTo. Clone makes deep copies, and Equals and GetHashCode
 * compare by value, with unrecognized wire fields kept per instance and carried through every one
 * of these operations.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
/// <summary>
/// Input message for one cycle; zero, false, null and empty are treated as unset, so such fields
/// are never written, hashed or merged over an existing value.
/// </summary>
public sealed class TouchBnrInProto : pb::IMessage<TouchBnrInProto> {
  /// <summary>
  /// Holds fields whose tags the parse switch does not recognize; stays null until one is read or
  /// merged in, and is written after the known fields so those bytes survive a parse-and-write
  /// round trip.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;

  /// <summary>
  /// Wire tags are the field number shifted left three bits plus the wire type, so field 1 as a
  /// varint (type 0) becomes the tag 8 used in WriteTo and MergeFrom.
  /// </summary>
  public const int CycleNumberFieldNumber = 1;
  private uint cycleNumber_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint CycleNumber {
    get { return cycleNumber_; }
    set {
      cycleNumber_ = value;
    }
  }

  public const int TouchGainSetFieldNumber = 2;
  /// <summary>
  /// Enum-typed field; its zero member counts as unset and is skipped when writing, sizing, hashing
  /// and merging.
  /// </summary>
  private global::GainSetProto touchGainSet_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::GainSetProto TouchGainSet {
    get { return touchGainSet_; }
    set {
      touchGainSet_ = value;
    }
  }

  public const int CurrentWorkingBandFieldNumber = 3;
  private uint currentWorkingBand_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint CurrentWorkingBand {
    get { return currentWorkingBand_; }
    set {
      currentWorkingBand_ = value;
    }
  }

  public const int NumberOfTouchTrackFrequenciesFieldNumber = 4;
  private uint numberOfTouchTrackFrequencies_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint NumberOfTouchTrackFrequencies {
    get { return numberOfTouchTrackFrequencies_; }
    set {
      numberOfTouchTrackFrequencies_ = value;
    }
  }

  public const int IsFrameNoisyFieldNumber = 5;
  private bool isFrameNoisy_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool IsFrameNoisy {
    get { return isFrameNoisy_; }
    set {
      isFrameNoisy_ = value;
    }
  }

  public const int NsrPerFrequencyFieldNumber = 6;
  /// <summary>
  /// Tag 50 is field 6 with wire type 2, so the list is written packed as one length-prefixed
  /// block; for values 1, 2 and 300 that is tag, length 4, then bytes 1, 2 and the two-byte varint
  /// of 300, six bytes in all.
  /// </summary>
  private static readonly pb::FieldCodec<uint> _repeated_nsrPerFrequency_codec
      = pb::FieldCodec.ForUInt32(50);
  /// <summary>
  /// Created once and only replaced in the copy constructor; callers mutate it through the getter
  /// rather than assigning a new list, and an empty list writes nothing.
  /// </summary>
  private readonly pbc::RepeatedField<uint> nsrPerFrequency_ = new pbc::RepeatedField<uint>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<uint> NsrPerFrequency {
    get { return nsrPerFrequency_; }
  }

  public const int HeatMapFieldNumber = 7;
  private global::HeatMapProto heatMap_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::HeatMapProto HeatMap {
    get { return heatMap_; }
    set {
      heatMap_ = value;
    }
  }

  /// <summary>
  /// Each parse starts from a fresh instance made by this factory and merges the input into it.
  /// </summary>
  private static readonly pb::MessageParser<TouchBnrInProto> _parser = new pb::MessageParser<TouchBnrInProto>(() => new TouchBnrInProto());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<TouchBnrInProto> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    get { return global::TouchBnrInReflection.Descriptor.MessageTypes[0]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public TouchBnrInProto() {
  }

  /// <summary>
  /// Scalars and the enum are copied by value, while the list, the heat map and the unknown fields
  /// are cloned so that later changes to the copy do not reach the original; a null heat map stays
  /// null.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public TouchBnrInProto(TouchBnrInProto other) : this() {
    cycleNumber_ = other.cycleNumber_;
    touchGainSet_ = other.touchGainSet_;
    currentWorkingBand_ = other.currentWorkingBand_;
    numberOfTouchTrackFrequencies_ = other.numberOfTouchTrackFrequencies_;
    isFrameNoisy_ = other.isFrameNoisy_;
    nsrPerFrequency_ = other.nsrPerFrequency_.Clone();
    heatMap_ = other.heatMap_ != null ? other.heatMap_.Clone() : null;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public TouchBnrInProto Clone() {
    return new TouchBnrInProto(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as TouchBnrInProto);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(TouchBnrInProto other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (CycleNumber != other.CycleNumber) return false;
    if (TouchGainSet != other.TouchGainSet) return false;
    if (CurrentWorkingBand != other.CurrentWorkingBand) return false;
    if (NumberOfTouchTrackFrequencies != other.NumberOfTouchTrackFrequencies) return false;
    if (IsFrameNoisy != other.IsFrameNoisy) return false;
    if(!nsrPerFrequency_.Equals(other.nsrPerFrequency_)) return false;
    if (!object.Equals(HeatMap, other.HeatMap)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    // Starts from 1 and XORs in only fields that differ from their default, the same fields Equals
    // inspects, so messages that compare equal produce the same hash.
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
    // Renders the message as diagnostic JSON, including default values, for logging and debugging.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    if (CycleNumber != 0) {
      output.WriteRawTag(8);
      output.WriteUInt32(CycleNumber);
    }
    if (TouchGainSet != 0) {
      output.WriteRawTag(16);
      // The enum goes on the wire as its integer value encoded as a varint.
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
    if (IsFrameNoisy != false) {
      output.WriteRawTag(40);
      output.WriteBool(IsFrameNoisy);
    }
    // Delegates to the list with the packed codec; an empty list emits no tag at all.
    nsrPerFrequency_.WriteTo(output, _repeated_nsrPerFrequency_codec);
    if (heatMap_ != null) {
      output.WriteRawTag(58);
      output.WriteMessage(HeatMap);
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
      // A bool is a one-byte varint, so tag plus value is always 2 bytes.
      size += 1 + 1;
    }
    size += nsrPerFrequency_.CalculateSize(_repeated_nsrPerFrequency_codec);
    if (heatMap_ != null) {
      // ComputeMessageSize includes the nested message's length prefix as well as its body.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(HeatMap);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(TouchBnrInProto other) {
    if (other == null) {
      return;
    }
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
    nsrPerFrequency_.Add(other.nsrPerFrequency_);
    if (other.heatMap_ != null) {
      if (heatMap_ == null) {
        HeatMap = new global::HeatMapProto();
      }
      HeatMap.MergeFrom(other.HeatMap);
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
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
          TouchGainSet = (global::GainSetProto) input.ReadEnum();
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
        // Accepts both the packed form (tag 50, wire type 2) and the unpacked form (tag 48, one
        // varint per element), so either encoding of field 6 parses into the same list.
        case 50:
        case 48: {
          nsrPerFrequency_.AddEntriesFrom(input, _repeated_nsrPerFrequency_codec);
          break;
        }
        case 58: {
          // An existing heat map is merged into rather than replaced, so several occurrences of
          // field 7 in one input combine.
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

/// <summary>
/// Result message for one cycle; the touched-ants list and the heat map are nested messages, and
/// the count and cycle number are plain varints.
/// </summary>
public sealed class TouchBnrOutProto : pb::IMessage<TouchBnrOutProto> {
  private pb::UnknownFieldSet _unknownFields;

  public const int TouchedAntsFieldNumber = 1;
  /// <summary>
  /// Tag 10 is field 1 with wire type 2; message elements are never packed, so each element is
  /// written as its own tag and length-prefixed record.
  /// </summary>
  private static readonly pb::FieldCodec<global::TouchedAntsProto> _repeated_touchedAnts_codec
      = pb::FieldCodec.ForMessage(10, global::TouchedAntsProto.Parser);
  private readonly pbc::RepeatedField<global::TouchedAntsProto> touchedAnts_ = new pbc::RepeatedField<global::TouchedAntsProto>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<global::TouchedAntsProto> TouchedAnts {
    get { return touchedAnts_; }
  }

  public const int HeatMapFieldNumber = 2;
  private global::HeatMapProto heatMap_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::HeatMapProto HeatMap {
    get { return heatMap_; }
    set {
      heatMap_ = value;
    }
  }

  public const int TouchJuncCountFieldNumber = 3;
  private uint touchJuncCount_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint TouchJuncCount {
    get { return touchJuncCount_; }
    set {
      touchJuncCount_ = value;
    }
  }

  public const int CycleNumberFieldNumber = 4;
  private uint cycleNumber_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint CycleNumber {
    get { return cycleNumber_; }
    set {
      cycleNumber_ = value;
    }
  }

  private static readonly pb::MessageParser<TouchBnrOutProto> _parser = new pb::MessageParser<TouchBnrOutProto>(() => new TouchBnrOutProto());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<TouchBnrOutProto> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    get { return global::TouchBnrOutReflection.Descriptor.MessageTypes[0]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public TouchBnrOutProto() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public TouchBnrOutProto(TouchBnrOutProto other) : this() {
    // The list clone also duplicates each element message, so the copy's elements can be changed
    // without touching the original's.
    touchedAnts_ = other.touchedAnts_.Clone();
    heatMap_ = other.heatMap_ != null ? other.heatMap_.Clone() : null;
    touchJuncCount_ = other.touchJuncCount_;
    cycleNumber_ = other.cycleNumber_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public TouchBnrOutProto Clone() {
    return new TouchBnrOutProto(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as TouchBnrOutProto);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(TouchBnrOutProto other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // List equality compares element count and then each element message by its own Equals, in
    // order.
    if(!touchedAnts_.Equals(other.touchedAnts_)) return false;
    if (!object.Equals(HeatMap, other.HeatMap)) return false;
    if (TouchJuncCount != other.TouchJuncCount) return false;
    if (CycleNumber != other.CycleNumber) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    int hash = 1;
    hash ^= touchedAnts_.GetHashCode();
    if (heatMap_ != null) hash ^= HeatMap.GetHashCode();
    if (TouchJuncCount != 0) hash ^= TouchJuncCount.GetHashCode();
    if (CycleNumber != 0) hash ^= CycleNumber.GetHashCode();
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
    // The list is written first as field 1; when it is empty nothing is emitted, so an all-default
    // message serializes to zero bytes.
    touchedAnts_.WriteTo(output, _repeated_touchedAnts_codec);
    if (heatMap_ != null) {
      output.WriteRawTag(18);
      output.WriteMessage(HeatMap);
    }
    if (TouchJuncCount != 0) {
      output.WriteRawTag(24);
      output.WriteUInt32(TouchJuncCount);
    }
    if (CycleNumber != 0) {
      output.WriteRawTag(32);
      output.WriteUInt32(CycleNumber);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    // Each element contributes its tag byte, a length varint and its body size, matching what
    // WriteTo emits.
    size += touchedAnts_.CalculateSize(_repeated_touchedAnts_codec);
    if (heatMap_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(HeatMap);
    }
    if (TouchJuncCount != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(TouchJuncCount);
    }
    if (CycleNumber != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(CycleNumber);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(TouchBnrOutProto other) {
    if (other == null) {
      return;
    }
    // Elements from the other message are appended after the existing ones, not merged pairwise.
    touchedAnts_.Add(other.touchedAnts_);
    if (other.heatMap_ != null) {
      if (heatMap_ == null) {
        HeatMap = new global::HeatMapProto();
      }
      HeatMap.MergeFrom(other.HeatMap);
    }
    if (other.TouchJuncCount != 0) {
      TouchJuncCount = other.TouchJuncCount;
    }
    if (other.CycleNumber != 0) {
      CycleNumber = other.CycleNumber;
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 10: {
          // Each occurrence of tag 10 parses one element message with TouchedAntsProto.Parser and
          // appends it.
          touchedAnts_.AddEntriesFrom(input, _repeated_touchedAnts_codec);
          break;
        }
        case 18: {
          if (heatMap_ == null) {
            HeatMap = new global::HeatMapProto();
          }
          input.ReadMessage(HeatMap);
          break;
        }
        case 24: {
          TouchJuncCount = input.ReadUInt32();
          break;
        }
        case 32: {
          CycleNumber = input.ReadUInt32();
          break;
        }
      }
    }
  }

}

/// <summary>
/// Pairs a cycle number with a list of track messages; the cycle number is field 1 and the list is
/// field 2.
/// </summary>
public sealed class TouchDetectionPostProcessTrackTypeProto : pb::IMessage<TouchDetectionPostProcessTrackTypeProto> {
  private pb::UnknownFieldSet _unknownFields;

  public const int CycleNumberFieldNumber = 1;
  private uint cycleNumber_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint CycleNumber {
    get { return cycleNumber_; }
    set {
      cycleNumber_ = value;
    }
  }

  public const int TracksTypeFieldNumber = 2;
  /// <summary>
  /// Tag 18 is field 2 with wire type 2, so each track is written as its own length-prefixed
  /// record.
  /// </summary>
  private static readonly pb::FieldCodec<global::TrackProto> _repeated_tracksType_codec
      = pb::FieldCodec.ForMessage(18, global::TrackProto.Parser);
  private readonly pbc::RepeatedField<global::TrackProto> tracksType_ = new pbc::RepeatedField<global::TrackProto>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<global::TrackProto> TracksType {
    get { return tracksType_; }
  }

  private static readonly pb::MessageParser<TouchDetectionPostProcessTrackTypeProto> _parser = new pb::MessageParser<TouchDetectionPostProcessTrackTypeProto>(() => new TouchDetectionPostProcessTrackTypeProto());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<TouchDetectionPostProcessTrackTypeProto> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    get { return global::TouchDetectionPostProcessTrackTypeReflection.Descriptor.MessageTypes[0]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public TouchDetectionPostProcessTrackTypeProto() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public TouchDetectionPostProcessTrackTypeProto(TouchDetectionPostProcessTrackTypeProto other) : this() {
    cycleNumber_ = other.cycleNumber_;
    // Cloning the list gives the copy its own track messages, independent of the source.
    tracksType_ = other.tracksType_.Clone();
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public TouchDetectionPostProcessTrackTypeProto Clone() {
    return new TouchDetectionPostProcessTrackTypeProto(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as TouchDetectionPostProcessTrackTypeProto);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(TouchDetectionPostProcessTrackTypeProto other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (CycleNumber != other.CycleNumber) return false;
    if(!tracksType_.Equals(other.tracksType_)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    int hash = 1;
    if (CycleNumber != 0) hash ^= CycleNumber.GetHashCode();
    hash ^= tracksType_.GetHashCode();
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
    // Tracks are written in list order after the cycle number; an empty list adds nothing.
    tracksType_.WriteTo(output, _repeated_tracksType_codec);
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
    size += tracksType_.CalculateSize(_repeated_tracksType_codec);
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  /// <summary>
  /// The cycle number overwrites only when the other's value is non-zero, and tracks from the other
  /// are appended after the existing ones.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(TouchDetectionPostProcessTrackTypeProto other) {
    if (other == null) {
      return;
    }
    if (other.CycleNumber != 0) {
      CycleNumber = other.CycleNumber;
    }
    tracksType_.Add(other.tracksType_);
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 8: {
          CycleNumber = input.ReadUInt32();
          break;
        }
        case 18: {
          // Each tag 18 occurrence parses and appends one track, so list order follows the order
          // of the input bytes.
          tracksType_.AddEntriesFrom(input, _repeated_tracksType_codec);
          break;
        }
      }
    }
  }

}

#endregion
