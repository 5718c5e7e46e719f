/*
 * Builds the protobuf file descriptor for a message of three doubles (tilt, azimuth, spin) and
 * gives that message binary serialization, equality and merging. The static constructor of
 * TiltandazimuthparamsReflection decodes an embedded serialized descriptor and links its first
 * message to RemoteTiltAndAzimuthParams and its Parser. RemoteTiltAndAzimuthParams.Descriptor
 * reads that descriptor, so its first access runs the static constructor. Each double is written
 * as a fixed 8-byte value, and only when it differs from zero. Unknown tags met while parsing are
 * kept and written back.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
public static class TiltandazimuthparamsReflection {
    #region Descriptor
    private static pbr::FileDescriptor descriptor;

    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    static TiltandazimuthparamsReflection() {
      // The serialized descriptor is stored as base64 text split over concatenated pieces and
      // decoded once, when the class is first used.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Chp0aWx0YW5kYXppbXV0aHBhcmFtcy5wcm90byJJChpSZW1vdGVUaWx0QW5k",
            "QXppbXV0aFBhcmFtcxIMCgR0aWx0GAEgASgBEg8KB2F6aW11dGgYAiABKAES",
            "DAoEc3BpbhgDIAEoAWIGcHJvdG8z"));
      // The empty array means the descriptor depends on no other files. The listed names tie the
      // message's fields, in order, to the C# properties that reflection reads and writes.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::RemoteTiltAndAzimuthParams), global::RemoteTiltAndAzimuthParams.Parser, new[]{ "Tilt", "Azimuth", "Spin" }, null, null, null)
          }));
    }
    #endregion

  }
public sealed class RemoteTiltAndAzimuthParams : pb::IMessage<RemoteTiltAndAzimuthParams> {
    public double Tilt {
      get { return tilt_; }
      set {
        tilt_ = value;
      }
    }

    public double Azimuth {
      get { return azimuth_; }
      set {
        azimuth_ = value;
      }
    }

    public double Spin {
      get { return spin_; }
      set {
        spin_ = value;
      }
    }

    public override bool Equals(object other) {
      return Equals(other as RemoteTiltAndAzimuthParams);
    }

    public bool Equals(RemoteTiltAndAzimuthParams other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // The bitwise comparer compares raw 64-bit patterns, so a NaN equals an identical NaN, which
      // plain == would reject; this keeps Equals reflexive.
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Tilt, other.Tilt)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Azimuth, other.Azimuth)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Spin, other.Spin)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    public override int GetHashCode() {
      int hash = 1;
      // Only non-zero values contribute, in step with WriteTo, and the hash uses the same bitwise
      // view of the double as Equals.
      if (Tilt != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Tilt);
      if (Azimuth != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Azimuth);
      if (Spin != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Spin);
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    public void WriteTo(pb::CodedOutputStream output) {
      if (Tilt != 0D) {
        // Tag 9 is field 1 with wire type 1 (fixed 64-bit): (1 << 3) | 1. Tags 17 and 25 below are
        // fields 2 and 3 built the same way.
        output.WriteRawTag(9);
        output.WriteDouble(Tilt);
      }
      if (Azimuth != 0D) {
        output.WriteRawTag(17);
        output.WriteDouble(Azimuth);
      }
      if (Spin != 0D) {
        output.WriteRawTag(25);
        output.WriteDouble(Spin);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (Tilt != 0D) {
        // A written double always costs the one-byte tag plus eight fixed bytes whatever its
        // value, so a message with all three set is 27 bytes before unknown fields.
        size += 1 + 8;
      }
      if (Azimuth != 0D) {
        size += 1 + 8;
      }
      if (Spin != 0D) {
        size += 1 + 8;
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    public void MergeFrom(RemoteTiltAndAzimuthParams other) {
      if (other == null) {
        return;
      }
      // A zero in other leaves this field untouched, so a merge can overwrite with non-zero values
      // but never clear one back to zero.
      if (other.Tilt != 0D) {
        Tilt = other.Tilt;
      }
      if (other.Azimuth != 0D) {
        Azimuth = other.Azimuth;
      }
      if (other.Spin != 0D) {
        Spin = other.Spin;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unrecognised tags land here and are kept for re-serialization. Because the switch
            // matches the whole tag, this includes a known field number arriving with another wire
            // type, such as 8 for field 1 as a varint.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 9: {
            Tilt = input.ReadDouble();
            break;
          }
          case 17: {
            Azimuth = input.ReadDouble();
            break;
          }
          case 25: {
            Spin = input.ReadDouble();
            break;
          }
        }
      }
    }

    #region Static properties
    public static pb::MessageParser<RemoteTiltAndAzimuthParams> Parser {
      get { return _parser; }
    }

    public static pbr::MessageDescriptor Descriptor {
      get { return global::TiltandazimuthparamsReflection.Descriptor.MessageTypes[0]; }
    }
    #endregion


    #region Instance properties
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }
    #endregion

    #region Constructors
    public RemoteTiltAndAzimuthParams() {}

    public RemoteTiltAndAzimuthParams(RemoteTiltAndAzimuthParams other) : this() {
      // Doubles are copied by value; only the unknown field set needs a clone.
      tilt_ = other.tilt_;
      azimuth_ = other.azimuth_;
      spin_ = other.spin_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    public RemoteTiltAndAzimuthParams Clone() {
      return new RemoteTiltAndAzimuthParams(this);
    }

    private static readonly pb::MessageParser<RemoteTiltAndAzimuthParams> _parser = new pb::MessageParser<RemoteTiltAndAzimuthParams>(() => new RemoteTiltAndAzimuthParams());
    private pb::UnknownFieldSet _unknownFields;

    public const int TiltFieldNumber = 1;
    private double tilt_;

    public const int AzimuthFieldNumber = 2;
    private double azimuth_;

    public const int SpinFieldNumber = 3;
    private double spin_;
    #endregion

  }
