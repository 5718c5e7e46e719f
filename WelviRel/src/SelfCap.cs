/*
 * Defines three protobuf message classes and the holder that builds their shared file descriptor.
 * A SelfCapProto carries per-cycle flags and states plus a list of SelfCapAxisProto entries, and
 * each axis entry holds a list of BlobProto start/end pairs alongside its own scalars and arrays.
 * Each message writes itself with WriteTo, sizes itself with CalculateSize and is read back by
 * MergeFrom over a CodedInputStream, so a wire tag changed in one of these places must be changed
 * in the others. Fields at their default value are skipped on write and on object merge. Tags a
 * class does not recognize are kept in its unknown-field set so they survive a read and rewrite.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
/// <summary>Holder for reflection information generated from SelfCap.proto</summary>
public static class SelfCapReflection {
  #region Descriptor
  /// <summary>File Descriptor for SelfCap.proto</summary>
  public static pbr::FileDescriptor Descriptor {
    // Reading this property runs the static constructor first, so the field below is always set
    // before it is returned.
    get { return descriptor; }
  }
  private static pbr::FileDescriptor descriptor;

  /// <summary>
  /// Builds the descriptor once per process. The two imported descriptors are passed in so that
  /// fields using ComplexProto and SystemStateTypeProto can resolve; reading their Descriptor
  /// properties forces those to be built first.
  /// </summary>
  static SelfCapReflection() {
    // The base64 text is the descriptor in protobuf binary form. Its field numbers and types must
    // agree with the tags used in WriteTo and MergeFrom in the classes below.
    byte[] descriptorData = global::System.Convert.FromBase64String(
        string.Concat(
          "Cg1TZWxmQ2FwLnByb3RvGg1jb21wbGV4LnByb3RvGhVTeXN0ZW1TdGF0ZVR5",
          "cGUucHJvdG8iJwoJQmxvYlByb3RvEg0KBVN0YXJ0GAEgASgNEgsKA0VuZBgC",
          "IAEoDSKXAgoQU2VsZkNhcEF4aXNQcm90bxIRCglBeGlzSW5kZXgYASABKA0S",
          "DQoFTm9pc2UYAiABKA0SDgoGR3JhZFRoGAMgASgNEhIKCk51bU9mQmxvYnMY",
          "BCABKA0SEQoJTnVtT2ZBbnRzGAUgASgNEhkKBUJsb2JzGAYgAygLMgouQmxv",
          "YlByb3RvEhcKD1RvdWNoZWRBbnRlbm5hcxgHIAMoCBIaCgNEZnQYCCADKAsy",
          "DS5Db21wbGV4UHJvdG8SEwoLTWFnQWZ0ZXJCbnIYCSADKA0SFgoOTWFnQWZ0",
          "ZXJGaWx0ZXIYCiADKA0SHQoVVG91Y2hlZEFudGVubmFzRnJvbU10GAsgAygI",
          "Eg4KBkJsb2JUaBgMIAEoDSL4AQoMU2VsZkNhcFByb3RvEhMKC0N5Y2xlTnVt",
          "YmVyGAEgASgNEioKC1N5c3RlbVN0YXRlGAIgASgOMhUuU3lzdGVtU3RhdGVU",
          "eXBlUHJvdG8SLgoPUHJldlN5c3RlbVN0YXRlGAMgASgOMhUuU3lzdGVtU3Rh",
          "dGVUeXBlUHJvdG8SGgoSSXNPdGZjSnVzdEZpbmlzaGVkGAQgASgIEhoKEklz",
          "Rm9yY2VTaW5nbGVUb3VjaBgFIAEoCBIUCgxOdW1iZXJPZkF4ZXMYBiABKA0S",
          "KQoOU2VsZkNhcFBlckF4aXMYByADKAsyES5TZWxmQ2FwQXhpc1Byb3RvYgZw",
          "cm90bzM="));
    // The three type entries bind each CLR class and parser to the descriptor's messages in this
    // order, giving the indexes 0, 1 and 2 that the classes' Descriptor properties read. Each name
    // array lists the C# property names in field order for reflection and JSON formatting.
    descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
        new pbr::FileDescriptor[] { global::ComplexReflection.Descriptor, global::SystemStateTypeReflection.Descriptor, },
        new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
          new pbr::GeneratedClrTypeInfo(typeof(global::BlobProto), global::BlobProto.Parser, new[]{ "Start", "End" }, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::SelfCapAxisProto), global::SelfCapAxisProto.Parser, new[]{ "AxisIndex", "Noise", "GradTh", "NumOfBlobs", "NumOfAnts", "Blobs", "TouchedAntennas", "Dft", "MagAfterBnr", "MagAfterFilter", "TouchedAntennasFromMt", "BlobTh" }, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::SelfCapProto), global::SelfCapProto.Parser, new[]{ "CycleNumber", "SystemState", "PrevSystemState", "IsOtfcJustFinished", "IsForceSingleTouch", "NumberOfAxes", "SelfCapPerAxis" }, null, null, null)
        }));
  }
  #endregion

}
#region Messages
/// <summary>
/// Pair of unsigned Start and End values, fields 1 and 2. Both default to 0, and 0 is never put on
/// the wire, so an absent field and an explicit 0 read back the same way.
/// </summary>
public sealed class BlobProto : pb::IMessage<BlobProto> {
  /// <summary>
  /// Shared parser. The factory lambda gives each parse a fresh instance, which the stream overload
  /// of MergeFrom then fills.
  /// </summary>
  private static readonly pb::MessageParser<BlobProto> _parser = new pb::MessageParser<BlobProto>(() => new BlobProto());
  /// <summary>
  /// Holds fields read with tags this class does not handle. It stays null until one arrives, and
  /// it is carried through copy, equality, hash, write and size.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<BlobProto> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Index 0 matches the first type registered in SelfCapReflection's static constructor.
    get { return global::SelfCapReflection.Descriptor.MessageTypes[0]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public BlobProto() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public BlobProto(BlobProto other) : this() {
    // Both fields are plain values. The unknown-field set is cloned so the copy does not share it
    // with the source.
    start_ = other.start_;
    end_ = other.end_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public BlobProto Clone() {
    // Delegates to the copy constructor, so both produce the same result.
    return new BlobProto(this);
  }

  /// <summary>Field number for the "Start" field.</summary>
  public const int StartFieldNumber = 1;
  private uint start_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint Start {
    get { return start_; }
    set {
      start_ = value;
    }
  }

  /// <summary>Field number for the "End" field.</summary>
  public const int EndFieldNumber = 2;
  private uint end_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint End {
    get { return end_; }
    set {
      end_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    // The as-cast turns any non-BlobProto into null, which the typed overload reports as unequal.
    return Equals(other as BlobProto);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(BlobProto other) {
    // Equality is by value. Null is never equal, the same reference always is, and otherwise both
    // fields and the unknown-field sets must match.
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (Start != other.Start) return false;
    if (End != other.End) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    // Starts at 1 and XORs in only non-zero fields, so equal messages hash equally. Because XOR
    // ignores order, Start = 3, End = 5 and Start = 5, End = 3 both hash to 1 ^ 3 ^ 5.
    int hash = 1;
    if (Start != 0) hash ^= Start.GetHashCode();
    if (End != 0) hash ^= End.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    // Gives a JSON-like text for debugging, not a form meant for parsing back.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    if (Start != 0) {
      // Tag 8 is field 1 with varint wire type (1 << 3 | 0). Tag 16 below is field 2 in the same
      // way.
      output.WriteRawTag(8);
      output.WriteUInt32(Start);
    }
    if (End != 0) {
      output.WriteRawTag(16);
      output.WriteUInt32(End);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    // Must count exactly the bytes WriteTo emits, field for field, since callers rely on it to
    // size buffers and length prefixes.
    int size = 0;
    if (Start != 0) {
      // Every tag in this class fits in one byte, hence the 1. For example, Start = 300 needs two
      // varint bytes, giving 3.
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Start);
    }
    if (End != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(End);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(BlobProto other) {
    // A null source is ignored rather than throwing.
    if (other == null) {
      return;
    }
    // Only non-zero values overwrite, so merging can never reset a field to 0. Set the property
    // directly to clear it.
    if (other.Start != 0) {
      Start = other.Start;
    }
    if (other.End != 0) {
      End = other.End;
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // ReadTag returns 0 at the end of the input or the current length limit, which ends the loop.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Any other tag is stored in the unknown-field set rather than dropped. This includes a
          // known field number arriving with another wire type, because the tag encodes both.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 8: {
          // A repeated tag simply overwrites, so the last value on the wire wins.
          Start = input.ReadUInt32();
          break;
        }
        case 16: {
          End = input.ReadUInt32();
          break;
        }
      }
    }
  }

}

/// <summary>
/// Per-axis record holding five uint scalars, six repeated fields and a trailing BlobTh scalar as
/// field 12. NumOfBlobs and NumOfAnts are stored on their own; nothing here keeps them in step with
/// the lengths of Blobs or the antenna arrays.
/// </summary>
public sealed class SelfCapAxisProto : pb::IMessage<SelfCapAxisProto> {
  private static readonly pb::MessageParser<SelfCapAxisProto> _parser = new pb::MessageParser<SelfCapAxisProto>(() => new SelfCapAxisProto());
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<SelfCapAxisProto> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Index 1 matches the second registered type.
    get { return global::SelfCapReflection.Descriptor.MessageTypes[1]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public SelfCapAxisProto() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public SelfCapAxisProto(SelfCapAxisProto other) : this() {
    // Scalars are copied by value. Each RepeatedField is cloned, which for Blobs and Dft also
    // clones every element message, so changing the copy's lists or their messages leaves the
    // source untouched.
    axisIndex_ = other.axisIndex_;
    noise_ = other.noise_;
    gradTh_ = other.gradTh_;
    numOfBlobs_ = other.numOfBlobs_;
    numOfAnts_ = other.numOfAnts_;
    blobs_ = other.blobs_.Clone();
    touchedAntennas_ = other.touchedAntennas_.Clone();
    dft_ = other.dft_.Clone();
    magAfterBnr_ = other.magAfterBnr_.Clone();
    magAfterFilter_ = other.magAfterFilter_.Clone();
    touchedAntennasFromMt_ = other.touchedAntennasFromMt_.Clone();
    blobTh_ = other.blobTh_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public SelfCapAxisProto Clone() {
    return new SelfCapAxisProto(this);
  }

  /// <summary>Field number for the "AxisIndex" field.</summary>
  public const int AxisIndexFieldNumber = 1;
  private uint axisIndex_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint AxisIndex {
    get { return axisIndex_; }
    set {
      axisIndex_ = value;
    }
  }

  /// <summary>Field number for the "Noise" field.</summary>
  public const int NoiseFieldNumber = 2;
  private uint noise_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint Noise {
    get { return noise_; }
    set {
      noise_ = value;
    }
  }

  /// <summary>Field number for the "GradTh" field.</summary>
  public const int GradThFieldNumber = 3;
  private uint gradTh_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint GradTh {
    get { return gradTh_; }
    set {
      gradTh_ = value;
    }
  }

  /// <summary>Field number for the "NumOfBlobs" field.</summary>
  public const int NumOfBlobsFieldNumber = 4;
  private uint numOfBlobs_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint NumOfBlobs {
    get { return numOfBlobs_; }
    set {
      numOfBlobs_ = value;
    }
  }

  /// <summary>Field number for the "NumOfAnts" field.</summary>
  public const int NumOfAntsFieldNumber = 5;
  private uint numOfAnts_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint NumOfAnts {
    get { return numOfAnts_; }
    set {
      numOfAnts_ = value;
    }
  }

  /// <summary>Field number for the "Blobs" field.</summary>
  public const int BlobsFieldNumber = 6;
  /// <summary>
  /// Tag 50 is field 6 with length-delimited wire type (6 &lt;&lt; 3 | 2). Each BlobProto is
  /// written as its own tagged, length-prefixed entry.
  /// </summary>
  private static readonly pb::FieldCodec<global::BlobProto> _repeated_blobs_codec
      = pb::FieldCodec.ForMessage(50, global::BlobProto.Parser);
  /// <summary>
  /// The repeated fields are readonly and exposed without setters. Callers change their contents
  /// and never replace the list, which is why the copy constructor clones them.
  /// </summary>
  private readonly pbc::RepeatedField<global::BlobProto> blobs_ = new pbc::RepeatedField<global::BlobProto>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<global::BlobProto> Blobs {
    get { return blobs_; }
  }

  /// <summary>Field number for the "TouchedAntennas" field.</summary>
  public const int TouchedAntennasFieldNumber = 7;
  /// <summary>
  /// Tag 58 is field 7 with wire type 2, so the bools are written packed as one tag, a byte length,
  /// then one byte per value. Three values take 1 + 1 + 3 = 5 bytes.
  /// </summary>
  private static readonly pb::FieldCodec<bool> _repeated_touchedAntennas_codec
      = pb::FieldCodec.ForBool(58);
  private readonly pbc::RepeatedField<bool> touchedAntennas_ = new pbc::RepeatedField<bool>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<bool> TouchedAntennas {
    get { return touchedAntennas_; }
  }

  /// <summary>Field number for the "Dft" field.</summary>
  public const int DftFieldNumber = 8;
  /// <summary>
  /// Tag 66 is field 8, length-delimited. Messages cannot be packed, so each ComplexProto is a
  /// separate tagged entry.
  /// </summary>
  private static readonly pb::FieldCodec<global::ComplexProto> _repeated_dft_codec
      = pb::FieldCodec.ForMessage(66, global::ComplexProto.Parser);
  private readonly pbc::RepeatedField<global::ComplexProto> dft_ = new pbc::RepeatedField<global::ComplexProto>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<global::ComplexProto> Dft {
    get { return dft_; }
  }

  /// <summary>Field number for the "MagAfterBnr" field.</summary>
  public const int MagAfterBnrFieldNumber = 9;
  /// <summary>
  /// Tag 74 makes field 9 packed. Each value takes 1 to 5 varint bytes inside the single
  /// length-prefixed block.
  /// </summary>
  private static readonly pb::FieldCodec<uint> _repeated_magAfterBnr_codec
      = pb::FieldCodec.ForUInt32(74);
  private readonly pbc::RepeatedField<uint> magAfterBnr_ = new pbc::RepeatedField<uint>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<uint> MagAfterBnr {
    get { return magAfterBnr_; }
  }

  /// <summary>Field number for the "MagAfterFilter" field.</summary>
  public const int MagAfterFilterFieldNumber = 10;
  /// <summary>
  /// Tag 82 makes field 10 packed in the same way as field 9.
  /// </summary>
  private static readonly pb::FieldCodec<uint> _repeated_magAfterFilter_codec
      = pb::FieldCodec.ForUInt32(82);
  private readonly pbc::RepeatedField<uint> magAfterFilter_ = new pbc::RepeatedField<uint>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<uint> MagAfterFilter {
    get { return magAfterFilter_; }
  }

  /// <summary>Field number for the "TouchedAntennasFromMt" field.</summary>
  public const int TouchedAntennasFromMtFieldNumber = 11;
  /// <summary>
  /// Tag 90 makes field 11 a packed bool list, laid out like field 7.
  /// </summary>
  private static readonly pb::FieldCodec<bool> _repeated_touchedAntennasFromMt_codec
      = pb::FieldCodec.ForBool(90);
  private readonly pbc::RepeatedField<bool> touchedAntennasFromMt_ = new pbc::RepeatedField<bool>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<bool> TouchedAntennasFromMt {
    get { return touchedAntennasFromMt_; }
  }

  /// <summary>Field number for the "BlobTh" field.</summary>
  public const int BlobThFieldNumber = 12;
  /// <summary>
  /// Field 12 uses tag 96 (12 &lt;&lt; 3 | 0), which still fits in one byte.
  /// </summary>
  private uint blobTh_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint BlobTh {
    get { return blobTh_; }
    set {
      blobTh_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as SelfCapAxisProto);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(SelfCapAxisProto other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (AxisIndex != other.AxisIndex) return false;
    if (Noise != other.Noise) return false;
    if (GradTh != other.GradTh) return false;
    if (NumOfBlobs != other.NumOfBlobs) return false;
    if (NumOfAnts != other.NumOfAnts) return false;
    // RepeatedField equality compares length and then elements in order, so the same values in a
    // different order are unequal.
    if(!blobs_.Equals(other.blobs_)) return false;
    if(!touchedAntennas_.Equals(other.touchedAntennas_)) return false;
    if(!dft_.Equals(other.dft_)) return false;
    if(!magAfterBnr_.Equals(other.magAfterBnr_)) return false;
    if(!magAfterFilter_.Equals(other.magAfterFilter_)) return false;
    if(!touchedAntennasFromMt_.Equals(other.touchedAntennasFromMt_)) return false;
    if (BlobTh != other.BlobTh) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    int hash = 1;
    if (AxisIndex != 0) hash ^= AxisIndex.GetHashCode();
    if (Noise != 0) hash ^= Noise.GetHashCode();
    if (GradTh != 0) hash ^= GradTh.GetHashCode();
    if (NumOfBlobs != 0) hash ^= NumOfBlobs.GetHashCode();
    if (NumOfAnts != 0) hash ^= NumOfAnts.GetHashCode();
    // Repeated fields are hashed every time, even when empty, whereas scalars add to the hash only
    // when non-zero.
    hash ^= blobs_.GetHashCode();
    hash ^= touchedAntennas_.GetHashCode();
    hash ^= dft_.GetHashCode();
    hash ^= magAfterBnr_.GetHashCode();
    hash ^= magAfterFilter_.GetHashCode();
    hash ^= touchedAntennasFromMt_.GetHashCode();
    if (BlobTh != 0) hash ^= BlobTh.GetHashCode();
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
    // Fields are written in field-number order, with the repeated lists between NumOfAnts and
    // BlobTh.
    if (AxisIndex != 0) {
      output.WriteRawTag(8);
      output.WriteUInt32(AxisIndex);
    }
    if (Noise != 0) {
      output.WriteRawTag(16);
      output.WriteUInt32(Noise);
    }
    if (GradTh != 0) {
      output.WriteRawTag(24);
      output.WriteUInt32(GradTh);
    }
    if (NumOfBlobs != 0) {
      output.WriteRawTag(32);
      output.WriteUInt32(NumOfBlobs);
    }
    if (NumOfAnts != 0) {
      output.WriteRawTag(40);
      output.WriteUInt32(NumOfAnts);
    }
    // An empty repeated field writes nothing at all, not even a tag.
    blobs_.WriteTo(output, _repeated_blobs_codec);
    touchedAntennas_.WriteTo(output, _repeated_touchedAntennas_codec);
    dft_.WriteTo(output, _repeated_dft_codec);
    magAfterBnr_.WriteTo(output, _repeated_magAfterBnr_codec);
    magAfterFilter_.WriteTo(output, _repeated_magAfterFilter_codec);
    touchedAntennasFromMt_.WriteTo(output, _repeated_touchedAntennasFromMt_codec);
    if (BlobTh != 0) {
      output.WriteRawTag(96);
      output.WriteUInt32(BlobTh);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (AxisIndex != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(AxisIndex);
    }
    if (Noise != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Noise);
    }
    if (GradTh != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(GradTh);
    }
    if (NumOfBlobs != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(NumOfBlobs);
    }
    if (NumOfAnts != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(NumOfAnts);
    }
    // Each list is sized with the same codec that WriteTo uses, so the two methods agree on packed
    // and per-entry layouts.
    size += blobs_.CalculateSize(_repeated_blobs_codec);
    size += touchedAntennas_.CalculateSize(_repeated_touchedAntennas_codec);
    size += dft_.CalculateSize(_repeated_dft_codec);
    size += magAfterBnr_.CalculateSize(_repeated_magAfterBnr_codec);
    size += magAfterFilter_.CalculateSize(_repeated_magAfterFilter_codec);
    size += touchedAntennasFromMt_.CalculateSize(_repeated_touchedAntennasFromMt_codec);
    if (BlobTh != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(BlobTh);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(SelfCapAxisProto other) {
    if (other == null) {
      return;
    }
    // Zero scalars in the source leave this instance's values as they are.
    if (other.AxisIndex != 0) {
      AxisIndex = other.AxisIndex;
    }
    if (other.Noise != 0) {
      Noise = other.Noise;
    }
    if (other.GradTh != 0) {
      GradTh = other.GradTh;
    }
    if (other.NumOfBlobs != 0) {
      NumOfBlobs = other.NumOfBlobs;
    }
    if (other.NumOfAnts != 0) {
      NumOfAnts = other.NumOfAnts;
    }
    // Repeated fields are appended, not replaced. Merging an axis with two blobs into one with
    // three gives five.
    blobs_.Add(other.blobs_);
    touchedAntennas_.Add(other.touchedAntennas_);
    dft_.Add(other.dft_);
    magAfterBnr_.Add(other.magAfterBnr_);
    magAfterFilter_.Add(other.magAfterFilter_);
    touchedAntennasFromMt_.Add(other.touchedAntennasFromMt_);
    if (other.BlobTh != 0) {
      BlobTh = other.BlobTh;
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
          AxisIndex = input.ReadUInt32();
          break;
        }
        case 16: {
          Noise = input.ReadUInt32();
          break;
        }
        case 24: {
          GradTh = input.ReadUInt32();
          break;
        }
        case 32: {
          NumOfBlobs = input.ReadUInt32();
          break;
        }
        case 40: {
          NumOfAnts = input.ReadUInt32();
          break;
        }
        case 50: {
          // Each occurrence of tag 50 reads one length-prefixed BlobProto and appends it.
          blobs_.AddEntriesFrom(input, _repeated_blobs_codec);
          break;
        }
        // Both 58 (packed) and 56 (one bool per tag) are accepted for field 7, so either encoding
        // parses. AddEntriesFrom appends, so several occurrences accumulate in arrival order.
        case 58:
        case 56: {
          touchedAntennas_.AddEntriesFrom(input, _repeated_touchedAntennas_codec);
          break;
        }
        case 66: {
          dft_.AddEntriesFrom(input, _repeated_dft_codec);
          break;
        }
        // Tag 72 is the unpacked form of field 9 and is accepted alongside the packed tag 74.
        case 74:
        case 72: {
          magAfterBnr_.AddEntriesFrom(input, _repeated_magAfterBnr_codec);
          break;
        }
        // Tag 80 is the unpacked form of field 10 and is accepted alongside the packed tag 82.
        case 82:
        case 80: {
          magAfterFilter_.AddEntriesFrom(input, _repeated_magAfterFilter_codec);
          break;
        }
        // Tag 88 is the unpacked form of field 11 and is accepted alongside the packed tag 90.
        case 90:
        case 88: {
          touchedAntennasFromMt_.AddEntriesFrom(input, _repeated_touchedAntennasFromMt_codec);
          break;
        }
        case 96: {
          BlobTh = input.ReadUInt32();
          break;
        }
      }
    }
  }

}

/// <summary>
/// Top-level per-cycle record holding a cycle number, current and previous SystemStateTypeProto
/// values, two flags, an axis count and the list of per-axis entries. NumberOfAxes is not tied to
/// SelfCapPerAxis.Count by any code here.
/// </summary>
public sealed class SelfCapProto : pb::IMessage<SelfCapProto> {
  private static readonly pb::MessageParser<SelfCapProto> _parser = new pb::MessageParser<SelfCapProto>(() => new SelfCapProto());
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<SelfCapProto> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Index 2 matches the third registered type.
    get { return global::SelfCapReflection.Descriptor.MessageTypes[2]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public SelfCapProto() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public SelfCapProto(SelfCapProto other) : this() {
    cycleNumber_ = other.cycleNumber_;
    systemState_ = other.systemState_;
    prevSystemState_ = other.prevSystemState_;
    isOtfcJustFinished_ = other.isOtfcJustFinished_;
    isForceSingleTouch_ = other.isForceSingleTouch_;
    numberOfAxes_ = other.numberOfAxes_;
    selfCapPerAxis_ = other.selfCapPerAxis_.Clone();
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public SelfCapProto Clone() {
    return new SelfCapProto(this);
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

  /// <summary>Field number for the "SystemState" field.</summary>
  public const int SystemStateFieldNumber = 2;
  /// <summary>
  /// Both enum fields start at StNorm, the value treated as absent. StNorm is not hashed, not
  /// written and does not overwrite on merge.
  /// </summary>
  private global::SystemStateTypeProto systemState_ = global::SystemStateTypeProto.StNorm;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::SystemStateTypeProto SystemState {
    get { return systemState_; }
    set {
      systemState_ = value;
    }
  }

  /// <summary>Field number for the "PrevSystemState" field.</summary>
  public const int PrevSystemStateFieldNumber = 3;
  private global::SystemStateTypeProto prevSystemState_ = global::SystemStateTypeProto.StNorm;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::SystemStateTypeProto PrevSystemState {
    get { return prevSystemState_; }
    set {
      prevSystemState_ = value;
    }
  }

  /// <summary>Field number for the "IsOtfcJustFinished" field.</summary>
  public const int IsOtfcJustFinishedFieldNumber = 4;
  /// <summary>
  /// Bools default to false, and only true is hashed, written or merged.
  /// </summary>
  private bool isOtfcJustFinished_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool IsOtfcJustFinished {
    get { return isOtfcJustFinished_; }
    set {
      isOtfcJustFinished_ = value;
    }
  }

  /// <summary>Field number for the "IsForceSingleTouch" field.</summary>
  public const int IsForceSingleTouchFieldNumber = 5;
  private bool isForceSingleTouch_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool IsForceSingleTouch {
    get { return isForceSingleTouch_; }
    set {
      isForceSingleTouch_ = value;
    }
  }

  /// <summary>Field number for the "NumberOfAxes" field.</summary>
  public const int NumberOfAxesFieldNumber = 6;
  private uint numberOfAxes_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint NumberOfAxes {
    get { return numberOfAxes_; }
    set {
      numberOfAxes_ = value;
    }
  }

  /// <summary>Field number for the "SelfCapPerAxis" field.</summary>
  public const int SelfCapPerAxisFieldNumber = 7;
  /// <summary>
  /// Tag 58 here is field 7 of this message, length-delimited, with one entry per axis. Tags are
  /// scoped to their message, so this is unrelated to tag 58 in SelfCapAxisProto.
  /// </summary>
  private static readonly pb::FieldCodec<global::SelfCapAxisProto> _repeated_selfCapPerAxis_codec
      = pb::FieldCodec.ForMessage(58, global::SelfCapAxisProto.Parser);
  private readonly pbc::RepeatedField<global::SelfCapAxisProto> selfCapPerAxis_ = new pbc::RepeatedField<global::SelfCapAxisProto>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<global::SelfCapAxisProto> SelfCapPerAxis {
    get { return selfCapPerAxis_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as SelfCapProto);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(SelfCapProto other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (CycleNumber != other.CycleNumber) return false;
    if (SystemState != other.SystemState) return false;
    // Enum fields compare by their underlying int, so an unnamed numeric value can still match.
    if (PrevSystemState != other.PrevSystemState) return false;
    if (IsOtfcJustFinished != other.IsOtfcJustFinished) return false;
    if (IsForceSingleTouch != other.IsForceSingleTouch) return false;
    if (NumberOfAxes != other.NumberOfAxes) return false;
    if(!selfCapPerAxis_.Equals(other.selfCapPerAxis_)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    int hash = 1;
    if (CycleNumber != 0) hash ^= CycleNumber.GetHashCode();
    // StNorm is skipped here for the same reason it is skipped in WriteTo, keeping the hash
    // consistent with what is stored.
    if (SystemState != global::SystemStateTypeProto.StNorm) hash ^= SystemState.GetHashCode();
    if (PrevSystemState != global::SystemStateTypeProto.StNorm) hash ^= PrevSystemState.GetHashCode();
    if (IsOtfcJustFinished != false) hash ^= IsOtfcJustFinished.GetHashCode();
    if (IsForceSingleTouch != false) hash ^= IsForceSingleTouch.GetHashCode();
    if (NumberOfAxes != 0) hash ^= NumberOfAxes.GetHashCode();
    hash ^= selfCapPerAxis_.GetHashCode();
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
    if (SystemState != global::SystemStateTypeProto.StNorm) {
      output.WriteRawTag(16);
      // The enum goes on the wire as its int value in varint form.
      output.WriteEnum((int) SystemState);
    }
    if (PrevSystemState != global::SystemStateTypeProto.StNorm) {
      output.WriteRawTag(24);
      output.WriteEnum((int) PrevSystemState);
    }
    if (IsOtfcJustFinished != false) {
      output.WriteRawTag(32);
      output.WriteBool(IsOtfcJustFinished);
    }
    if (IsForceSingleTouch != false) {
      output.WriteRawTag(40);
      output.WriteBool(IsForceSingleTouch);
    }
    if (NumberOfAxes != 0) {
      output.WriteRawTag(48);
      output.WriteUInt32(NumberOfAxes);
    }
    // Each axis is written with its own tag and length, followed by that axis's full encoding.
    selfCapPerAxis_.WriteTo(output, _repeated_selfCapPerAxis_codec);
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
    if (SystemState != global::SystemStateTypeProto.StNorm) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) SystemState);
    }
    if (PrevSystemState != global::SystemStateTypeProto.StNorm) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) PrevSystemState);
    }
    if (IsOtfcJustFinished != false) {
      // A true bool always costs one tag byte plus one value byte.
      size += 1 + 1;
    }
    if (IsForceSingleTouch != false) {
      size += 1 + 1;
    }
    if (NumberOfAxes != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(NumberOfAxes);
    }
    size += selfCapPerAxis_.CalculateSize(_repeated_selfCapPerAxis_codec);
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(SelfCapProto other) {
    if (other == null) {
      return;
    }
    // As in the other classes, default values in the source never clear values already set here.
    if (other.CycleNumber != 0) {
      CycleNumber = other.CycleNumber;
    }
    if (other.SystemState != global::SystemStateTypeProto.StNorm) {
      SystemState = other.SystemState;
    }
    if (other.PrevSystemState != global::SystemStateTypeProto.StNorm) {
      PrevSystemState = other.PrevSystemState;
    }
    if (other.IsOtfcJustFinished != false) {
      IsOtfcJustFinished = other.IsOtfcJustFinished;
    }
    if (other.IsForceSingleTouch != false) {
      IsForceSingleTouch = other.IsForceSingleTouch;
    }
    if (other.NumberOfAxes != 0) {
      NumberOfAxes = other.NumberOfAxes;
    }
    // Appends the source's axes after this instance's, so merging is not a per-index combine of
    // axes.
    selfCapPerAxis_.Add(other.selfCapPerAxis_);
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
          // The raw int is cast without a range check, so a number with no named member is kept as
          // that number and written back unchanged.
          systemState_ = (global::SystemStateTypeProto) input.ReadEnum();
          break;
        }
        case 24: {
          prevSystemState_ = (global::SystemStateTypeProto) input.ReadEnum();
          break;
        }
        case 32: {
          // ReadBool treats any non-zero varint as true.
          IsOtfcJustFinished = input.ReadBool();
          break;
        }
        case 40: {
          IsForceSingleTouch = input.ReadBool();
          break;
        }
        case 48: {
          NumberOfAxes = input.ReadUInt32();
          break;
        }
        // Only the length-delimited form is accepted for this list, and each occurrence appends
        // one parsed axis.
        case 58: {
          selfCapPerAxis_.AddEntriesFrom(input, _repeated_selfCapPerAxis_codec);
          break;
        }
      }
    }
  }

}

#endregion


#endregion Designer generated code
