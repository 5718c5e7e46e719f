/*
 * Holds one debug-data record as a protobuf message and converts it to and from the protobuf wire
 * format. Callers set the scalar properties or fill the four repeated uint lists in place. WriteTo
 * then emits only the non-default fields, in field-number order, and CalculateSize predicts that
 * same byte count. Parser and MergeFrom(CodedInputStream) rebuild an instance from bytes, keeping
 * unrecognized tags in _unknownFields so they are written back out. The copy constructor, Equals,
 * GetHashCode and both MergeFrom overloads each walk the same field list, so a new field has to be
 * added to every one of them and to the reflection property-name list.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
#region Messages
public sealed partial class CombinedSectionDebugDataProto : pb::IMessage<CombinedSectionDebugDataProto> {
  /// <summary>
  /// Shared parser whose factory builds a fresh empty message for every parse, so parsed results
  /// never share state; the parsing itself is done by MergeFrom(CodedInputStream) on that new
  /// instance.
  /// </summary>
  private static readonly pb::MessageParser<CombinedSectionDebugDataProto> _parser = new pb::MessageParser<CombinedSectionDebugDataProto>(() => new CombinedSectionDebugDataProto());
  /// <summary>
  /// Null until a tag with no matching case is read or merged in; copying, equality, hashing,
  /// sizing and writing all check or forward it so those bytes survive a round trip.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<CombinedSectionDebugDataProto> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Index 0 because this message is the first message type in the file descriptor built by
    // CombinedSectionDebugDataReflection; the first read runs that class's static constructor.
    get { return global::CombinedSectionDebugDataReflection.Descriptor.MessageTypes[0]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public CombinedSectionDebugDataProto() {
    // Partial hook; the copy constructor chains here through this(), so any setup it does runs
    // before the fields are copied over.
    OnConstruction();
  }

  partial void OnConstruction();

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public CombinedSectionDebugDataProto(CombinedSectionDebugDataProto other) : this() {
    // Scalars and the immutable ByteString are assigned directly, while the four repeated lists
    // are cloned so later edits to one message's lists don't show up in the other.
    debugDataType_ = other.debugDataType_;
    windowIndexInCycle_ = other.windowIndexInCycle_;
    windowType_ = other.windowType_;
    cycleIndex_ = other.cycleIndex_;
    systemState_ = other.systemState_;
    chunckIndex_ = other.chunckIndex_;
    bufferIndex_ = other.bufferIndex_;
    preProcessInfo_ = other.preProcessInfo_;
    numOfAntsPerAxis_ = other.numOfAntsPerAxis_.Clone();
    tsPacketId_ = other.tsPacketId_;
    tsOnAntennas_ = other.tsOnAntennas_.Clone();
    debugData_ = other.debugData_.Clone();
    isSaturationIndicationsExists_ = other.isSaturationIndicationsExists_;
    band_ = other.band_;
    gain_ = other.gain_;
    startDelay_ = other.startDelay_;
    adcFreqClock_ = other.adcFreqClock_;
    numberOfTimeSamples_ = other.numberOfTimeSamples_;
    numOfFreqsPerAxis_ = other.numOfFreqsPerAxis_.Clone();
    totalDataSize_ = other.totalDataSize_;
    timestamp_ = other.timestamp_;
    sID_ = other.sID_;
    // Unknown fields are cloned too, so a copy writes out the same unrecognized bytes as its
    // source.
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public CombinedSectionDebugDataProto Clone() {
    // Deep for the repeated uint lists and the unknown fields; same result as the copy
    // constructor.
    return new CombinedSectionDebugDataProto(this);
  }

  /// <summary>Field number for the "DebugDataType" field.</summary>
  public const int DebugDataTypeFieldNumber = 1;
  /// <summary>
  /// Ts is treated as the unset value: GetHashCode, WriteTo, CalculateSize and MergeFrom(other) all
  /// skip this field when it equals Ts, so a message holding Ts writes no bytes for field 1.
  /// </summary>
  private global::EDebugDataTypeProto debugDataType_ = global::EDebugDataTypeProto.Ts;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::EDebugDataTypeProto DebugDataType {
    get { return debugDataType_; }
    set {
      debugDataType_ = value;
    }
  }

  /// <summary>Field number for the "WindowIndexInCycle" field.</summary>
  public const int WindowIndexInCycleFieldNumber = 2;
  private uint windowIndexInCycle_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint WindowIndexInCycle {
    get { return windowIndexInCycle_; }
    set {
      windowIndexInCycle_ = value;
    }
  }

  /// <summary>Field number for the "WindowType" field.</summary>
  public const int WindowTypeFieldNumber = 3;
  /// <summary>
  /// Starts at enum value 0, which the methods below treat as unset, just like 0 in the uint
  /// fields.
  /// </summary>
  private global::WindowTypeProto windowType_ = 0;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::WindowTypeProto WindowType {
    get { return windowType_; }
    set {
      windowType_ = value;
    }
  }

  /// <summary>Field number for the "CycleIndex" field.</summary>
  public const int CycleIndexFieldNumber = 4;
  private uint cycleIndex_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint CycleIndex {
    get { return cycleIndex_; }
    set {
      cycleIndex_ = value;
    }
  }

  /// <summary>Field number for the "SystemState" field.</summary>
  public const int SystemStateFieldNumber = 5;
  private uint systemState_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint SystemState {
    get { return systemState_; }
    set {
      systemState_ = value;
    }
  }

  /// <summary>Field number for the "ChunckIndex" field.</summary>
  public const int ChunckIndexFieldNumber = 6;
  private uint chunckIndex_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint ChunckIndex {
    get { return chunckIndex_; }
    set {
      chunckIndex_ = value;
    }
  }

  /// <summary>Field number for the "BufferIndex" field.</summary>
  public const int BufferIndexFieldNumber = 7;
  private uint bufferIndex_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint BufferIndex {
    get { return bufferIndex_; }
    set {
      bufferIndex_ = value;
    }
  }

  /// <summary>Field number for the "PreProcessInfo" field.</summary>
  public const int PreProcessInfoFieldNumber = 8;
  /// <summary>
  /// Defaults to empty rather than null so the Length checks below need no null test; the setter
  /// keeps that invariant by throwing on null.
  /// </summary>
  private pb::ByteString preProcessInfo_ = pb::ByteString.Empty;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pb::ByteString PreProcessInfo {
    get { return preProcessInfo_; }
    set {
      preProcessInfo_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "NumOfAntsPerAxis" field.</summary>
  public const int NumOfAntsPerAxisFieldNumber = 9;
  /// <summary>
  /// Tag 74 is field 9 with wire type 2 (9 &lt;&lt; 3 | 2 = 74), so the list is written packed as
  /// one length-prefixed block; MergeFrom also accepts tag 72, the unpacked varint form of the same
  /// field.
  /// </summary>
  private static readonly pb::FieldCodec<uint> _repeated_numOfAntsPerAxis_codec
      = pb::FieldCodec.ForUInt32(74);
  /// <summary>
  /// Read-only and exposed only through a getter, so callers add or remove entries in place and the
  /// list object is never replaced; MergeFrom appends to it rather than overwriting.
  /// </summary>
  private readonly pbc::RepeatedField<uint> numOfAntsPerAxis_ = new pbc::RepeatedField<uint>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<uint> NumOfAntsPerAxis {
    get { return numOfAntsPerAxis_; }
  }

  /// <summary>Field number for the "TsPacketId" field.</summary>
  public const int TsPacketIdFieldNumber = 10;
  private uint tsPacketId_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint TsPacketId {
    get { return tsPacketId_; }
    set {
      tsPacketId_ = value;
    }
  }

  /// <summary>Field number for the "TsOnAntennas" field.</summary>
  public const int TsOnAntennasFieldNumber = 11;
  /// <summary>
  /// Tag 90 is 11 &lt;&lt; 3 | 2, the packed form of field 11; tag 88 in MergeFrom is its unpacked
  /// form.
  /// </summary>
  private static readonly pb::FieldCodec<uint> _repeated_tsOnAntennas_codec
      = pb::FieldCodec.ForUInt32(90);
  private readonly pbc::RepeatedField<uint> tsOnAntennas_ = new pbc::RepeatedField<uint>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<uint> TsOnAntennas {
    get { return tsOnAntennas_; }
  }

  /// <summary>Field number for the "DebugData" field.</summary>
  public const int DebugDataFieldNumber = 12;
  /// <summary>
  /// Tag 98 is 12 &lt;&lt; 3 | 2, packed field 12; tag 96 is its unpacked twin.
  /// </summary>
  private static readonly pb::FieldCodec<uint> _repeated_debugData_codec
      = pb::FieldCodec.ForUInt32(98);
  private readonly pbc::RepeatedField<uint> debugData_ = new pbc::RepeatedField<uint>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<uint> DebugData {
    get { return debugData_; }
  }

  /// <summary>Field number for the "IsSaturationIndicationsExists" field.</summary>
  public const int IsSaturationIndicationsExistsFieldNumber = 13;
  private bool isSaturationIndicationsExists_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool IsSaturationIndicationsExists {
    get { return isSaturationIndicationsExists_; }
    set {
      isSaturationIndicationsExists_ = value;
    }
  }

  /// <summary>Field number for the "Band" field.</summary>
  public const int BandFieldNumber = 15;
  /// <summary>
  /// Field numbers jump from 13 to 15; a field 14 arriving on the wire has no case in MergeFrom and
  /// is kept in _unknownFields.
  /// </summary>
  private uint band_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint Band {
    get { return band_; }
    set {
      band_ = value;
    }
  }

  /// <summary>Field number for the "Gain" field.</summary>
  public const int GainFieldNumber = 16;
  private global::GainSetProto gain_ = 0;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::GainSetProto Gain {
    get { return gain_; }
    set {
      gain_ = value;
    }
  }

  /// <summary>Field number for the "StartDelay" field.</summary>
  public const int StartDelayFieldNumber = 17;
  private uint startDelay_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint StartDelay {
    get { return startDelay_; }
    set {
      startDelay_ = value;
    }
  }

  /// <summary>Field number for the "AdcFreqClock" field.</summary>
  public const int AdcFreqClockFieldNumber = 18;
  /// <summary>
  /// Compared bitwise in Equals, so a NaN equals a NaN with identical bits, while 0.0 and -0.0 are
  /// unequal.
  /// </summary>
  private float adcFreqClock_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public float AdcFreqClock {
    get { return adcFreqClock_; }
    set {
      adcFreqClock_ = value;
    }
  }

  /// <summary>Field number for the "NumberOfTimeSamples" field.</summary>
  public const int NumberOfTimeSamplesFieldNumber = 19;
  private uint numberOfTimeSamples_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint NumberOfTimeSamples {
    get { return numberOfTimeSamples_; }
    set {
      numberOfTimeSamples_ = value;
    }
  }

  /// <summary>Field number for the "NumOfFreqsPerAxis" field.</summary>
  public const int NumOfFreqsPerAxisFieldNumber = 20;
  /// <summary>
  /// Tag 162 is 20 &lt;&lt; 3 | 2; since 162 exceeds 127 the tag varint takes two bytes, which the
  /// codec handles on its own.
  /// </summary>
  private static readonly pb::FieldCodec<uint> _repeated_numOfFreqsPerAxis_codec
      = pb::FieldCodec.ForUInt32(162);
  private readonly pbc::RepeatedField<uint> numOfFreqsPerAxis_ = new pbc::RepeatedField<uint>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<uint> NumOfFreqsPerAxis {
    get { return numOfFreqsPerAxis_; }
  }

  /// <summary>Field number for the "TotalDataSize" field.</summary>
  public const int TotalDataSizeFieldNumber = 21;
  private uint totalDataSize_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint TotalDataSize {
    get { return totalDataSize_; }
    set {
      totalDataSize_ = value;
    }
  }

  /// <summary>Field number for the "Timestamp" field.</summary>
  public const int TimestampFieldNumber = 22;
  /// <summary>
  /// The only 64-bit field, so it is read, written and sized with the UInt64 varint calls.
  /// </summary>
  private ulong timestamp_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ulong Timestamp {
    get { return timestamp_; }
    set {
      timestamp_ = value;
    }
  }

  /// <summary>Field number for the "SID" field.</summary>
  public const int SIDFieldNumber = 23;
  private uint sID_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint SID {
    get { return sID_; }
    set {
      sID_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    // The 'as' cast turns any object of another type into null, which the typed overload reports
    // as unequal.
    return Equals(other as CombinedSectionDebugDataProto);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(CombinedSectionDebugDataProto other) {
    // Null check first, then reference identity as a shortcut, then each field in field-number
    // order, stopping at the first mismatch.
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (DebugDataType != other.DebugDataType) return false;
    if (WindowIndexInCycle != other.WindowIndexInCycle) return false;
    if (WindowType != other.WindowType) return false;
    if (CycleIndex != other.CycleIndex) return false;
    if (SystemState != other.SystemState) return false;
    if (ChunckIndex != other.ChunckIndex) return false;
    if (BufferIndex != other.BufferIndex) return false;
    // ByteString equality compares contents, not references.
    if (PreProcessInfo != other.PreProcessInfo) return false;
    // RepeatedField equality requires the same count and the same values in the same order, so [2,
    // 4] and [4, 2] differ.
    if(!numOfAntsPerAxis_.Equals(other.numOfAntsPerAxis_)) return false;
    if (TsPacketId != other.TsPacketId) return false;
    if(!tsOnAntennas_.Equals(other.tsOnAntennas_)) return false;
    if(!debugData_.Equals(other.debugData_)) return false;
    if (IsSaturationIndicationsExists != other.IsSaturationIndicationsExists) return false;
    if (Band != other.Band) return false;
    if (Gain != other.Gain) return false;
    if (StartDelay != other.StartDelay) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(AdcFreqClock, other.AdcFreqClock)) return false;
    if (NumberOfTimeSamples != other.NumberOfTimeSamples) return false;
    if(!numOfFreqsPerAxis_.Equals(other.numOfFreqsPerAxis_)) return false;
    if (TotalDataSize != other.TotalDataSize) return false;
    if (Timestamp != other.Timestamp) return false;
    if (SID != other.SID) return false;
    // Unknown fields take part in equality, so two messages with equal known fields but different
    // unrecognized bytes are unequal; two null sets compare equal.
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    // Starts at 1 and XORs in the hash of each scalar that differs from its default; equal
    // messages have equal fields, so skipping defaults keeps the hash consistent with Equals.
    int hash = 1;
    if (DebugDataType != global::EDebugDataTypeProto.Ts) hash ^= DebugDataType.GetHashCode();
    if (WindowIndexInCycle != 0) hash ^= WindowIndexInCycle.GetHashCode();
    if (WindowType != 0) hash ^= WindowType.GetHashCode();
    if (CycleIndex != 0) hash ^= CycleIndex.GetHashCode();
    if (SystemState != 0) hash ^= SystemState.GetHashCode();
    if (ChunckIndex != 0) hash ^= ChunckIndex.GetHashCode();
    if (BufferIndex != 0) hash ^= BufferIndex.GetHashCode();
    if (PreProcessInfo.Length != 0) hash ^= PreProcessInfo.GetHashCode();
    // Lists are hashed unconditionally; RepeatedField's hash depends on its elements and their
    // order.
    hash ^= numOfAntsPerAxis_.GetHashCode();
    if (TsPacketId != 0) hash ^= TsPacketId.GetHashCode();
    hash ^= tsOnAntennas_.GetHashCode();
    hash ^= debugData_.GetHashCode();
    if (IsSaturationIndicationsExists != false) hash ^= IsSaturationIndicationsExists.GetHashCode();
    if (Band != 0) hash ^= Band.GetHashCode();
    if (Gain != 0) hash ^= Gain.GetHashCode();
    if (StartDelay != 0) hash ^= StartDelay.GetHashCode();
    if (AdcFreqClock != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(AdcFreqClock);
    if (NumberOfTimeSamples != 0) hash ^= NumberOfTimeSamples.GetHashCode();
    hash ^= numOfFreqsPerAxis_.GetHashCode();
    if (TotalDataSize != 0) hash ^= TotalDataSize.GetHashCode();
    if (Timestamp != 0UL) hash ^= Timestamp.GetHashCode();
    if (SID != 0) hash ^= SID.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    // Renders the message as JSON through the library's diagnostic formatter, for logs and
    // debuggers.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  /// <summary>
  /// Writes each non-default field as a tag followed by its value, in ascending field-number order,
  /// matching the order CalculateSize counts them. Each tag is field &lt;&lt; 3 | wire type; for
  /// example, DebugDataType's 8 is 1 &lt;&lt; 3 | 0 (varint).
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    if (DebugDataType != global::EDebugDataTypeProto.Ts) {
      output.WriteRawTag(8);
      output.WriteEnum((int) DebugDataType);
    }
    if (WindowIndexInCycle != 0) {
      output.WriteRawTag(16);
      output.WriteUInt32(WindowIndexInCycle);
    }
    if (WindowType != 0) {
      output.WriteRawTag(24);
      output.WriteEnum((int) WindowType);
    }
    if (CycleIndex != 0) {
      output.WriteRawTag(32);
      output.WriteUInt32(CycleIndex);
    }
    if (SystemState != 0) {
      output.WriteRawTag(40);
      output.WriteUInt32(SystemState);
    }
    if (ChunckIndex != 0) {
      output.WriteRawTag(48);
      output.WriteUInt32(ChunckIndex);
    }
    if (BufferIndex != 0) {
      output.WriteRawTag(56);
      output.WriteUInt32(BufferIndex);
    }
    if (PreProcessInfo.Length != 0) {
      output.WriteRawTag(66);
      output.WriteBytes(PreProcessInfo);
    }
    // Repeated fields delegate to their codec, which writes one packed, length-prefixed block, or
    // nothing at all when the list is empty.
    numOfAntsPerAxis_.WriteTo(output, _repeated_numOfAntsPerAxis_codec);
    if (TsPacketId != 0) {
      output.WriteRawTag(80);
      output.WriteUInt32(TsPacketId);
    }
    tsOnAntennas_.WriteTo(output, _repeated_tsOnAntennas_codec);
    debugData_.WriteTo(output, _repeated_debugData_codec);
    if (IsSaturationIndicationsExists != false) {
      output.WriteRawTag(104);
      output.WriteBool(IsSaturationIndicationsExists);
    }
    if (Band != 0) {
      output.WriteRawTag(120);
      output.WriteUInt32(Band);
    }
    if (Gain != 0) {
      // From field 16 on, the tag no longer fits in 7 bits: 16 << 3 | 0 = 128, emitted as the two
      // varint bytes 128, 1.
      output.WriteRawTag(128, 1);
      output.WriteEnum((int) Gain);
    }
    if (StartDelay != 0) {
      output.WriteRawTag(136, 1);
      output.WriteUInt32(StartDelay);
    }
    if (AdcFreqClock != 0F) {
      // 149 is 18 << 3 | 5, wire type 5 being fixed 32-bit, so the float always takes four bytes
      // after its two-byte tag.
      output.WriteRawTag(149, 1);
      output.WriteFloat(AdcFreqClock);
    }
    if (NumberOfTimeSamples != 0) {
      output.WriteRawTag(152, 1);
      output.WriteUInt32(NumberOfTimeSamples);
    }
    numOfFreqsPerAxis_.WriteTo(output, _repeated_numOfFreqsPerAxis_codec);
    if (TotalDataSize != 0) {
      output.WriteRawTag(168, 1);
      output.WriteUInt32(TotalDataSize);
    }
    if (Timestamp != 0UL) {
      output.WriteRawTag(176, 1);
      output.WriteUInt64(Timestamp);
    }
    if (SID != 0) {
      output.WriteRawTag(184, 1);
      output.WriteUInt32(SID);
    }
    // Unknown fields go last, after all known fields, so a re-serialized message may order its
    // bytes differently from the input it was parsed from.
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    // Must give exactly the byte count WriteTo emits; each present field costs its tag (1 byte up
    // to field 15, 2 bytes from field 16) plus its encoded value.
    int size = 0;
    if (DebugDataType != global::EDebugDataTypeProto.Ts) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) DebugDataType);
    }
    if (WindowIndexInCycle != 0) {
      // Example: WindowIndexInCycle = 300 needs a two-byte varint, so the field costs 1 + 2 = 3
      // bytes; any value under 128 costs 2.
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(WindowIndexInCycle);
    }
    if (WindowType != 0) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) WindowType);
    }
    if (CycleIndex != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(CycleIndex);
    }
    if (SystemState != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(SystemState);
    }
    if (ChunckIndex != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(ChunckIndex);
    }
    if (BufferIndex != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(BufferIndex);
    }
    if (PreProcessInfo.Length != 0) {
      // ComputeBytesSize counts the length prefix as well as the bytes themselves.
      size += 1 + pb::CodedOutputStream.ComputeBytesSize(PreProcessInfo);
    }
    size += numOfAntsPerAxis_.CalculateSize(_repeated_numOfAntsPerAxis_codec);
    if (TsPacketId != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(TsPacketId);
    }
    size += tsOnAntennas_.CalculateSize(_repeated_tsOnAntennas_codec);
    size += debugData_.CalculateSize(_repeated_debugData_codec);
    if (IsSaturationIndicationsExists != false) {
      // A bool is one tag byte plus one varint byte.
      size += 1 + 1;
    }
    if (Band != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Band);
    }
    if (Gain != 0) {
      // Two tag bytes because Gain is field 16.
      size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) Gain);
    }
    if (StartDelay != 0) {
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(StartDelay);
    }
    if (AdcFreqClock != 0F) {
      // Two tag bytes for field 18 plus a fixed four-byte float, whatever the value.
      size += 2 + 4;
    }
    if (NumberOfTimeSamples != 0) {
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(NumberOfTimeSamples);
    }
    size += numOfFreqsPerAxis_.CalculateSize(_repeated_numOfFreqsPerAxis_codec);
    if (TotalDataSize != 0) {
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(TotalDataSize);
    }
    if (Timestamp != 0UL) {
      // Example: Timestamp = 1 costs 2 + 1 = 3 bytes, while a value near ulong.MaxValue needs a
      // 10-byte varint, for 12 in all.
      size += 2 + pb::CodedOutputStream.ComputeUInt64Size(Timestamp);
    }
    if (SID != 0) {
      size += 2 + pb::CodedOutputStream.ComputeUInt32Size(SID);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(CombinedSectionDebugDataProto other) {
    // A null source is ignored rather than raising an error.
    if (other == null) {
      return;
    }
    // Scalars are copied only when the source holds a non-default value, so merging cannot reset a
    // field here back to its default; a source with Ts leaves a non-Ts value here unchanged.
    if (other.DebugDataType != global::EDebugDataTypeProto.Ts) {
      DebugDataType = other.DebugDataType;
    }
    if (other.WindowIndexInCycle != 0) {
      WindowIndexInCycle = other.WindowIndexInCycle;
    }
    if (other.WindowType != 0) {
      WindowType = other.WindowType;
    }
    if (other.CycleIndex != 0) {
      CycleIndex = other.CycleIndex;
    }
    if (other.SystemState != 0) {
      SystemState = other.SystemState;
    }
    if (other.ChunckIndex != 0) {
      ChunckIndex = other.ChunckIndex;
    }
    if (other.BufferIndex != 0) {
      BufferIndex = other.BufferIndex;
    }
    if (other.PreProcessInfo.Length != 0) {
      PreProcessInfo = other.PreProcessInfo;
    }
    // Repeated lists append the source's entries: [4, 4] merged with [2] becomes [4, 4, 2].
    numOfAntsPerAxis_.Add(other.numOfAntsPerAxis_);
    if (other.TsPacketId != 0) {
      TsPacketId = other.TsPacketId;
    }
    tsOnAntennas_.Add(other.tsOnAntennas_);
    debugData_.Add(other.debugData_);
    if (other.IsSaturationIndicationsExists != false) {
      IsSaturationIndicationsExists = other.IsSaturationIndicationsExists;
    }
    if (other.Band != 0) {
      Band = other.Band;
    }
    if (other.Gain != 0) {
      Gain = other.Gain;
    }
    if (other.StartDelay != 0) {
      StartDelay = other.StartDelay;
    }
    if (other.AdcFreqClock != 0F) {
      AdcFreqClock = other.AdcFreqClock;
    }
    if (other.NumberOfTimeSamples != 0) {
      NumberOfTimeSamples = other.NumberOfTimeSamples;
    }
    numOfFreqsPerAxis_.Add(other.numOfFreqsPerAxis_);
    if (other.TotalDataSize != 0) {
      TotalDataSize = other.TotalDataSize;
    }
    if (other.Timestamp != 0UL) {
      Timestamp = other.Timestamp;
    }
    if (other.SID != 0) {
      SID = other.SID;
    }
    // The static helper takes the possibly null current set, folds in the source's unknown fields
    // and returns the combined set.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    // Reads tag after tag until ReadTag returns 0, the end of the input or of the enclosing
    // limited section. A scalar seen twice keeps its last value, and unlike MergeFrom(other), an
    // explicit default on the wire does overwrite the field.
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Any tag without a case is preserved in _unknownFields instead of being dropped. That
          // covers fields this class doesn't define and known fields sent with an unexpected wire
          // type.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 8: {
          // The int read is cast without checking it against the enum's named members, so an
          // unrecognized number is kept as that number.
          DebugDataType = (global::EDebugDataTypeProto) input.ReadEnum();
          break;
        }
        case 16: {
          WindowIndexInCycle = input.ReadUInt32();
          break;
        }
        case 24: {
          WindowType = (global::WindowTypeProto) input.ReadEnum();
          break;
        }
        case 32: {
          CycleIndex = input.ReadUInt32();
          break;
        }
        case 40: {
          SystemState = input.ReadUInt32();
          break;
        }
        case 48: {
          ChunckIndex = input.ReadUInt32();
          break;
        }
        case 56: {
          BufferIndex = input.ReadUInt32();
          break;
        }
        case 66: {
          PreProcessInfo = input.ReadBytes();
          break;
        }
        // Both wire forms of field 9 are accepted, 74 for a packed block and 72 for a single
        // varint; AddEntriesFrom handles either and appends.
        case 74:
        case 72: {
          numOfAntsPerAxis_.AddEntriesFrom(input, _repeated_numOfAntsPerAxis_codec);
          break;
        }
        case 80: {
          TsPacketId = input.ReadUInt32();
          break;
        }
        case 90:
        case 88: {
          tsOnAntennas_.AddEntriesFrom(input, _repeated_tsOnAntennas_codec);
          break;
        }
        case 98:
        case 96: {
          debugData_.AddEntriesFrom(input, _repeated_debugData_codec);
          break;
        }
        case 104: {
          IsSaturationIndicationsExists = input.ReadBool();
          break;
        }
        case 120: {
          Band = input.ReadUInt32();
          break;
        }
        // ReadTag returns the whole decoded varint, so the two-byte tag 128, 1 arrives here as
        // 128.
        case 128: {
          Gain = (global::GainSetProto) input.ReadEnum();
          break;
        }
        case 136: {
          StartDelay = input.ReadUInt32();
          break;
        }
        // 149 pairs field 18 with the fixed 32-bit wire type; field 18 sent as a varint (tag 144)
        // would fall to the default branch.
        case 149: {
          AdcFreqClock = input.ReadFloat();
          break;
        }
        case 152: {
          NumberOfTimeSamples = input.ReadUInt32();
          break;
        }
        case 162:
        case 160: {
          numOfFreqsPerAxis_.AddEntriesFrom(input, _repeated_numOfFreqsPerAxis_codec);
          break;
        }
        case 168: {
          TotalDataSize = input.ReadUInt32();
          break;
        }
        case 176: {
          Timestamp = input.ReadUInt64();
          break;
        }
        case 184: {
          SID = input.ReadUInt32();
          break;
        }
      }
    }
  }
}

#endregion


#endregion Designer generated code
