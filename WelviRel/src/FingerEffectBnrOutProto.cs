/*
 * Declares a file descriptor holder and a message with a repeated TouchedAntsProto list, an
 * optional HeatMapProto and two uint32 fields. FingerEffectBnrOutReflection's static constructor
 * builds the descriptor from embedded bytes and links the HeatMap and TouchedAnts file
 * descriptors, so those are initialised first. FingerEffectBnrOutProto.Descriptor reads message
 * type 0 from it. The message serialises, sizes, parses, merges and clones its fields under proto3
 * rules: zero and null fields are left out of output and ignored when merging, and unknown tags
 * are kept.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
/// <summary>Holder for reflection information generated from FingerEffectBnrOut.proto</summary>
public static class FingerEffectBnrOutReflection {

  #region Descriptor
  public static pbr::FileDescriptor Descriptor {
    get { return descriptor; }
  }
  /// <summary>
  /// Set once by the static constructor, which the runtime runs before the first access to
  /// Descriptor.
  /// </summary>
  private static pbr::FileDescriptor descriptor;

  static FingerEffectBnrOutReflection() {
    // The serialised descriptor of the .proto file, turned from base64 into bytes when the type is
    // initialised.
    byte[] descriptorData = global::System.Convert.FromBase64String(
        string.Concat(
            "ChhGaW5nZXJFZmZlY3RCbnJPdXQucHJvdG8aDUhlYXRNYXAucHJvdG8aEVRv",
            "dWNoZWRBbnRzLnByb3RvIo4BChdGaW5nZXJFZmZlY3RCbnJPdXRQcm90bxIm",
            "CgtUb3VjaGVkQW50cxgBIAMoCzIRLlRvdWNoZWRBbnRzUHJvdG8SHgoHSGVh",
            "dE1hcBgCIAEoCzINLkhlYXRNYXBQcm90bxIWCg5Ub3VjaEp1bmNDb3VudBgD",
            "IAEoDRITCgtDeWNsZU51bWJlchgEIAEoDWIGcHJvdG8z"));
    // The dependency array gives the descriptors this file imports. The name array gives the
    // property name of each field in field-number order and has to match the properties below,
    // because reflection looks them up by these names.
    descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
        new pbr::FileDescriptor[] { global::HeatMapReflection.Descriptor, global::TouchedAntsReflection.Descriptor, },
        new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
          new pbr::GeneratedClrTypeInfo(typeof(global::FingerEffectBnrOutProto), global::FingerEffectBnrOutProto.Parser, new[]{ "TouchedAnts", "HeatMap", "TouchJuncCount", "CycleNumber" }, null, null, null)
        }));
  }
  #endregion

}
#region Messages
public sealed class FingerEffectBnrOutProto : pb::IMessage<FingerEffectBnrOutProto> {
  private static readonly pb::MessageParser<FingerEffectBnrOutProto> _parser = new pb::MessageParser<FingerEffectBnrOutProto>(() => new FingerEffectBnrOutProto());
  private pb::UnknownFieldSet _unknownFields;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<FingerEffectBnrOutProto> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    get { return global::FingerEffectBnrOutReflection.Descriptor.MessageTypes[0]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public FingerEffectBnrOutProto() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public FingerEffectBnrOutProto(FingerEffectBnrOutProto other) : this() {
    // RepeatedField.Clone deep-clones message elements, so the copy's list and its entries can
    // change without affecting other.
    touchedAnts_ = other.touchedAnts_.Clone();
    heatMap_ = other.heatMap_ != null ? other.heatMap_.Clone() : null;
    touchJuncCount_ = other.touchJuncCount_;
    cycleNumber_ = other.cycleNumber_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public FingerEffectBnrOutProto Clone() {
    return new FingerEffectBnrOutProto(this);
  }

  /// <summary>Field number for the "TouchedAnts" field.</summary>
  public const int TouchedAntsFieldNumber = 1;
  /// <summary>
  /// Tag 10 is (1 &lt;&lt; 3) | 2; message fields are not packed, so each TouchedAntsProto is its
  /// own length-delimited record carrying this tag.
  /// </summary>
  private static readonly pb::FieldCodec<global::TouchedAntsProto> _repeated_touchedAnts_codec
      = pb::FieldCodec.ForMessage(10, global::TouchedAntsProto.Parser);
  /// <summary>
  /// Never null; callers add and remove entries through the getter.
  /// </summary>
  private readonly pbc::RepeatedField<global::TouchedAntsProto> touchedAnts_ = new pbc::RepeatedField<global::TouchedAntsProto>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<global::TouchedAntsProto> TouchedAnts {
    get { return touchedAnts_; }
  }

  /// <summary>Field number for the "HeatMap" field.</summary>
  public const int HeatMapFieldNumber = 2;
  private global::HeatMapProto heatMap_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::HeatMapProto HeatMap {
    get { return heatMap_; }
    set {
      heatMap_ = value;
    }
  }

  /// <summary>Field number for the "TouchJuncCount" field.</summary>
  public const int TouchJuncCountFieldNumber = 3;
  private uint touchJuncCount_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint TouchJuncCount {
    get { return touchJuncCount_; }
    set {
      touchJuncCount_ = value;
    }
  }

  /// <summary>Field number for the "CycleNumber" field.</summary>
  public const int CycleNumberFieldNumber = 4;
  private uint cycleNumber_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint CycleNumber {
    get { return cycleNumber_; }
    set {
      cycleNumber_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as FingerEffectBnrOutProto);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(FingerEffectBnrOutProto other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Lists are compared element by element in order, so the same entries in a different order are
    // unequal.
    if(!touchedAnts_.Equals(other.touchedAnts_)) return false;
    if (!object.Equals(HeatMap, other.HeatMap)) return false;
    if (TouchJuncCount != other.TouchJuncCount) return false;
    if (CycleNumber != other.CycleNumber) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    int hash = 1;
    // The list is XORed in whether or not it is empty, while the scalars count only when non-zero.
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
    // Field 1 comes first in field-number order; an empty list writes nothing.
    touchedAnts_.WriteTo(output, _repeated_touchedAnts_codec);
    if (heatMap_ != null) {
      // Tag 18 is (2 << 3) | 2, a length-delimited nested message.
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
    // Each element costs a tag byte, a length prefix and its body; two elements of 5 bytes each
    // add 2 × (1 + 1 + 5) = 14.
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
  public void MergeFrom(FingerEffectBnrOutProto other) {
    if (ReferenceEquals(other, null)) {
      return;
    }
    // Other's elements are appended after the existing ones. The element objects themselves are
    // added, not clones of them.
    touchedAnts_.Add(other.touchedAnts_);
    if (other.heatMap_ != null) {
      if (heatMap_ == null) {
        HeatMap = new global::HeatMapProto();
      }
      HeatMap.MergeFrom(other.HeatMap);
    }
    // A zero in other leaves TouchJuncCount here unchanged; CycleNumber below follows the same
    // rule.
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
    // Runs until ReadTag returns 0 at the end of the input or of the enclosing message.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 10: {
          // Each tag 10 record adds one element, so the elements build up in wire order.
          touchedAnts_.AddEntriesFrom(input, _repeated_touchedAnts_codec);
          break;
        }
        case 18: {
          // A second HeatMap record merges into the existing instance instead of replacing it.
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
        // Tag 32 is (4 << 3) | 0; a later occurrence overwrites an earlier one.
        case 32: {
          CycleNumber = input.ReadUInt32();
          break;
        }
      }
    }
  }

}

#endregion
