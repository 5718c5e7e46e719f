/*
 * Defines the protobuf message MtOtfcDataProto, together with its nested messages and enums. It
 * holds two optional submessages, several repeated lists (stop causes, input maps, min/max
 * statistics, output maps, gradients, border states) and two uint32 counters. Each message stores
 * its fields privately and exposes them through properties. WriteTo, CalculateSize and
 * MergeFrom(CodedInputStream) all work from the same one-byte wire tags, so the three must change
 * together. StdMinMaxProto, MaxGradProto and BordersStateProto follow the same pattern and are
 * written inside the outer message as length-delimited entries. Fields not recognized while
 * parsing are kept in _unknownFields and written back out, so they survive a round trip.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
#region Messages
/// <summary>
/// This message stores data for mtOtfc/OTFC/FAKE_OTFC
/// BellalorSecured
/// </summary>
public sealed partial class MtOtfcDataProto : pb::IMessage<MtOtfcDataProto> {
  /// <summary>
  /// Shared parser whose factory builds an empty message; parsing through it creates an instance
  /// and fills it via MergeFrom(CodedInputStream).
  /// </summary>
  private static readonly pb::MessageParser<MtOtfcDataProto> _parser = new pb::MessageParser<MtOtfcDataProto>(() => new MtOtfcDataProto());
  /// <summary>
  /// Holds fields read from input whose tags this class does not handle; it stays null until the
  /// first such tag, and every method here checks for null before using it.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<MtOtfcDataProto> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Resolves to the first message type in the file descriptor exposed by MtOtfcDataReflection;
    // the index must match this message's position there, or reflection and JSON formatting
    // describe the wrong type.
    get { return global::MtOtfcDataReflection.Descriptor.MessageTypes[0]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  /// <summary>
  ///primary mapholder in the mtOtfcComputingInfo
  /// </summary>
  public const int BitShiftsFieldNumber = 1;
  /// <summary>
  /// Null means field 1 is absent: it is then skipped on write, in the size and in the hash, and
  /// both MergeFrom overloads create an instance on first need.
  /// </summary>
  private global::BitShiftsProto bitShifts_;

  public const int StartingMapFieldNumber = 2;
  private global::CalibrationMapProto startingMap_;

  public const int OtfcStopCauseFieldNumber = 3;
  /// <summary>
  /// Tag 26 is field 3 with wire type 2 (3 &lt;&lt; 3 | 2), so stop causes are written packed into
  /// one length-delimited block. Values travel as ints and are cast back without a range check, so
  /// an unlisted number survives as a numeric enum value.
  /// </summary>
  private static readonly pb::FieldCodec<global::MtOtfcDataProto.Types.eMtOtfcStopCauseEnum> _repeated_otfcStopCause_codec
      = pb::FieldCodec.ForEnum(26, x => (int) x, x => (global::MtOtfcDataProto.Types.eMtOtfcStopCauseEnum) x);
  /// <summary>
  /// Repeated fields are readonly and never null; an empty list writes nothing and adds nothing to
  /// the size.
  /// </summary>
  private readonly pbc::RepeatedField<global::MtOtfcDataProto.Types.eMtOtfcStopCauseEnum> otfcStopCause_ = new pbc::RepeatedField<global::MtOtfcDataProto.Types.eMtOtfcStopCauseEnum>();

  public const int StoppedLearningStageFieldNumber = 4;
  /// <summary>
  /// Proto3 scalar: 0 is both the default and "not set", so a stored 0 is never written and cannot
  /// be told apart from a missing value after parsing.
  /// </summary>
  private uint stoppedLearningStage_;

  public const int DftDataInputMapsFieldNumber = 5;
  /// <summary>
  /// Tag 42 is field 5 &lt;&lt; 3 | 2; each map is written as its own length-delimited entry
  /// carrying this tag, once per element.
  /// </summary>
  private static readonly pb::FieldCodec<global::DftDataMapProto> _repeated_dftDataInputMaps_codec
      = pb::FieldCodec.ForMessage(42, global::DftDataMapProto.Parser);
  private readonly pbc::RepeatedField<global::DftDataMapProto> dftDataInputMaps_ = new pbc::RepeatedField<global::DftDataMapProto>();

  public const int StdMinMaxFieldNumber = 6;
  /// <summary>
  /// Tags 50, 58, 66 and 74 for fields 6 through 9 follow the same rule, each element being a
  /// separate length-delimited entry.
  /// </summary>
  private static readonly pb::FieldCodec<global::MtOtfcDataProto.Types.StdMinMaxProto> _repeated_stdMinMax_codec
      = pb::FieldCodec.ForMessage(50, global::MtOtfcDataProto.Types.StdMinMaxProto.Parser);
  private readonly pbc::RepeatedField<global::MtOtfcDataProto.Types.StdMinMaxProto> stdMinMax_ = new pbc::RepeatedField<global::MtOtfcDataProto.Types.StdMinMaxProto>();

  public const int OutputMapsFieldNumber = 7;
  private static readonly pb::FieldCodec<global::CalibrationMapProto> _repeated_outputMaps_codec
      = pb::FieldCodec.ForMessage(58, global::CalibrationMapProto.Parser);
  private readonly pbc::RepeatedField<global::CalibrationMapProto> outputMaps_ = new pbc::RepeatedField<global::CalibrationMapProto>();

  public const int MaxGradsFieldNumber = 8;
  private static readonly pb::FieldCodec<global::MtOtfcDataProto.Types.MaxGradProto> _repeated_maxGrads_codec
      = pb::FieldCodec.ForMessage(66, global::MtOtfcDataProto.Types.MaxGradProto.Parser);
  private readonly pbc::RepeatedField<global::MtOtfcDataProto.Types.MaxGradProto> maxGrads_ = new pbc::RepeatedField<global::MtOtfcDataProto.Types.MaxGradProto>();

  public const int BordersStatesFieldNumber = 9;
  private static readonly pb::FieldCodec<global::MtOtfcDataProto.Types.BordersStateProto> _repeated_bordersStates_codec
      = pb::FieldCodec.ForMessage(74, global::MtOtfcDataProto.Types.BordersStateProto.Parser);
  private readonly pbc::RepeatedField<global::MtOtfcDataProto.Types.BordersStateProto> bordersStates_ = new pbc::RepeatedField<global::MtOtfcDataProto.Types.BordersStateProto>();

  public const int FinishedCycleNumberFieldNumber = 10;
  /// <summary>
  /// Field 10 uses tag 80 (10 &lt;&lt; 3 | 0, a varint); like field 4 it is written only when
  /// nonzero.
  /// </summary>
  private uint finishedCycleNumber_;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public MtOtfcDataProto() {
    // Runs the partial hook; without an implementing declaration elsewhere in the partial class,
    // the call has no effect.
    OnConstruction();
  }

  partial void OnConstruction();

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public MtOtfcDataProto(MtOtfcDataProto other) : this() {
    // Submessages are copied with Clone and null stays null, so changes made through the copy's
    // BitShifts or StartingMap do not reach the source.
    bitShifts_ = other.bitShifts_ != null ? other.bitShifts_.Clone() : null;
    startingMap_ = other.startingMap_ != null ? other.startingMap_.Clone() : null;
    // Repeated fields are replaced by clones of the source lists instead of sharing them;
    // reassigning these readonly fields is allowed only inside a constructor.
    otfcStopCause_ = other.otfcStopCause_.Clone();
    stoppedLearningStage_ = other.stoppedLearningStage_;
    dftDataInputMaps_ = other.dftDataInputMaps_.Clone();
    stdMinMax_ = other.stdMinMax_.Clone();
    outputMaps_ = other.outputMaps_.Clone();
    maxGrads_ = other.maxGrads_.Clone();
    bordersStates_ = other.bordersStates_.Clone();
    finishedCycleNumber_ = other.finishedCycleNumber_;
    // Unknown fields are cloned too, so a copy reserializes to the same bytes as its source.
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public MtOtfcDataProto Clone() {
    // Returns a separate message built by the copy constructor.
    return new MtOtfcDataProto(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::BitShiftsProto BitShifts {
    get { return bitShifts_; }
    set {
      // Accepts null, which clears the field so it is omitted on the next write.
      bitShifts_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::CalibrationMapProto StartingMap {
    get { return startingMap_; }
    set {
      startingMap_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<global::MtOtfcDataProto.Types.eMtOtfcStopCauseEnum> OtfcStopCause {
    // Read-only property: callers edit the returned list in place (Add, Clear) but cannot swap in
    // another list.
    get { return otfcStopCause_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint StoppedLearningStage {
    get { return stoppedLearningStage_; }
    set {
      stoppedLearningStage_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<global::DftDataMapProto> DftDataInputMaps {
    get { return dftDataInputMaps_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<global::MtOtfcDataProto.Types.StdMinMaxProto> StdMinMax {
    get { return stdMinMax_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<global::CalibrationMapProto> OutputMaps {
    get { return outputMaps_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<global::MtOtfcDataProto.Types.MaxGradProto> MaxGrads {
    get { return maxGrads_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<global::MtOtfcDataProto.Types.BordersStateProto> BordersStates {
    get { return bordersStates_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint FinishedCycleNumber {
    get { return finishedCycleNumber_; }
    set {
      finishedCycleNumber_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    // `as` yields null for anything that is not an MtOtfcDataProto, so the typed overload returns
    // false for null and for other types alike.
    return Equals(other as MtOtfcDataProto);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(MtOtfcDataProto other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // object.Equals treats two nulls as equal and otherwise calls the submessage's own Equals,
    // comparing by content.
    if (!object.Equals(BitShifts, other.BitShifts)) return false;
    if (!object.Equals(StartingMap, other.StartingMap)) return false;
    // RepeatedField equality compares the counts and then each element in order, so [StdFailed,
    // GradFailed] does not equal [GradFailed, StdFailed].
    if(!otfcStopCause_.Equals(other.otfcStopCause_)) return false;
    if (StoppedLearningStage != other.StoppedLearningStage) return false;
    if(!dftDataInputMaps_.Equals(other.dftDataInputMaps_)) return false;
    if(!stdMinMax_.Equals(other.stdMinMax_)) return false;
    if(!outputMaps_.Equals(other.outputMaps_)) return false;
    if(!maxGrads_.Equals(other.maxGrads_)) return false;
    if(!bordersStates_.Equals(other.bordersStates_)) return false;
    if (FinishedCycleNumber != other.FinishedCycleNumber) return false;
    // Unknown fields take part, so two messages that parsed different unrecognized data are
    // unequal even when every known field matches.
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    // Starts at 1 and XORs in the hash of each present field; zero scalars and null submessages
    // are skipped, matching what WriteTo omits.
    int hash = 1;
    if (bitShifts_ != null) hash ^= BitShifts.GetHashCode();
    if (startingMap_ != null) hash ^= StartingMap.GetHashCode();
    hash ^= otfcStopCause_.GetHashCode();
    if (StoppedLearningStage != 0) hash ^= StoppedLearningStage.GetHashCode();
    hash ^= dftDataInputMaps_.GetHashCode();
    hash ^= stdMinMax_.GetHashCode();
    hash ^= outputMaps_.GetHashCode();
    hash ^= maxGrads_.GetHashCode();
    hash ^= bordersStates_.GetHashCode();
    if (FinishedCycleNumber != 0) hash ^= FinishedCycleNumber.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    // Renders the message as JSON for debugging; enum values appear under their OriginalName
    // strings.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    // Fields go out in ascending field number, each as a raw one-byte tag followed by its value.
    // Tag 10 is field 1 with wire type 2, and WriteMessage writes the length prefix before the
    // body.
    if (bitShifts_ != null) {
      output.WriteRawTag(10);
      output.WriteMessage(BitShifts);
    }
    if (startingMap_ != null) {
      output.WriteRawTag(18);
      output.WriteMessage(StartingMap);
    }
    // The codec writes the tag, the total byte length and then every enum varint; an empty list
    // writes nothing at all.
    otfcStopCause_.WriteTo(output, _repeated_otfcStopCause_codec);
    if (StoppedLearningStage != 0) {
      output.WriteRawTag(32);
      // Tag 32 is field 4 as a varint, written only when the value is nonzero.
      output.WriteUInt32(StoppedLearningStage);
    }
    dftDataInputMaps_.WriteTo(output, _repeated_dftDataInputMaps_codec);
    stdMinMax_.WriteTo(output, _repeated_stdMinMax_codec);
    outputMaps_.WriteTo(output, _repeated_outputMaps_codec);
    maxGrads_.WriteTo(output, _repeated_maxGrads_codec);
    bordersStates_.WriteTo(output, _repeated_bordersStates_codec);
    if (FinishedCycleNumber != 0) {
      output.WriteRawTag(80);
      output.WriteUInt32(FinishedCycleNumber);
    }
    // Unrecognized fields are appended last, after every known field.
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (bitShifts_ != null) {
      // The leading 1 is the tag byte, which is enough because every field number here is at most
      // 15; ComputeMessageSize already includes the nested length prefix.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(BitShifts);
    }
    if (startingMap_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(StartingMap);
    }
    size += otfcStopCause_.CalculateSize(_repeated_otfcStopCause_codec);
    if (StoppedLearningStage != 0) {
      // Worked case: StoppedLearningStage = 300 encodes as a two-byte varint, so this adds 1 + 2 =
      // 3 bytes, while any value from 1 to 127 adds 2.
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(StoppedLearningStage);
    }
    size += dftDataInputMaps_.CalculateSize(_repeated_dftDataInputMaps_codec);
    size += stdMinMax_.CalculateSize(_repeated_stdMinMax_codec);
    size += outputMaps_.CalculateSize(_repeated_outputMaps_codec);
    size += maxGrads_.CalculateSize(_repeated_maxGrads_codec);
    size += bordersStates_.CalculateSize(_repeated_bordersStates_codec);
    if (FinishedCycleNumber != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(FinishedCycleNumber);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(MtOtfcDataProto other) {
    if (other == null) {
      return;
    }
    // A missing local submessage is created empty before merging, so a null on this side ends up
    // holding the other side's content.
    if (other.bitShifts_ != null) {
      if (bitShifts_ == null) {
        BitShifts = new global::BitShiftsProto();
      }
      BitShifts.MergeFrom(other.BitShifts);
    }
    if (other.startingMap_ != null) {
      if (startingMap_ == null) {
        StartingMap = new global::CalibrationMapProto();
      }
      StartingMap.MergeFrom(other.StartingMap);
    }
    // Appends rather than replaces, so merging [Success] with [NoiseInterrupt] gives [Success,
    // NoiseInterrupt].
    otfcStopCause_.Add(other.otfcStopCause_);
    // A zero in the other message counts as unset and keeps the current value; 5 merged with 0
    // stays 5, while 5 merged with 7 becomes 7.
    if (other.StoppedLearningStage != 0) {
      StoppedLearningStage = other.StoppedLearningStage;
    }
    dftDataInputMaps_.Add(other.dftDataInputMaps_);
    stdMinMax_.Add(other.stdMinMax_);
    outputMaps_.Add(other.outputMaps_);
    maxGrads_.Add(other.maxGrads_);
    bordersStates_.Add(other.bordersStates_);
    if (other.FinishedCycleNumber != 0) {
      FinishedCycleNumber = other.FinishedCycleNumber;
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Any tag not listed below, including a known field number sent with an unexpected wire
          // type, is stored in _unknownFields so it is kept and written back later.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 10: {
          // Repeated occurrences of field 1 merge into the same submessage instead of replacing
          // it.
          if (bitShifts_ == null) {
            BitShifts = new global::BitShiftsProto();
          }
          input.ReadMessage(BitShifts);
          break;
        }
        case 18: {
          if (startingMap_ == null) {
            StartingMap = new global::CalibrationMapProto();
          }
          input.ReadMessage(StartingMap);
          break;
        }
        case 26:
        // Tag 26 is the packed form and tag 24 (3 << 3 | 0) a single unpacked varint; both are
        // accepted so data written either way parses, and AddEntriesFrom chooses how to read from
        // the tag.
        case 24: {
          otfcStopCause_.AddEntriesFrom(input, _repeated_otfcStopCause_codec);
          break;
        }
        case 32: {
          // A later occurrence of field 4 overwrites an earlier one, so the last value wins.
          StoppedLearningStage = input.ReadUInt32();
          break;
        }
        case 42: {
          dftDataInputMaps_.AddEntriesFrom(input, _repeated_dftDataInputMaps_codec);
          break;
        }
        case 50: {
          stdMinMax_.AddEntriesFrom(input, _repeated_stdMinMax_codec);
          break;
        }
        case 58: {
          outputMaps_.AddEntriesFrom(input, _repeated_outputMaps_codec);
          break;
        }
        case 66: {
          maxGrads_.AddEntriesFrom(input, _repeated_maxGrads_codec);
          break;
        }
        case 74: {
          bordersStates_.AddEntriesFrom(input, _repeated_bordersStates_codec);
          break;
        }
        case 80: {
          // Same last-value-wins rule for field 10.
          FinishedCycleNumber = input.ReadUInt32();
          break;
        }
      }
    }
  }

  #region Nested types
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static partial class Types {
    /// <summary>
    /// Stop cause for motion computing
    /// </summary>
    public enum eMtOtfcStopCauseEnum {
      /// <summary>
      /// Zero is the default, so Success is what an unset value reads as; OriginalName supplies the
      /// name used in JSON output.
      /// </summary>
      [pbr::OriginalName("SUCCESS")] Success = 0,
      [pbr::OriginalName("STD_FAILED")] StdFailed = 1,
      [pbr::OriginalName("GRAD_FAILED")] GradFailed = 2,
      [pbr::OriginalName("NOISE_INTERRUPT")] NoiseInterrupt = 3,
      [pbr::OriginalName("TOUCH_INTERRUPT")] TouchInterrupt = 4,
      [pbr::OriginalName("PEN_INTERRUPT")] PenInterrupt = 5,
      [pbr::OriginalName("ANGLE_INTERRUPT")] AngleInterrupt = 6,
    }

    public sealed partial class StdMinMaxProto : pb::IMessage<StdMinMaxProto> {
      private static readonly pb::MessageParser<StdMinMaxProto> _parser = new pb::MessageParser<StdMinMaxProto>(() => new StdMinMaxProto());
      private pb::UnknownFieldSet _unknownFields;

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public static pb::MessageParser<StdMinMaxProto> Parser { get { return _parser; } }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public static pbr::MessageDescriptor Descriptor {
        // Index 0 among the outer message's nested types; StdMinMaxProto, MaxGradProto and
        // BordersStateProto sit at indexes 0, 1 and 2 in that order.
        get { return global::MtOtfcDataProto.Descriptor.NestedTypes[0]; }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      pbr::MessageDescriptor pb::IMessage.Descriptor {
        get { return Descriptor; }
      }

      public const int MinFieldNumber = 1;
      /// <summary>
      /// Tag 10 is field 1 with wire type 2, so Min values are written packed; Max below uses tag
      /// 18 for field 2 in the same way.
      /// </summary>
      private static readonly pb::FieldCodec<uint> _repeated_min_codec
          = pb::FieldCodec.ForUInt32(10);
      /// <summary>
      /// Min and Max are separate lists, and nothing here keeps their lengths equal.
      /// </summary>
      private readonly pbc::RepeatedField<uint> min_ = new pbc::RepeatedField<uint>();

      public const int MaxFieldNumber = 2;
      private static readonly pb::FieldCodec<uint> _repeated_max_codec
          = pb::FieldCodec.ForUInt32(18);
      private readonly pbc::RepeatedField<uint> max_ = new pbc::RepeatedField<uint>();

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public StdMinMaxProto() {
        OnConstruction();
      }

      partial void OnConstruction();

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public StdMinMaxProto(StdMinMaxProto other) : this() {
        // Both lists are cloned, so the copy can grow or shrink without touching the source.
        min_ = other.min_.Clone();
        max_ = other.max_.Clone();
        _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public StdMinMaxProto Clone() {
        return new StdMinMaxProto(this);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public pbc::RepeatedField<uint> Min {
        get { return min_; }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public pbc::RepeatedField<uint> Max {
        get { return max_; }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public override bool Equals(object other) {
        return Equals(other as StdMinMaxProto);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public bool Equals(StdMinMaxProto other) {
        if (ReferenceEquals(other, null)) {
          return false;
        }
        if (ReferenceEquals(other, this)) {
          return true;
        }
        if(!min_.Equals(other.min_)) return false;
        if(!max_.Equals(other.max_)) return false;
        return Equals(_unknownFields, other._unknownFields);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public override int GetHashCode() {
        int hash = 1;
        // List hashes are XORed in unconditionally; an empty list still contributes its own hash
        // value.
        hash ^= min_.GetHashCode();
        hash ^= max_.GetHashCode();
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
        // Min is always written before Max, and each list writes nothing when empty.
        min_.WriteTo(output, _repeated_min_codec);
        max_.WriteTo(output, _repeated_max_codec);
        if (_unknownFields != null) {
          _unknownFields.WriteTo(output);
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public int CalculateSize() {
        int size = 0;
        size += min_.CalculateSize(_repeated_min_codec);
        size += max_.CalculateSize(_repeated_max_codec);
        if (_unknownFields != null) {
          size += _unknownFields.CalculateSize();
        }
        return size;
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public void MergeFrom(StdMinMaxProto other) {
        if (other == null) {
          return;
        }
        // Both lists grow by appending the other message's values in their existing order.
        min_.Add(other.min_);
        max_.Add(other.max_);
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
            case 10:
            // Accepts field 1 packed (10) or as a single varint (8); tags 18 and 16 do the same
            // for field 2.
            case 8: {
              min_.AddEntriesFrom(input, _repeated_min_codec);
              break;
            }
            case 18:
            case 16: {
              max_.AddEntriesFrom(input, _repeated_max_codec);
              break;
            }
          }
        }
      }

    }

    public sealed partial class MaxGradProto : pb::IMessage<MaxGradProto> {
      private static readonly pb::MessageParser<MaxGradProto> _parser = new pb::MessageParser<MaxGradProto>(() => new MaxGradProto());
      private pb::UnknownFieldSet _unknownFields;

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public static pb::MessageParser<MaxGradProto> Parser { get { return _parser; } }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public static pbr::MessageDescriptor Descriptor {
        get { return global::MtOtfcDataProto.Descriptor.NestedTypes[1]; }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      pbr::MessageDescriptor pb::IMessage.Descriptor {
        get { return Descriptor; }
      }

      public const int MaxVerticalGradFieldNumber = 1;
      /// <summary>
      /// Both gradients are proto3 uint32 values, where 0 means unset and is never written.
      /// </summary>
      private uint maxVerticalGrad_;

      public const int MaxHorizontalGradFieldNumber = 2;
      private uint maxHorizontalGrad_;

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public MaxGradProto() {
        OnConstruction();
      }

      partial void OnConstruction();

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public MaxGradProto(MaxGradProto other) : this() {
        // Plain value copies are enough here, since both fields are scalars.
        maxVerticalGrad_ = other.maxVerticalGrad_;
        maxHorizontalGrad_ = other.maxHorizontalGrad_;
        _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public MaxGradProto Clone() {
        return new MaxGradProto(this);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public uint MaxVerticalGrad {
        get { return maxVerticalGrad_; }
        set {
          maxVerticalGrad_ = value;
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public uint MaxHorizontalGrad {
        get { return maxHorizontalGrad_; }
        set {
          maxHorizontalGrad_ = value;
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public override bool Equals(object other) {
        return Equals(other as MaxGradProto);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public bool Equals(MaxGradProto other) {
        if (ReferenceEquals(other, null)) {
          return false;
        }
        if (ReferenceEquals(other, this)) {
          return true;
        }
        if (MaxVerticalGrad != other.MaxVerticalGrad) return false;
        if (MaxHorizontalGrad != other.MaxHorizontalGrad) return false;
        return Equals(_unknownFields, other._unknownFields);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public override int GetHashCode() {
        int hash = 1;
        if (MaxVerticalGrad != 0) hash ^= MaxVerticalGrad.GetHashCode();
        if (MaxHorizontalGrad != 0) hash ^= MaxHorizontalGrad.GetHashCode();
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
        if (MaxVerticalGrad != 0) {
          // Tag 8 is field 1 as a varint and tag 16 is field 2; each is skipped when zero.
          output.WriteRawTag(8);
          output.WriteUInt32(MaxVerticalGrad);
        }
        if (MaxHorizontalGrad != 0) {
          output.WriteRawTag(16);
          output.WriteUInt32(MaxHorizontalGrad);
        }
        if (_unknownFields != null) {
          _unknownFields.WriteTo(output);
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public int CalculateSize() {
        int size = 0;
        // Each nonzero value costs one tag byte plus its varint length, for example 1 + 1 = 2
        // bytes for a value of 100.
        if (MaxVerticalGrad != 0) {
          size += 1 + pb::CodedOutputStream.ComputeUInt32Size(MaxVerticalGrad);
        }
        if (MaxHorizontalGrad != 0) {
          size += 1 + pb::CodedOutputStream.ComputeUInt32Size(MaxHorizontalGrad);
        }
        if (_unknownFields != null) {
          size += _unknownFields.CalculateSize();
        }
        return size;
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public void MergeFrom(MaxGradProto other) {
        if (other == null) {
          return;
        }
        // Overwrites each gradient only when the incoming value is nonzero, so MergeFrom cannot
        // reset an existing value to zero; the setter can.
        if (other.MaxVerticalGrad != 0) {
          MaxVerticalGrad = other.MaxVerticalGrad;
        }
        if (other.MaxHorizontalGrad != 0) {
          MaxHorizontalGrad = other.MaxHorizontalGrad;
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
              // Reads the varint directly, and a repeated tag keeps the last value.
              MaxVerticalGrad = input.ReadUInt32();
              break;
            }
            case 16: {
              MaxHorizontalGrad = input.ReadUInt32();
              break;
            }
          }
        }
      }

    }

    public sealed partial class BordersStateProto : pb::IMessage<BordersStateProto> {
      private static readonly pb::MessageParser<BordersStateProto> _parser = new pb::MessageParser<BordersStateProto>(() => new BordersStateProto());
      private pb::UnknownFieldSet _unknownFields;

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public static pb::MessageParser<BordersStateProto> Parser { get { return _parser; } }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public static pbr::MessageDescriptor Descriptor {
        // Index 2 in the outer message's nested types.
        get { return global::MtOtfcDataProto.Descriptor.NestedTypes[2]; }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      pbr::MessageDescriptor pb::IMessage.Descriptor {
        get { return Descriptor; }
      }

      public const int BorderStateFieldNumber = 1;
      /// <summary>
      /// Tag 10 means border states are written packed as field 1, each enum value as an int
      /// varint.
      /// </summary>
      private static readonly pb::FieldCodec<global::MtOtfcDataProto.Types.BordersStateProto.Types.eBorderStateProto> _repeated_borderState_codec
          = pb::FieldCodec.ForEnum(10, x => (int) x, x => (global::MtOtfcDataProto.Types.BordersStateProto.Types.eBorderStateProto) x);
      private readonly pbc::RepeatedField<global::MtOtfcDataProto.Types.BordersStateProto.Types.eBorderStateProto> borderState_ = new pbc::RepeatedField<global::MtOtfcDataProto.Types.BordersStateProto.Types.eBorderStateProto>();

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public BordersStateProto() {
        OnConstruction();
      }

      partial void OnConstruction();

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public BordersStateProto(BordersStateProto other) : this() {
        // The copy gets its own list of states, cloned from the source.
        borderState_ = other.borderState_.Clone();
        _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public BordersStateProto Clone() {
        return new BordersStateProto(this);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public pbc::RepeatedField<global::MtOtfcDataProto.Types.BordersStateProto.Types.eBorderStateProto> BorderState {
        // Returned for in-place editing; the list reference itself never changes after
        // construction.
        get { return borderState_; }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public override bool Equals(object other) {
        return Equals(other as BordersStateProto);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public bool Equals(BordersStateProto other) {
        if (ReferenceEquals(other, null)) {
          return false;
        }
        if (ReferenceEquals(other, this)) {
          return true;
        }
        if(!borderState_.Equals(other.borderState_)) return false;
        return Equals(_unknownFields, other._unknownFields);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public override int GetHashCode() {
        int hash = 1;
        hash ^= borderState_.GetHashCode();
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
        borderState_.WriteTo(output, _repeated_borderState_codec);
        if (_unknownFields != null) {
          _unknownFields.WriteTo(output);
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public int CalculateSize() {
        int size = 0;
        size += borderState_.CalculateSize(_repeated_borderState_codec);
        if (_unknownFields != null) {
          size += _unknownFields.CalculateSize();
        }
        return size;
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public void MergeFrom(BordersStateProto other) {
        if (other == null) {
          return;
        }
        // Appends the other message's states after the current ones.
        borderState_.Add(other.borderState_);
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
            case 10:
            // Both the packed (10) and the unpacked (8) encodings of field 1 are accepted.
            case 8: {
              borderState_.AddEntriesFrom(input, _repeated_borderState_codec);
              break;
            }
          }
        }
      }

      #region Nested types
      /// <summary>Container for nested types declared in the BordersStateProto message type.</summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public static partial class Types {
        /// <summary>
        ///supposed to be BordersState
        /// </summary>
        public enum eBorderStateProto {
          /// <summary>
          /// Good = 0 is the default, so it is what an unset entry reads as.
          /// </summary>
          [pbr::OriginalName("GOOD")] Good = 0,
          [pbr::OriginalName("BAD")] Bad = 1,
          [pbr::OriginalName("UNKNOWN")] Unknown = 2,
          [pbr::OriginalName("BAD_MASKED")] BadMasked = 3,
        }

        /// <summary>
        ///supposed to be eBorderLocation
        /// </summary>
        public enum eBorderLocationProto {
          /// <summary>
          /// Values 0 to 3 are the numbers that would be carried on the wire; OriginalName gives
          /// the upper-case names used in JSON output.
          /// </summary>
          [pbr::OriginalName("LEFT")] Left = 0,
          [pbr::OriginalName("TOP")] Top = 1,
          [pbr::OriginalName("RIGHT")] Right = 2,
          [pbr::OriginalName("BOTTOM")] Bottom = 3,
        }
      }
      #endregion
    }
  }
  #endregion

}

#endregion Messages

#endregion Designer generated code
