/*
 * Registers three message types with Protocol Buffers and defines one of them, RigidBodyDataProto,
 * a message of an unsigned ID and two floats, X and Y. RigidBodyDataProto.Descriptor takes index 0
 * of the file descriptor, matching its first place in the registration list in
 * OptiTrackDataReflection. The floats are written as fixed four-byte values and compared bit by
 * bit, so equality and serialization treat special float values differently from the C# ==
 * operator. A field equal to zero is skipped on write and ignored on merge, and tags the class
 * does not know go into _unknownFields.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
#region Proto file descriptor
public static class OptiTrackDataReflection {

  #region Descriptor
  private static pbr::FileDescriptor descriptor;

  public static pbr::FileDescriptor Descriptor {
    get { return descriptor; }
  }
  static OptiTrackDataReflection() {
    byte[] descriptorData = global::System.Convert.FromBase64String(
        string.Concat(
          "ChNPcHRpVHJhY2tEYXRhLnByb3RvIjYKElJpZ2lkQm9keURhdGFQcm90bxIK",
          "CgJJRBgBIAEoDRIJCgF4GAIgASgCEgkKAXkYAyABKAIiUQoOUmlnaWRCb2R5",
          "UHJvdG8SEwoLUmlnaWRCb2R5SWQYASABKA0SKgoNUmlnaWRCb2R5RGF0YRgC",
          "IAMoCzITLlJpZ2lkQm9keURhdGFQcm90byJlChJPcHRpVHJhY2tEYXRhUHJv",
          "dG8SDgoGaUZyYW1lGAEgASgNEiQKC1JpZ2lkQm9kaWVzGAIgAygLMg8uUmln",
          "aWRCb2R5UHJvdG8SGQoRVHJhbnNtaXRUaW1lc3RhbXAYAyABKARiBnByb3Rv",
          "Mw=="));
    // Passes no dependencies and registers three CLR types with their parsers and property names.
    // RigidBodyDataProto comes first, which is why its Descriptor reads MessageTypes[0].
    descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
        new pbr::FileDescriptor[] { },
        new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
          new pbr::GeneratedClrTypeInfo(typeof(global::RigidBodyDataProto), global::RigidBodyDataProto.Parser, new[]{ "ID", "X", "Y" }, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::RigidBodyProto), global::RigidBodyProto.Parser, new[]{ "RigidBodyId", "RigidBodyData" }, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::OptiTrackDataProto), global::OptiTrackDataProto.Parser, new[]{ "IFrame", "RigidBodies", "TransmitTimestamp" }, null, null, null)
        }));
  }
  #endregion

}
#endregion
#region Messages
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
public sealed class RigidBodyDataProto : pb::IMessage<RigidBodyDataProto>, pb::IMessage {
  /// <summary>
  /// One parser is shared by all callers; its factory supplies an empty instance that MergeFrom
  /// fills.
  /// </summary>
  private static readonly pb::MessageParser<RigidBodyDataProto> _parser = new pb::MessageParser<RigidBodyDataProto>(() => new RigidBodyDataProto());
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pb::MessageParser<RigidBodyDataProto> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pbr::MessageDescriptor Descriptor {
    get { return global::OptiTrackDataReflection.Descriptor.MessageTypes[0]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public RigidBodyDataProto() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public RigidBodyDataProto(RigidBodyDataProto other) : this() {
    // The three fields are value types and copy directly; only _unknownFields is a reference, and
    // it is cloned.
    iD_ = other.iD_;
    x_ = other.x_;
    y_ = other.y_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public RigidBodyDataProto Clone() {
    return new RigidBodyDataProto(this);
  }

  /// <summary>Field number for the "ID" field.</summary>
  public const int IDFieldNumber = 1;
  private uint iD_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public uint ID {
    get { return iD_; }
    set {
      iD_ = value;
    }
  }

  /// <summary>Field number for the "X" field.</summary>
  public const int XFieldNumber = 2;
  private float x_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public float X {
    get { return x_; }
    set {
      x_ = value;
    }
  }

  /// <summary>Field number for the "Y" field.</summary>
  public const int YFieldNumber = 3;
  private float y_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public float Y {
    get { return y_; }
    set {
      y_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override bool Equals(object other) {
    return Equals(other as RigidBodyDataProto);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool Equals(RigidBodyDataProto other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (ID != other.ID) return false;
    // Floats compare by bit pattern: two NaNs with the same bits are equal here though NaN == NaN
    // is false, and 0.0F and -0.0F are unequal though == calls them equal.
    if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(X, other.X)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(Y, other.Y)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override int GetHashCode() {
    int hash = 1;
    if (ID != 0) hash ^= ID.GetHashCode();
    // An X of -0.0F fails the != 0F test and adds nothing to the hash, just like 0.0F.
    if (X != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(X);
    if (Y != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(Y);
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void WriteTo(pb::CodedOutputStream output) {
    if (ID != 0) {
      output.WriteRawTag(8);
      output.WriteUInt32(ID);
    }
    // Because -0.0F != 0F is false, a negative zero is not written and reads back as 0.0F; NaN
    // passes the test and is written.
    if (X != 0F) {
      // Tag 21 is (2 << 3) | 5: field 2 with wire type 5, a fixed 32-bit value. Tag 29 is field 3
      // encoded the same way.
      output.WriteRawTag(21);
      output.WriteFloat(X);
    }
    if (Y != 0F) {
      output.WriteRawTag(29);
      output.WriteFloat(Y);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int CalculateSize() {
    int size = 0;
    if (ID != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(ID);
    }
    if (X != 0F) {
      // Each float costs one tag byte plus a fixed four bytes, whatever its value. ID 5 with X and
      // Y both set gives 2 + 5 + 5 = 12.
      size += 1 + 4;
    }
    if (Y != 0F) {
      size += 1 + 4;
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(RigidBodyDataProto other) {
    if (other == null) {
      return;
    }
    if (other.ID != 0) {
      ID = other.ID;
    }
    // A zero X or Y in other does not overwrite this one, so a merge cannot set a coordinate back
    // to 0.
    if (other.X != 0F) {
      X = other.X;
    }
    if (other.Y != 0F) {
      Y = other.Y;
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // A field 2 sent with the varint wire type gives tag 16, not 21, so it lands here
          // instead of in X.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 8: {
          ID = input.ReadUInt32();
          break;
        }
        case 21: {
          X = input.ReadFloat();
          break;
        }
        case 29: {
          Y = input.ReadFloat();
          break;
        }
      }
    }
  }

}

#endregion

#endregion Designer generated code
