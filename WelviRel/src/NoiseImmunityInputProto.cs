/*
 * Holds one noise-immunity input record as a protobuf message and converts it to and from the
 * protobuf binary wire format. The outer message carries flags, counters, two gain-set enums, a
 * pen-mode enum, several lists of uint values, an optional BitShiftsProto submessage and a list of
 * NoiseMetricPerFreq entries. Each NoiseMetricPerFreq entry in turn holds a list of
 * MagPerAxisProto pairs of axis index and magnitude. All three classes work the same way:
 * CalculateSize and WriteTo emit only values that are not zero, false, null or empty;
 * MergeFrom(CodedInputStream) dispatches on each wire tag until the input ends; and
 * MergeFrom(other) folds a second instance in. Tags that no case recognises are kept in
 * _unknownFields and written back out, so parsing and then writing keeps them.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
#region Messages
/// <summary>
/// A new instance has every scalar and enum at zero or false, every list empty and BitShifts null.
/// That is also the state an empty byte input parses to, and proto3 cannot tell it apart from
/// explicitly set zero values.
/// </summary>
public sealed class NoiseImmunityInputProto : pb::IMessage<NoiseImmunityInputProto> {
  /// <summary>
  /// Shared parser whose factory creates a blank instance that MergeFrom(CodedInputStream) then
  /// fills, so parsing relies on the parameterless constructor leaving every field at its default.
  /// </summary>
  private static readonly pb::MessageParser<NoiseImmunityInputProto> _parser = new pb::MessageParser<NoiseImmunityInputProto>(() => new NoiseImmunityInputProto());
  /// <summary>
  /// Stays null until a parse or merge meets a tag that no case handles, which is why every use
  /// below checks for null before touching it.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<NoiseImmunityInputProto> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Takes the first message type registered in NoiseImmunityInputReflection. The nested types
    // below find their descriptors by index from this one, so their lookups depend on this
    // position.
    get { return global::NoiseImmunityInputReflection.Descriptor.MessageTypes[0]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public NoiseImmunityInputProto() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public NoiseImmunityInputProto(NoiseImmunityInputProto other) : this() {
    noiseMetric_ = other.noiseMetric_.Clone();
    cycleNumber_ = other.cycleNumber_;
    isTouchIndicated_ = other.isTouchIndicated_;
    isPenIndicated_ = other.isPenIndicated_;
    isForceSingleTouch_ = other.isForceSingleTouch_;
    isPenHighSaturation_ = other.isPenHighSaturation_;
    isMtHighSaturation_ = other.isMtHighSaturation_;
    isFreezeState_ = other.isFreezeState_;
    currentNsr_ = other.currentNsr_.Clone();
    maxHoldNsr_ = other.maxHoldNsr_.Clone();
    isBitshiftOverflow_ = other.isBitshiftOverflow_;
    isBitshiftUnderflow_ = other.isBitshiftUnderflow_;
    penGainSet_ = other.penGainSet_;
    mtGainSet_ = other.mtGainSet_;
    penSaturationThresholdsCounter_ = other.penSaturationThresholdsCounter_.Clone();
    mtSaturationThresholdsCounter_ = other.mtSaturationThresholdsCounter_.Clone();
    penMode_ = other.penMode_;
    isUseCurrentNsr_ = other.isUseCurrentNsr_;
    // BitShifts is the one optional message field, so it is cloned only when present and a null
    // source stays null instead of throwing on Clone.
    bitShifts_ = other.bitShifts_ != null ? other.bitShifts_.Clone() : null;
    rightShiftDiff_ = other.rightShiftDiff_;
    band_ = other.band_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public NoiseImmunityInputProto Clone() {
    // Delegates to the copy constructor, so a field added to the class must also be copied there
    // or Clone will silently drop it.
    return new NoiseImmunityInputProto(this);
  }

  /// <summary>Field number for the "noise_Metric" field.</summary>
  public const int NoiseMetricFieldNumber = 1;
  /// <summary>
  /// Tag 10 is field 1 with wire type 2, that is (1 &lt;&lt; 3) | 2. Each list element is written
  /// with its own tag and length prefix, and each is read back through NoiseMetricPerFreq.Parser.
  /// </summary>
  private static readonly pb::FieldCodec<global::NoiseImmunityInputProto.Types.NoiseMetricPerFreq> _repeated_noiseMetric_codec
      = pb::FieldCodec.ForMessage(10, global::NoiseImmunityInputProto.Types.NoiseMetricPerFreq.Parser);
  /// <summary>
  /// Readonly and never null, and the property has no setter. Callers change the list in place, and
  /// both MergeFrom overloads append to it rather than replace it.
  /// </summary>
  private readonly pbc::RepeatedField<global::NoiseImmunityInputProto.Types.NoiseMetricPerFreq> noiseMetric_ = new pbc::RepeatedField<global::NoiseImmunityInputProto.Types.NoiseMetricPerFreq>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<global::NoiseImmunityInputProto.Types.NoiseMetricPerFreq> NoiseMetric {
    get { return noiseMetric_; }
  }

  /// <summary>Field number for the "cycle_number" field.</summary>
  public const int CycleNumberFieldNumber = 2;
  /// <summary>
  /// Zero is the unset value on the wire. WriteTo skips it, so a receiver cannot tell cycle 0 from
  /// a cycle that was never set.
  /// </summary>
  private uint cycleNumber_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint CycleNumber {
    get { return cycleNumber_; }
    set {
      cycleNumber_ = value;
    }
  }

  /// <summary>Field number for the "isTouchIndicated" field.</summary>
  public const int IsTouchIndicatedFieldNumber = 3;
  private bool isTouchIndicated_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool IsTouchIndicated {
    get { return isTouchIndicated_; }
    set {
      isTouchIndicated_ = value;
    }
  }

  /// <summary>Field number for the "isPenIndicated" field.</summary>
  public const int IsPenIndicatedFieldNumber = 4;
  private bool isPenIndicated_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool IsPenIndicated {
    get { return isPenIndicated_; }
    set {
      isPenIndicated_ = value;
    }
  }

  /// <summary>Field number for the "isForceSingleTouch" field.</summary>
  public const int IsForceSingleTouchFieldNumber = 5;
  private bool isForceSingleTouch_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool IsForceSingleTouch {
    get { return isForceSingleTouch_; }
    set {
      isForceSingleTouch_ = value;
    }
  }

  /// <summary>Field number for the "isPenHighSaturation" field.</summary>
  public const int IsPenHighSaturationFieldNumber = 6;
  private bool isPenHighSaturation_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool IsPenHighSaturation {
    get { return isPenHighSaturation_; }
    set {
      isPenHighSaturation_ = value;
    }
  }

  /// <summary>Field number for the "isMtHighSaturation" field.</summary>
  public const int IsMtHighSaturationFieldNumber = 7;
  private bool isMtHighSaturation_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool IsMtHighSaturation {
    get { return isMtHighSaturation_; }
    set {
      isMtHighSaturation_ = value;
    }
  }

  /// <summary>Field number for the "isFreezeState" field.</summary>
  public const int IsFreezeStateFieldNumber = 8;
  private bool isFreezeState_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool IsFreezeState {
    get { return isFreezeState_; }
    set {
      isFreezeState_ = value;
    }
  }

  /// <summary>Field number for the "currentNsr" field.</summary>
  public const int CurrentNsrFieldNumber = 9;
  /// <summary>
  /// Tag 74 is (9 &lt;&lt; 3) | 2, so WriteTo writes the whole list packed behind one tag and one
  /// length prefix. The parser also accepts tag 72, the form with one varint per tag.
  /// </summary>
  private static readonly pb::FieldCodec<uint> _repeated_currentNsr_codec
      = pb::FieldCodec.ForUInt32(74);
  private readonly pbc::RepeatedField<uint> currentNsr_ = new pbc::RepeatedField<uint>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<uint> CurrentNsr {
    get { return currentNsr_; }
  }

  /// <summary>Field number for the "maxHoldNsr" field.</summary>
  public const int MaxHoldNsrFieldNumber = 10;
  /// <summary>
  /// Tag 82 is (10 &lt;&lt; 3) | 2, the packed form of field 10. Its unpacked form, 80, is also
  /// accepted when reading.
  /// </summary>
  private static readonly pb::FieldCodec<uint> _repeated_maxHoldNsr_codec
      = pb::FieldCodec.ForUInt32(82);
  private readonly pbc::RepeatedField<uint> maxHoldNsr_ = new pbc::RepeatedField<uint>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<uint> MaxHoldNsr {
    get { return maxHoldNsr_; }
  }

  /// <summary>Field number for the "is_bitshift_overflow" field.</summary>
  public const int IsBitshiftOverflowFieldNumber = 11;
  private bool isBitshiftOverflow_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool IsBitshiftOverflow {
    get { return isBitshiftOverflow_; }
    set {
      isBitshiftOverflow_ = value;
    }
  }

  /// <summary>Field number for the "is_bitshift_underflow" field.</summary>
  public const int IsBitshiftUnderflowFieldNumber = 12;
  private bool isBitshiftUnderflow_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool IsBitshiftUnderflow {
    get { return isBitshiftUnderflow_; }
    set {
      isBitshiftUnderflow_ = value;
    }
  }

  /// <summary>Field number for the "penGainSet" field.</summary>
  public const int PenGainSetFieldNumber = 13;
  /// <summary>
  /// Starts at enum value 0, which WriteTo treats as absent. MergeFrom(CodedInputStream) stores any
  /// received integer through a cast, including numbers that GainSetProto does not define.
  /// </summary>
  private global::GainSetProto penGainSet_ = 0;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::GainSetProto PenGainSet {
    get { return penGainSet_; }
    set {
      penGainSet_ = value;
    }
  }

  /// <summary>Field number for the "mtGainSet" field.</summary>
  public const int MtGainSetFieldNumber = 14;
  private global::GainSetProto mtGainSet_ = 0;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::GainSetProto MtGainSet {
    get { return mtGainSet_; }
    set {
      mtGainSet_ = value;
    }
  }

  /// <summary>Field number for the "penSaturationThresholdsCounter" field.</summary>
  public const int PenSaturationThresholdsCounterFieldNumber = 15;
  /// <summary>
  /// Tag 122 is (15 &lt;&lt; 3) | 2. Like the other uint lists, this one is written packed.
  /// </summary>
  private static readonly pb::FieldCodec<uint> _repeated_penSaturationThresholdsCounter_codec
      = pb::FieldCodec.ForUInt32(122);
  private readonly pbc::RepeatedField<uint> penSaturationThresholdsCounter_ = new pbc::RepeatedField<uint>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<uint> PenSaturationThresholdsCounter {
    get { return penSaturationThresholdsCounter_; }
  }

  /// <summary>Field number for the "mtSaturationThresholdsCounter" field.</summary>
  public const int MtSaturationThresholdsCounterFieldNumber = 16;
  /// <summary>
  /// Tag 130 is (16 &lt;&lt; 3) | 2. It no longer fits in seven bits, so its varint takes two
  /// bytes; the codec accounts for that when sizing and writing.
  /// </summary>
  private static readonly pb::FieldCodec<uint> _repeated_mtSaturationThresholdsCounter_codec
      = pb::FieldCodec.ForUInt32(130);
  private readonly pbc::RepeatedField<uint> mtSaturationThresholdsCounter_ = new pbc::RepeatedField<uint>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<uint> MtSaturationThresholdsCounter {
    get { return mtSaturationThresholdsCounter_; }
  }

  /// <summary>Field number for the "PenMode" field.</summary>
  public const int PenModeFieldNumber = 17;
  /// <summary>
  /// Enum value 0 is the unset state here as for the gain sets, so a PenTypesProto member numbered
  /// 0 is never written.
  /// </summary>
  private global::PenTypesProto penMode_ = 0;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::PenTypesProto PenMode {
    get { return penMode_; }
    set {
      penMode_ = value;
    }
  }

  /// <summary>Field number for the "is_use_current_nsr" field.</summary>
  public const int IsUseCurrentNsrFieldNumber = 18;
  private bool isUseCurrentNsr_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool IsUseCurrentNsr {
    get { return isUseCurrentNsr_; }
    set {
      isUseCurrentNsr_ = value;
    }
  }

  /// <summary>Field number for the "bitShifts" field.</summary>
  public const int BitShiftsFieldNumber = 19;
  /// <summary>
  /// The only field whose unset state is null rather than zero. WriteTo, CalculateSize,
  /// GetHashCode, Equals and the copy constructor all branch on that null.
  /// </summary>
  private global::BitShiftsProto bitShifts_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::BitShiftsProto BitShifts {
    get { return bitShifts_; }
    set {
      bitShifts_ = value;
    }
  }

  /// <summary>Field number for the "right_shift_diff" field.</summary>
  public const int RightShiftDiffFieldNumber = 20;
  /// <summary>
  /// A signed int32 that is written as a plain varint, not zigzag, so negative values are
  /// expensive: RightShiftDiff = -1 takes 2 tag bytes plus 10 value bytes in CalculateSize.
  /// </summary>
  private int rightShiftDiff_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int RightShiftDiff {
    get { return rightShiftDiff_; }
    set {
      rightShiftDiff_ = value;
    }
  }

  /// <summary>Field number for the "Band" field.</summary>
  public const int BandFieldNumber = 21;
  /// <summary>
  /// Field 21 needs a two-byte tag, 168 then 1, as WriteTo shows.
  /// </summary>
  private uint band_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint Band {
    get { return band_; }
    set {
      band_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    // Anything that is not a NoiseImmunityInputProto, including null, becomes null through the as
    // cast and so compares unequal.
    return Equals(other as NoiseImmunityInputProto);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(NoiseImmunityInputProto other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if(!noiseMetric_.Equals(other.noiseMetric_)) return false;
    if (CycleNumber != other.CycleNumber) return false;
    if (IsTouchIndicated != other.IsTouchIndicated) return false;
    if (IsPenIndicated != other.IsPenIndicated) return false;
    if (IsForceSingleTouch != other.IsForceSingleTouch) return false;
    if (IsPenHighSaturation != other.IsPenHighSaturation) return false;
    if (IsMtHighSaturation != other.IsMtHighSaturation) return false;
    if (IsFreezeState != other.IsFreezeState) return false;
    if(!currentNsr_.Equals(other.currentNsr_)) return false;
    if(!maxHoldNsr_.Equals(other.maxHoldNsr_)) return false;
    if (IsBitshiftOverflow != other.IsBitshiftOverflow) return false;
    if (IsBitshiftUnderflow != other.IsBitshiftUnderflow) return false;
    if (PenGainSet != other.PenGainSet) return false;
    if (MtGainSet != other.MtGainSet) return false;
    if(!penSaturationThresholdsCounter_.Equals(other.penSaturationThresholdsCounter_)) return false;
    if(!mtSaturationThresholdsCounter_.Equals(other.mtSaturationThresholdsCounter_)) return false;
    if (PenMode != other.PenMode) return false;
    if (IsUseCurrentNsr != other.IsUseCurrentNsr) return false;
    if (!object.Equals(BitShifts, other.BitShifts)) return false;
    if (RightShiftDiff != other.RightShiftDiff) return false;
    if (Band != other.Band) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    // Starts at 1 and XORs in the hash of each scalar that is set, skipping defaults just as
    // WriteTo does; the lists are mixed in whether or not they are empty. A uint hashes to its own
    // value, so CycleNumber = 5 contributes 5.
    int hash = 1;
    hash ^= noiseMetric_.GetHashCode();
    if (CycleNumber != 0) hash ^= CycleNumber.GetHashCode();
    if (IsTouchIndicated != false) hash ^= IsTouchIndicated.GetHashCode();
    if (IsPenIndicated != false) hash ^= IsPenIndicated.GetHashCode();
    if (IsForceSingleTouch != false) hash ^= IsForceSingleTouch.GetHashCode();
    if (IsPenHighSaturation != false) hash ^= IsPenHighSaturation.GetHashCode();
    if (IsMtHighSaturation != false) hash ^= IsMtHighSaturation.GetHashCode();
    if (IsFreezeState != false) hash ^= IsFreezeState.GetHashCode();
    hash ^= currentNsr_.GetHashCode();
    hash ^= maxHoldNsr_.GetHashCode();
    if (IsBitshiftOverflow != false) hash ^= IsBitshiftOverflow.GetHashCode();
    if (IsBitshiftUnderflow != false) hash ^= IsBitshiftUnderflow.GetHashCode();
    if (PenGainSet != 0) hash ^= PenGainSet.GetHashCode();
    if (MtGainSet != 0) hash ^= MtGainSet.GetHashCode();
    hash ^= penSaturationThresholdsCounter_.GetHashCode();
    hash ^= mtSaturationThresholdsCounter_.GetHashCode();
    if (PenMode != 0) hash ^= PenMode.GetHashCode();
    if (IsUseCurrentNsr != false) hash ^= IsUseCurrentNsr.GetHashCode();
    if (bitShifts_ != null) hash ^= BitShifts.GetHashCode();
    if (RightShiftDiff != 0) hash ^= RightShiftDiff.GetHashCode();
    if (Band != 0) hash ^= Band.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    // Produces a JSON rendering through JsonFormatter.ToDiagnosticString, meant for logs and
    // debugging output.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    noiseMetric_.WriteTo(output, _repeated_noiseMetric_codec);
    if (CycleNumber != 0) {
      // Tag 16 is (2 << 3) | 0, that is field 2 with varint wire type.
      output.WriteRawTag(16);
      output.WriteUInt32(CycleNumber);
    }
    // Each bool flag uses tag (n << 3) | 0, so fields 3 to 8 give tags 24, 32, 40, 48, 56 and 64,
    // and a true value is one byte.
    if (IsTouchIndicated != false) {
      output.WriteRawTag(24);
      output.WriteBool(IsTouchIndicated);
    }
    if (IsPenIndicated != false) {
      output.WriteRawTag(32);
      output.WriteBool(IsPenIndicated);
    }
    if (IsForceSingleTouch != false) {
      output.WriteRawTag(40);
      output.WriteBool(IsForceSingleTouch);
    }
    if (IsPenHighSaturation != false) {
      output.WriteRawTag(48);
      output.WriteBool(IsPenHighSaturation);
    }
    if (IsMtHighSaturation != false) {
      output.WriteRawTag(56);
      output.WriteBool(IsMtHighSaturation);
    }
    if (IsFreezeState != false) {
      output.WriteRawTag(64);
      output.WriteBool(IsFreezeState);
    }
    // The packed lists for fields 9 and 10 go here in field order. An empty list writes nothing at
    // all, not even its tag.
    currentNsr_.WriteTo(output, _repeated_currentNsr_codec);
    maxHoldNsr_.WriteTo(output, _repeated_maxHoldNsr_codec);
    if (IsBitshiftOverflow != false) {
      // Tag 88 is 11 << 3 and tag 96 is 12 << 3, both varint-encoded bools.
      output.WriteRawTag(88);
      output.WriteBool(IsBitshiftOverflow);
    }
    if (IsBitshiftUnderflow != false) {
      output.WriteRawTag(96);
      output.WriteBool(IsBitshiftUnderflow);
    }
    if (PenGainSet != 0) {
      output.WriteRawTag(104);
      // The enum is written as its int value. Because the cast keeps numbers as they are,
      // undefined values round-trip unchanged.
      output.WriteEnum((int) PenGainSet);
    }
    if (MtGainSet != 0) {
      output.WriteRawTag(112);
      output.WriteEnum((int) MtGainSet);
    }
    penSaturationThresholdsCounter_.WriteTo(output, _repeated_penSaturationThresholdsCounter_codec);
    mtSaturationThresholdsCounter_.WriteTo(output, _repeated_mtSaturationThresholdsCounter_codec);
    if (PenMode != 0) {
      // Field 17 gives tag 136, which needs two varint bytes. The low seven bits are 8; with the
      // continuation bit set that becomes 136, and the remaining 136 >> 7 is 1, hence the bytes
      // 136 and 1.
      output.WriteRawTag(136, 1);
      output.WriteEnum((int) PenMode);
    }
    if (IsUseCurrentNsr != false) {
      output.WriteRawTag(144, 1);
      output.WriteBool(IsUseCurrentNsr);
    }
    if (bitShifts_ != null) {
      // Tag 154 is (19 << 3) | 2. WriteMessage puts the submessage's length in front of its body.
      output.WriteRawTag(154, 1);
      output.WriteMessage(BitShifts);
    }
    if (RightShiftDiff != 0) {
      output.WriteRawTag(160, 1);
      output.WriteInt32(RightShiftDiff);
    }
    if (Band != 0) {
      output.WriteRawTag(168, 1);
      output.WriteUInt32(Band);
    }
    if (_unknownFields != null) {
      // Unknown fields are written after all known ones, so their original position among known
      // fields is not kept.
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    size += noiseMetric_.CalculateSize(_repeated_noiseMetric_codec);
    if (CycleNumber != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(CycleNumber);
    }
    if (IsTouchIndicated != false) {
      // One tag byte plus one value byte, since a bool is always a single-byte varint.
      size += 1 + 1;
    }
    if (IsPenIndicated != false) {
      size += 1 + 1;
    }
    if (IsForceSingleTouch != false) {
      size += 1 + 1;
    }
    if (IsPenHighSaturation != false) {
      size += 1 + 1;
    }
    if (IsMtHighSaturation != false) {
      size += 1 + 1;
    }
    if (IsFreezeState != false) {
      size += 1 + 1;
    }
    size += currentNsr_.CalculateSize(_repeated_currentNsr_codec);
    size += maxHoldNsr_.CalculateSize(_repeated_maxHoldNsr_codec);
    if (IsBitshiftOverflow != false) {
      size += 1 + 1;
    }
    if (IsBitshiftUnderflow != false) {
      size += 1 + 1;
    }
    if (PenGainSet != 0) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) PenGainSet);
    }
    if (MtGainSet != 0) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) MtGainSet);
    }
    size += penSaturationThresholdsCounter_.CalculateSize(_repeated_penSaturationThresholdsCounter_codec);
    size += mtSaturationThresholdsCounter_.CalculateSize(_repeated_mtSaturationThresholdsCounter_codec);
    if (PenMode != 0) {
      // From field 17 on, the tags no longer fit in one byte, which is why the constant is 2 from
      // here on.
      size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) PenMode);
    }
    if (IsUseCurrentNsr != false) {
      size += 2 + 1;
    }
    if (bitShifts_ != null) {
      // ComputeMessageSize covers both the length prefix and the submessage body.
      size += 2 + pb::CodedOutputStream.ComputeMessageSize(BitShifts);
    }
    if (RightShiftDiff != 0) {
      size += 2 + pb::CodedOutputStream.ComputeInt32Size(RightShiftDiff);
    }
    if (Band != 0) {
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(Band);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(NoiseImmunityInputProto other) {
    if (other == null) {
      return;
    }
    // Appends other's entries after the existing ones without removing duplicates, so merging the
    // same source twice doubles each list.
    noiseMetric_.Add(other.noiseMetric_);
    if (other.CycleNumber != 0) {
      CycleNumber = other.CycleNumber;
    }
    if (other.IsTouchIndicated != false) {
      IsTouchIndicated = other.IsTouchIndicated;
    }
    if (other.IsPenIndicated != false) {
      IsPenIndicated = other.IsPenIndicated;
    }
    if (other.IsForceSingleTouch != false) {
      IsForceSingleTouch = other.IsForceSingleTouch;
    }
    if (other.IsPenHighSaturation != false) {
      IsPenHighSaturation = other.IsPenHighSaturation;
    }
    if (other.IsMtHighSaturation != false) {
      IsMtHighSaturation = other.IsMtHighSaturation;
    }
    if (other.IsFreezeState != false) {
      IsFreezeState = other.IsFreezeState;
    }
    currentNsr_.Add(other.currentNsr_);
    maxHoldNsr_.Add(other.maxHoldNsr_);
    if (other.IsBitshiftOverflow != false) {
      IsBitshiftOverflow = other.IsBitshiftOverflow;
    }
    if (other.IsBitshiftUnderflow != false) {
      IsBitshiftUnderflow = other.IsBitshiftUnderflow;
    }
    if (other.PenGainSet != 0) {
      PenGainSet = other.PenGainSet;
    }
    if (other.MtGainSet != 0) {
      MtGainSet = other.MtGainSet;
    }
    penSaturationThresholdsCounter_.Add(other.penSaturationThresholdsCounter_);
    mtSaturationThresholdsCounter_.Add(other.mtSaturationThresholdsCounter_);
    if (other.PenMode != 0) {
      PenMode = other.PenMode;
    }
    if (other.IsUseCurrentNsr != false) {
      IsUseCurrentNsr = other.IsUseCurrentNsr;
    }
    if (other.bitShifts_ != null) {
      // Creates an empty BitShifts only when none exists, so there is a target to merge into. An
      // existing one is merged into rather than replaced, so values it already holds survive
      // wherever other leaves them unset.
      if (bitShifts_ == null) {
        BitShifts = new global::BitShiftsProto();
      }
      BitShifts.MergeFrom(other.BitShifts);
    }
    if (other.RightShiftDiff != 0) {
      RightShiftDiff = other.RightShiftDiff;
    }
    if (other.Band != 0) {
      Band = other.Band;
    }
    // Combines both unknown-field sets, so unrecognised data from either side is kept for the next
    // WriteTo.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Any tag without a case is stored in _unknownFields and skipped rather than rejected.
          // That includes a known field number arriving with an unexpected wire type, such as
          // field 2 sent length-delimited as tag 18.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 10: {
          noiseMetric_.AddEntriesFrom(input, _repeated_noiseMetric_codec);
          break;
        }
        case 16: {
          CycleNumber = input.ReadUInt32();
          break;
        }
        case 24: {
          IsTouchIndicated = input.ReadBool();
          break;
        }
        case 32: {
          IsPenIndicated = input.ReadBool();
          break;
        }
        case 40: {
          IsForceSingleTouch = input.ReadBool();
          break;
        }
        case 48: {
          IsPenHighSaturation = input.ReadBool();
          break;
        }
        case 56: {
          IsMtHighSaturation = input.ReadBool();
          break;
        }
        case 64: {
          IsFreezeState = input.ReadBool();
          break;
        }
        // Both tag 74 (packed) and tag 72 (one varint per tag) read into the same list, so either
        // encoding of field 9 parses.
        case 74:
        case 72: {
          currentNsr_.AddEntriesFrom(input, _repeated_currentNsr_codec);
          break;
        }
        case 82:
        case 80: {
          maxHoldNsr_.AddEntriesFrom(input, _repeated_maxHoldNsr_codec);
          break;
        }
        case 88: {
          IsBitshiftOverflow = input.ReadBool();
          break;
        }
        case 96: {
          IsBitshiftUnderflow = input.ReadBool();
          break;
        }
        case 104: {
          // The cast accepts any integer, so a value outside the members GainSetProto defines is
          // stored as it is.
          PenGainSet = (global::GainSetProto) input.ReadEnum();
          break;
        }
        case 112: {
          MtGainSet = (global::GainSetProto) input.ReadEnum();
          break;
        }
        case 122:
        case 120: {
          penSaturationThresholdsCounter_.AddEntriesFrom(input, _repeated_penSaturationThresholdsCounter_codec);
          break;
        }
        case 130:
        case 128: {
          mtSaturationThresholdsCounter_.AddEntriesFrom(input, _repeated_mtSaturationThresholdsCounter_codec);
          break;
        }
        case 136: {
          PenMode = (global::PenTypesProto) input.ReadEnum();
          break;
        }
        case 144: {
          IsUseCurrentNsr = input.ReadBool();
          break;
        }
        case 154: {
          // Reuses an existing BitShifts, so several occurrences of field 19 merge into one
          // submessage instead of the last one replacing the others.
          if (bitShifts_ == null) {
            BitShifts = new global::BitShiftsProto();
          }
          input.ReadMessage(BitShifts);
          break;
        }
        case 160: {
          RightShiftDiff = input.ReadInt32();
          break;
        }
        case 168: {
          Band = input.ReadUInt32();
          break;
        }
      }
    }
  }

  #region Nested types
  /// <summary>Container for nested types declared in the NoiseImmunityInputProto message type.</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static class Types {
    /// <summary>
    /// Holds only a list of MagPerAxisProto entries plus unknown fields, and follows the same read,
    /// write, size and merge pattern as the outer message.
    /// </summary>
    public sealed class NoiseMetricPerFreq : pb::IMessage<NoiseMetricPerFreq> {
      private static readonly pb::MessageParser<NoiseMetricPerFreq> _parser = new pb::MessageParser<NoiseMetricPerFreq>(() => new NoiseMetricPerFreq());
      private pb::UnknownFieldSet _unknownFields;

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public static pb::MessageParser<NoiseMetricPerFreq> Parser { get { return _parser; } }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public static pbr::MessageDescriptor Descriptor {
        // Resolves to the first nested type of the outer message's descriptor.
        get { return global::NoiseImmunityInputProto.Descriptor.NestedTypes[0]; }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      pbr::MessageDescriptor pb::IMessage.Descriptor {
        get { return Descriptor; }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public NoiseMetricPerFreq() {
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public NoiseMetricPerFreq(NoiseMetricPerFreq other) : this() {
        // Clones the entry list, so the copy does not share its list with the source.
        magPerAxis_ = other.magPerAxis_.Clone();
        _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public NoiseMetricPerFreq Clone() {
        return new NoiseMetricPerFreq(this);
      }

      /// <summary>Field number for the "mag_per_axis" field.</summary>
      public const int MagPerAxisFieldNumber = 1;
      /// <summary>
      /// Tag 10 is field 1, length-delimited. Each MagPerAxisProto is framed with its own tag and
      /// length.
      /// </summary>
      private static readonly pb::FieldCodec<global::NoiseImmunityInputProto.Types.NoiseMetricPerFreq.Types.MagPerAxisProto> _repeated_magPerAxis_codec
          = pb::FieldCodec.ForMessage(10, global::NoiseImmunityInputProto.Types.NoiseMetricPerFreq.Types.MagPerAxisProto.Parser);
      private readonly pbc::RepeatedField<global::NoiseImmunityInputProto.Types.NoiseMetricPerFreq.Types.MagPerAxisProto> magPerAxis_ = new pbc::RepeatedField<global::NoiseImmunityInputProto.Types.NoiseMetricPerFreq.Types.MagPerAxisProto>();
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public pbc::RepeatedField<global::NoiseImmunityInputProto.Types.NoiseMetricPerFreq.Types.MagPerAxisProto> MagPerAxis {
        get { return magPerAxis_; }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public override bool Equals(object other) {
        return Equals(other as NoiseMetricPerFreq);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public bool Equals(NoiseMetricPerFreq other) {
        if (ReferenceEquals(other, null)) {
          return false;
        }
        if (ReferenceEquals(other, this)) {
          return true;
        }
        // The order of entries matters, so the same pairs in a different order compare unequal.
        if(!magPerAxis_.Equals(other.magPerAxis_)) return false;
        return Equals(_unknownFields, other._unknownFields);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public override int GetHashCode() {
        int hash = 1;
        // The list is always mixed in, and a lone field means the hash rests entirely on the list
        // and the unknown fields.
        hash ^= magPerAxis_.GetHashCode();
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
        // An entry with an empty MagPerAxis list and no unknown fields writes zero bytes, yet
        // still counts as one element in the outer NoiseMetric list.
        magPerAxis_.WriteTo(output, _repeated_magPerAxis_codec);
        if (_unknownFields != null) {
          _unknownFields.WriteTo(output);
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public int CalculateSize() {
        int size = 0;
        size += magPerAxis_.CalculateSize(_repeated_magPerAxis_codec);
        if (_unknownFields != null) {
          size += _unknownFields.CalculateSize();
        }
        return size;
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public void MergeFrom(NoiseMetricPerFreq other) {
        if (other == null) {
          return;
        }
        // This message has no scalars, so a merge only concatenates entries and unknown fields.
        magPerAxis_.Add(other.magPerAxis_);
        _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public void MergeFrom(pb::CodedInputStream input) {
        uint tag;
        // The same tag loop as the outer message, but with a single known case.
        while ((tag = input.ReadTag()) != 0) {
          switch(tag) {
            default:
              _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
              break;
            case 10: {
              magPerAxis_.AddEntriesFrom(input, _repeated_magPerAxis_codec);
              break;
            }
          }
        }
      }

      #region Nested types
      /// <summary>Container for nested types declared in the NoiseMetricPerFreq message type.</summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      public static class Types {
        /// <summary>
        /// Pairs an AxisIndex with a Mag, both uint. Zero is never written, so a pair with
        /// AxisIndex 0 and Mag 0 serialises to zero bytes, and AxisIndex 0 cannot be told apart
        /// from an unset one.
        /// </summary>
        public sealed class MagPerAxisProto : pb::IMessage<MagPerAxisProto> {
          private static readonly pb::MessageParser<MagPerAxisProto> _parser = new pb::MessageParser<MagPerAxisProto>(() => new MagPerAxisProto());
          private pb::UnknownFieldSet _unknownFields;

          [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
          public static pb::MessageParser<MagPerAxisProto> Parser { get { return _parser; } }

          [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
          public static pbr::MessageDescriptor Descriptor {
            // Found as the first nested type of NoiseMetricPerFreq's descriptor.
            get { return global::NoiseImmunityInputProto.Types.NoiseMetricPerFreq.Descriptor.NestedTypes[0]; }
          }

          [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
          pbr::MessageDescriptor pb::IMessage.Descriptor {
            get { return Descriptor; }
          }

          [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
          public MagPerAxisProto() {
          }

          [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
          public MagPerAxisProto(MagPerAxisProto other) : this() {
            // Both fields are plain values, so copying them plus the unknown fields makes a full
            // copy.
            axisIndex_ = other.axisIndex_;
            mag_ = other.mag_;
            _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
          }

          [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
          public MagPerAxisProto Clone() {
            return new MagPerAxisProto(this);
          }

          /// <summary>Field number for the "axis_index" field.</summary>
          public const int AxisIndexFieldNumber = 1;
          private uint axisIndex_;
          [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
          public uint AxisIndex {
            get { return axisIndex_; }
            set {
              axisIndex_ = value;
            }
          }

          /// <summary>Field number for the "mag" field.</summary>
          public const int MagFieldNumber = 2;
          private uint mag_;
          [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
          public uint Mag {
            get { return mag_; }
            set {
              mag_ = value;
            }
          }

          [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
          public override bool Equals(object other) {
            return Equals(other as MagPerAxisProto);
          }

          [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
          public bool Equals(MagPerAxisProto other) {
            if (ReferenceEquals(other, null)) {
              return false;
            }
            if (ReferenceEquals(other, this)) {
              return true;
            }
            // Compares the two values and then the unknown fields.
            if (AxisIndex != other.AxisIndex) return false;
            if (Mag != other.Mag) return false;
            return Equals(_unknownFields, other._unknownFields);
          }

          [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
          public override int GetHashCode() {
            int hash = 1;
            // Zero values are skipped, matching WriteTo; a nonzero uint contributes its own value,
            // so AxisIndex = 3 XORs in 3.
            if (AxisIndex != 0) hash ^= AxisIndex.GetHashCode();
            if (Mag != 0) hash ^= Mag.GetHashCode();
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
            if (AxisIndex != 0) {
              // Tag 8 is (1 << 3) | 0 and tag 16 is (2 << 3) | 0, so both fields are plain
              // varints.
              output.WriteRawTag(8);
              output.WriteUInt32(AxisIndex);
            }
            if (Mag != 0) {
              output.WriteRawTag(16);
              output.WriteUInt32(Mag);
            }
            if (_unknownFields != null) {
              _unknownFields.WriteTo(output);
            }
          }

          [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
          public int CalculateSize() {
            int size = 0;
            if (AxisIndex != 0) {
              // For example, AxisIndex = 3 and Mag = 200 give 1 + 1 and 1 + 2, 5 bytes in all,
              // since 200 exceeds 127 and needs a second varint byte.
              size += 1 + pb::CodedOutputStream.ComputeUInt32Size(AxisIndex);
            }
            if (Mag != 0) {
              size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Mag);
            }
            if (_unknownFields != null) {
              size += _unknownFields.CalculateSize();
            }
            return size;
          }

          [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
          public void MergeFrom(MagPerAxisProto other) {
            if (other == null) {
              return;
            }
            // As in the outer message, a zero in other never overwrites a value already set here.
            if (other.AxisIndex != 0) {
              AxisIndex = other.AxisIndex;
            }
            if (other.Mag != 0) {
              Mag = other.Mag;
            }
            _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
          }

          [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
          public void MergeFrom(pb::CodedInputStream input) {
            uint tag;
            // Reads until ReadTag returns 0. A field seen twice keeps the value it had last.
            while ((tag = input.ReadTag()) != 0) {
              switch(tag) {
                default:
                  _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
                  break;
                case 8: {
                  AxisIndex = input.ReadUInt32();
                  break;
                }
                case 16: {
                  Mag = input.ReadUInt32();
                  break;
                }
              }
            }
          }
        }
      }
      #endregion
    }
  }
  #endregion

}
#endregion


#endregion Designer generated code
