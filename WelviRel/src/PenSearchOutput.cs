/*
 * Defines a search-result record with six scalar values and one repeated list of flags, plus the
 * reflection class that builds the protobuf file descriptor the record points to.
 * PenSearchOutputReflection's static constructor decodes an embedded descriptor and registers
 * PenSearchOutputProto with its property names. PenSearchOutputProto.Descriptor then reads message
 * index 0 from that descriptor. The message writes, sizes, parses, merges, compares and hashes its
 * fields in field-number order. It skips scalar fields at their defaults and keeps unrecognised
 * tags in _unknownFields.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
public static partial class PenSearchOutputReflection {

  #region Descriptor
  /// <summary>
  /// Assigned once, in the static constructor. The runtime runs that constructor before any static
  /// member is first used, so this getter never returns the field before it is set.
  /// </summary>
  public static pbr::FileDescriptor Descriptor {
    get { return descriptor; }
  }
  private static pbr::FileDescriptor descriptor;

  static PenSearchOutputReflection() {
    // Base64 text holding the serialized descriptor, concatenated and then decoded. The property
    // names and field numbers registered below must stay in step with it.
    byte[] descriptorData = global::System.Convert.FromBase64String(
        string.Concat(
          "ChVQZW5TZWFyY2hPdXRwdXQucHJvdG8iqgEKFFBlblNlYXJjaE91dHB1dFBy",
          "b3RvEhMKC0F4aXNGb3JTeW5jGAEgASgNEhIKClNpZ25hbFR5cGUYAiABKA0S",
          "DAoEUGFzcxgDIAEoCBITCgtJc05vaXN5QXhpcxgEIAMoCBIXCg9EZXRlY3Rp",
          "b25BbnRJZHgYBSABKAUSEgoKSXNGcmVlQXhpcxgGIAEoCBIZChFEZXRlY3Rl",
          "ZFdpbmRvd0lkeBgHIAEoBWIGcHJvdG8z"));
    // No dependency descriptors are passed. The property-name array must list the CLR properties
    // in the same order as the fields appear in the descriptor data.
    descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
        new pbr::FileDescriptor[] { },
        new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
          new pbr::GeneratedClrTypeInfo(typeof(global::PenSearchOutputProto), global::PenSearchOutputProto.Parser, new[]{ "AxisForSync", "SignalType", "Pass", "IsNoisyAxis", "DetectionAntIdx", "IsFreeAxis", "DetectedWindowIdx" }, null, null, null)
        }));
  }
  #endregion

}
#region Messages
public sealed partial class PenSearchOutputProto : pb::IMessage<PenSearchOutputProto> {
  /// <summary>
  /// Shared parser; each parse starts from a fresh empty instance created by this factory.
  /// </summary>
  private static readonly pb::MessageParser<PenSearchOutputProto> _parser = new pb::MessageParser<PenSearchOutputProto>(() => new PenSearchOutputProto());
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<PenSearchOutputProto> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Index 0 is the only message type registered in this descriptor.
    get { return global::PenSearchOutputReflection.Descriptor.MessageTypes[0]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public PenSearchOutputProto() {
    OnConstruction();
  }

  partial void OnConstruction();

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public PenSearchOutputProto(PenSearchOutputProto other) : this() {
    // Scalars are copied by value, and the flag list is cloned, so the copy owns its own elements
    // and changes to one list do not affect the other.
    axisForSync_ = other.axisForSync_;
    signalType_ = other.signalType_;
    pass_ = other.pass_;
    isNoisyAxis_ = other.isNoisyAxis_.Clone();
    detectionAntIdx_ = other.detectionAntIdx_;
    isFreeAxis_ = other.isFreeAxis_;
    detectedWindowIdx_ = other.detectedWindowIdx_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public PenSearchOutputProto Clone() {
    return new PenSearchOutputProto(this);
  }

  /// <summary>Field number for the "AxisForSync" field.</summary>
  public const int AxisForSyncFieldNumber = 1;
  private uint axisForSync_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint AxisForSync {
    get { return axisForSync_; }
    set {
      axisForSync_ = value;
    }
  }

  /// <summary>Field number for the "SignalType" field.</summary>
  public const int SignalTypeFieldNumber = 2;
  private uint signalType_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint SignalType {
    get { return signalType_; }
    set {
      signalType_ = value;
    }
  }

  /// <summary>Field number for the "Pass" field.</summary>
  public const int PassFieldNumber = 3;
  /// <summary>
  /// Flags Pass and IsFreeAxis default to false and are omitted from the wire and the hash while
  /// false.
  /// </summary>
  private bool pass_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Pass {
    get { return pass_; }
    set {
      pass_ = value;
    }
  }

  /// <summary>Field number for the "IsNoisyAxis" field.</summary>
  public const int IsNoisyAxisFieldNumber = 4;
  /// <summary>
  /// Codec for the repeated flags, built with tag 34, which is field 4 with wire type 2 (4 &lt;&lt;
  /// 3 | 2). The list is therefore written packed, as a single length-delimited block.
  /// </summary>
  private static readonly pb::FieldCodec<bool> _repeated_isNoisyAxis_codec
      = pb::FieldCodec.ForBool(34);
  /// <summary>
  /// Read-only reference with no setter, so the list is never null. Callers change its contents
  /// through the RepeatedField itself (Add, Clear, the indexer) rather than replacing it.
  /// </summary>
  private readonly pbc::RepeatedField<bool> isNoisyAxis_ = new pbc::RepeatedField<bool>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<bool> IsNoisyAxis {
    get { return isNoisyAxis_; }
  }

  /// <summary>Field number for the "DetectionAntIdx" field.</summary>
  public const int DetectionAntIdxFieldNumber = 5;
  /// <summary>
  /// Signed int32 encoded as a plain varint: a negative index such as -1 takes 10 bytes on the
  /// wire, while 0 is not written at all. DetectedWindowIdx behaves the same way.
  /// </summary>
  private int detectionAntIdx_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int DetectionAntIdx {
    get { return detectionAntIdx_; }
    set {
      detectionAntIdx_ = value;
    }
  }

  /// <summary>Field number for the "IsFreeAxis" field.</summary>
  public const int IsFreeAxisFieldNumber = 6;
  private bool isFreeAxis_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool IsFreeAxis {
    get { return isFreeAxis_; }
    set {
      isFreeAxis_ = value;
    }
  }

  /// <summary>Field number for the "DetectedWindowIdx" field.</summary>
  public const int DetectedWindowIdxFieldNumber = 7;
  private int detectedWindowIdx_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int DetectedWindowIdx {
    get { return detectedWindowIdx_; }
    set {
      detectedWindowIdx_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as PenSearchOutputProto);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(PenSearchOutputProto other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (AxisForSync != other.AxisForSync) return false;
    if (SignalType != other.SignalType) return false;
    if (Pass != other.Pass) return false;
    // RepeatedField equality compares counts and then elements in order, so [true, false] is not
    // equal to [false, true].
    if(!isNoisyAxis_.Equals(other.isNoisyAxis_)) return false;
    if (DetectionAntIdx != other.DetectionAntIdx) return false;
    if (IsFreeAxis != other.IsFreeAxis) return false;
    if (DetectedWindowIdx != other.DetectedWindowIdx) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    int hash = 1;
    if (AxisForSync != 0) hash ^= AxisForSync.GetHashCode();
    if (SignalType != 0) hash ^= SignalType.GetHashCode();
    if (Pass != false) hash ^= Pass.GetHashCode();
    // The list's hash is always mixed in, even when the list is empty, unlike the scalar fields,
    // which are skipped at their defaults.
    hash ^= isNoisyAxis_.GetHashCode();
    if (DetectionAntIdx != 0) hash ^= DetectionAntIdx.GetHashCode();
    if (IsFreeAxis != false) hash ^= IsFreeAxis.GetHashCode();
    if (DetectedWindowIdx != 0) hash ^= DetectedWindowIdx.GetHashCode();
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
    if (AxisForSync != 0) {
      output.WriteRawTag(8);
      output.WriteUInt32(AxisForSync);
    }
    if (SignalType != 0) {
      output.WriteRawTag(16);
      output.WriteUInt32(SignalType);
    }
    if (Pass != false) {
      output.WriteRawTag(24);
      output.WriteBool(Pass);
    }
    // Writes nothing when the list is empty. Otherwise it writes tag 34, then the byte length,
    // then one byte per flag, placed between fields 3 and 5.
    isNoisyAxis_.WriteTo(output, _repeated_isNoisyAxis_codec);
    if (DetectionAntIdx != 0) {
      output.WriteRawTag(40);
      output.WriteInt32(DetectionAntIdx);
    }
    if (IsFreeAxis != false) {
      output.WriteRawTag(48);
      output.WriteBool(IsFreeAxis);
    }
    if (DetectedWindowIdx != 0) {
      output.WriteRawTag(56);
      output.WriteInt32(DetectedWindowIdx);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (AxisForSync != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(AxisForSync);
    }
    if (SignalType != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(SignalType);
    }
    if (Pass != false) {
      size += 1 + 1;
    }
    // Packed size for three flags is 1 tag byte + 1 length byte + 3 data bytes = 5; an empty list
    // adds 0.
    size += isNoisyAxis_.CalculateSize(_repeated_isNoisyAxis_codec);
    if (DetectionAntIdx != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(DetectionAntIdx);
    }
    if (IsFreeAxis != false) {
      size += 1 + 1;
    }
    if (DetectedWindowIdx != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(DetectedWindowIdx);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(PenSearchOutputProto other) {
    if (other == null) {
      return;
    }
    if (other.AxisForSync != 0) {
      AxisForSync = other.AxisForSync;
    }
    if (other.SignalType != 0) {
      SignalType = other.SignalType;
    }
    if (other.Pass != false) {
      Pass = other.Pass;
    }
    // Unlike the scalar fields, the list is appended to rather than replaced: merging [true] into
    // [false] gives [false, true].
    isNoisyAxis_.Add(other.isNoisyAxis_);
    if (other.DetectionAntIdx != 0) {
      DetectionAntIdx = other.DetectionAntIdx;
    }
    if (other.IsFreeAxis != false) {
      IsFreeAxis = other.IsFreeAxis;
    }
    if (other.DetectedWindowIdx != 0) {
      DetectedWindowIdx = other.DetectedWindowIdx;
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        // Unmatched tags, including a known field number with an unexpected wire type, are kept as
        // unknown fields.
        default:
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 8: {
          AxisForSync = input.ReadUInt32();
          break;
        }
        case 16: {
          SignalType = input.ReadUInt32();
          break;
        }
        case 24: {
          Pass = input.ReadBool();
          break;
        }
        // Accepts both encodings of field 4: tag 34 for a packed block, and tag 32 (4 << 3 | 0)
        // for a single unpacked value. Data written either way parses into the same list, and each
        // occurrence appends to it.
        case 34:
        case 32: {
          isNoisyAxis_.AddEntriesFrom(input, _repeated_isNoisyAxis_codec);
          break;
        }
        case 40: {
          DetectionAntIdx = input.ReadInt32();
          break;
        }
        case 48: {
          IsFreeAxis = input.ReadBool();
          break;
        }
        case 56: {
          DetectedWindowIdx = input.ReadInt32();
          break;
        }
      }
    }
  }

}
#endregion
#pragma warning restore 1591, 0612, 3021
#endregion Designer generated code
