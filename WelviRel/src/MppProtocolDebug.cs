#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
  #region Messages
  /// <summary>
  /// Message with one int64 timestamp and ten string fields, numbered 1 to 11. The string fields
  /// are grouped as binary data, header and parsed data for uplink0 and uplink1, and as binary
  /// data, type and parsed data for the downlink.
  /// </summary>
  public sealed class PenDigitizerProtocolDataProto : pb::IMessage<PenDigitizerProtocolDataProto> {
    /// <summary>
    /// Shared parser whose factory makes an empty instance for each parse; the input is then merged
    /// into it through MergeFrom(CodedInputStream).
    /// </summary>
    private static readonly pb::MessageParser<PenDigitizerProtocolDataProto> _parser = new pb::MessageParser<PenDigitizerProtocolDataProto>(() => new PenDigitizerProtocolDataProto());
    /// <summary>
    /// Holds fields read from input whose tags match no case in MergeFrom. It stays null until one
    /// is read or merged in, which is why every use below checks for null or goes through
    /// UnknownFieldSet helpers.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<PenDigitizerProtocolDataProto> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 6 selects the seventh message in the file descriptor; it has to match this message's
      // position there, or reflection and JSON formatting will describe the wrong fields.
      get { return global::MppProtocolDebugReflection.Descriptor.MessageTypes[6]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public PenDigitizerProtocolDataProto() {
    }

    /// <summary>
    /// Copy constructor used by Clone. Every field is a long or an immutable string, so assigning
    /// the values is enough to make the copy independent of the source.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public PenDigitizerProtocolDataProto(PenDigitizerProtocolDataProto other) : this() {
      timestamp_ = other.timestamp_;
      aware_ = other.aware_;
      uplink0BinaryData_ = other.uplink0BinaryData_;
      uplink0Header_ = other.uplink0Header_;
      uplink0ParsedData_ = other.uplink0ParsedData_;
      uplink1BinaryData_ = other.uplink1BinaryData_;
      uplink1Header_ = other.uplink1Header_;
      uplink1ParsedData_ = other.uplink1ParsedData_;
      downlinkBinaryData_ = other.downlinkBinaryData_;
      downlinkType_ = other.downlinkType_;
      downlinkParsedData_ = other.downlinkParsedData_;
      // Unknown fields go through UnknownFieldSet.Clone rather than a plain assignment, so the
      // copy does not share that set with the source.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public PenDigitizerProtocolDataProto Clone() {
      return new PenDigitizerProtocolDataProto(this);
    }

    /// <summary>Field number for the "timestamp" field.</summary>
    public const int TimestampFieldNumber = 1;
    /// <summary>
    /// Zero means "not set": WriteTo, CalculateSize, MergeFrom and GetHashCode all skip a timestamp
    /// of 0.
    /// </summary>
    private long timestamp_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long Timestamp {
      get { return timestamp_; }
      set {
        timestamp_ = value;
      }
    }

    /// <summary>Field number for the "aware" field.</summary>
    public const int AwareFieldNumber = 2;
    /// <summary>
    /// Every string field starts as "" and its setter rejects null, so the Length checks elsewhere
    /// never see a null; an empty string plays the role of "not set".
    /// </summary>
    private string aware_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Aware {
      get { return aware_; }
      set {
        // ProtoPreconditions.CheckNotNull throws ArgumentNullException for null; assign "" to
        // clear the field instead.
        aware_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "uplink0BinaryData" field.</summary>
    public const int Uplink0BinaryDataFieldNumber = 3;
    private string uplink0BinaryData_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Uplink0BinaryData {
      get { return uplink0BinaryData_; }
      set {
        uplink0BinaryData_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "uplink0Header" field.</summary>
    public const int Uplink0HeaderFieldNumber = 4;
    private string uplink0Header_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Uplink0Header {
      get { return uplink0Header_; }
      set {
        uplink0Header_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "uplink0ParsedData" field.</summary>
    public const int Uplink0ParsedDataFieldNumber = 5;
    private string uplink0ParsedData_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Uplink0ParsedData {
      get { return uplink0ParsedData_; }
      set {
        uplink0ParsedData_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "uplink1BinaryData" field.</summary>
    public const int Uplink1BinaryDataFieldNumber = 6;
    private string uplink1BinaryData_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Uplink1BinaryData {
      get { return uplink1BinaryData_; }
      set {
        uplink1BinaryData_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "uplink1Header" field.</summary>
    public const int Uplink1HeaderFieldNumber = 7;
    private string uplink1Header_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Uplink1Header {
      get { return uplink1Header_; }
      set {
        uplink1Header_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "uplink1ParsedData" field.</summary>
    public const int Uplink1ParsedDataFieldNumber = 8;
    private string uplink1ParsedData_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Uplink1ParsedData {
      get { return uplink1ParsedData_; }
      set {
        uplink1ParsedData_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "downlinkBinaryData" field.</summary>
    public const int DownlinkBinaryDataFieldNumber = 9;
    private string downlinkBinaryData_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string DownlinkBinaryData {
      get { return downlinkBinaryData_; }
      set {
        downlinkBinaryData_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "downlinkType" field.</summary>
    public const int DownlinkTypeFieldNumber = 10;
    private string downlinkType_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string DownlinkType {
      get { return downlinkType_; }
      set {
        downlinkType_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "downlinkParsedData" field.</summary>
    public const int DownlinkParsedDataFieldNumber = 11;
    private string downlinkParsedData_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string DownlinkParsedData {
      get { return downlinkParsedData_; }
      set {
        downlinkParsedData_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // Any object that is not this message type becomes null through the "as" cast and therefore
      // compares unequal.
      return Equals(other as PenDigitizerProtocolDataProto);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(PenDigitizerProtocolDataProto other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Fields are compared one at a time and the first difference returns false. String !=
      // compares by value and is case-sensitive, so "" and an unset field count as equal.
      if (Timestamp != other.Timestamp) return false;
      if (Aware != other.Aware) return false;
      if (Uplink0BinaryData != other.Uplink0BinaryData) return false;
      if (Uplink0Header != other.Uplink0Header) return false;
      if (Uplink0ParsedData != other.Uplink0ParsedData) return false;
      if (Uplink1BinaryData != other.Uplink1BinaryData) return false;
      if (Uplink1Header != other.Uplink1Header) return false;
      if (Uplink1ParsedData != other.Uplink1ParsedData) return false;
      if (DownlinkBinaryData != other.DownlinkBinaryData) return false;
      if (DownlinkType != other.DownlinkType) return false;
      if (DownlinkParsedData != other.DownlinkParsedData) return false;
      // Even when every declared field matches, two messages are unequal if they hold different
      // unknown fields.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in the hash of each field that is not at its default. Two messages
      // that Equals calls equal therefore get the same hash, because default fields contribute
      // nothing on either side.
      int hash = 1;
      if (Timestamp != 0L) hash ^= Timestamp.GetHashCode();
      if (Aware.Length != 0) hash ^= Aware.GetHashCode();
      if (Uplink0BinaryData.Length != 0) hash ^= Uplink0BinaryData.GetHashCode();
      if (Uplink0Header.Length != 0) hash ^= Uplink0Header.GetHashCode();
      if (Uplink0ParsedData.Length != 0) hash ^= Uplink0ParsedData.GetHashCode();
      if (Uplink1BinaryData.Length != 0) hash ^= Uplink1BinaryData.GetHashCode();
      if (Uplink1Header.Length != 0) hash ^= Uplink1Header.GetHashCode();
      if (Uplink1ParsedData.Length != 0) hash ^= Uplink1ParsedData.GetHashCode();
      if (DownlinkBinaryData.Length != 0) hash ^= DownlinkBinaryData.GetHashCode();
      if (DownlinkType.Length != 0) hash ^= DownlinkType.GetHashCode();
      if (DownlinkParsedData.Length != 0) hash ^= DownlinkParsedData.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Produces a JSON view of the message for logs and debugging; it is not meant to be parsed
      // back.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Fields are written in field-number order, and only when they are not at their default.
      // CalculateSize must test exactly the same conditions, or the precomputed size will not
      // match the bytes written.
      if (Timestamp != 0L) {
        // A wire tag is the field number shifted left by three bits, combined with the wire type:
        // 8 = (1 << 3) | 0 for a varint on field 1.
        output.WriteRawTag(8);
        output.WriteInt64(Timestamp);
      }
      if (Aware.Length != 0) {
        // 18 = (2 << 3) | 2, meaning field 2 with a length-delimited payload; each string field
        // below follows the same rule, its tag rising by 8 per field number.
        output.WriteRawTag(18);
        output.WriteString(Aware);
      }
      if (Uplink0BinaryData.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(Uplink0BinaryData);
      }
      if (Uplink0Header.Length != 0) {
        output.WriteRawTag(34);
        output.WriteString(Uplink0Header);
      }
      if (Uplink0ParsedData.Length != 0) {
        output.WriteRawTag(42);
        output.WriteString(Uplink0ParsedData);
      }
      if (Uplink1BinaryData.Length != 0) {
        output.WriteRawTag(50);
        output.WriteString(Uplink1BinaryData);
      }
      if (Uplink1Header.Length != 0) {
        output.WriteRawTag(58);
        output.WriteString(Uplink1Header);
      }
      if (Uplink1ParsedData.Length != 0) {
        output.WriteRawTag(66);
        output.WriteString(Uplink1ParsedData);
      }
      if (DownlinkBinaryData.Length != 0) {
        output.WriteRawTag(74);
        output.WriteString(DownlinkBinaryData);
      }
      if (DownlinkType.Length != 0) {
        output.WriteRawTag(82);
        output.WriteString(DownlinkType);
      }
      if (DownlinkParsedData.Length != 0) {
        // 90 = (11 << 3) | 2, the highest field here. Because it is still below 128, every tag in
        // this class fits in one byte.
        output.WriteRawTag(90);
        output.WriteString(DownlinkParsedData);
      }
      // Unknown fields are written after the known ones, so data read from a newer sender is
      // passed on when this message is written again.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Timestamp != 0L) {
        // The 1 is the one-byte tag. Example: Timestamp 300 needs a two-byte varint, so this adds
        // 3. A negative timestamp is encoded as a 10-byte varint and adds 11.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(Timestamp);
      }
      if (Aware.Length != 0) {
        // ComputeStringSize counts the length prefix plus the UTF-8 bytes. Example: Aware = "abc"
        // gives 1 + 3 = 4, plus 1 for the tag, so 5.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Aware);
      }
      if (Uplink0BinaryData.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Uplink0BinaryData);
      }
      if (Uplink0Header.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Uplink0Header);
      }
      if (Uplink0ParsedData.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Uplink0ParsedData);
      }
      if (Uplink1BinaryData.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Uplink1BinaryData);
      }
      if (Uplink1Header.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Uplink1Header);
      }
      if (Uplink1ParsedData.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Uplink1ParsedData);
      }
      if (DownlinkBinaryData.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(DownlinkBinaryData);
      }
      if (DownlinkType.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(DownlinkType);
      }
      if (DownlinkParsedData.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(DownlinkParsedData);
      }
      // Unknown fields add their own encoded size, which matches what _unknownFields.WriteTo
      // emits.
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(PenDigitizerProtocolDataProto other) {
      // Merging from null does nothing and does not throw.
      if (other == null) {
        return;
      }
      // Only non-default values overwrite this instance. Because of that, a merge can never reset
      // a field to 0 or ""; to clear a field, set the property directly.
      if (other.Timestamp != 0L) {
        Timestamp = other.Timestamp;
      }
      if (other.Aware.Length != 0) {
        Aware = other.Aware;
      }
      if (other.Uplink0BinaryData.Length != 0) {
        Uplink0BinaryData = other.Uplink0BinaryData;
      }
      if (other.Uplink0Header.Length != 0) {
        Uplink0Header = other.Uplink0Header;
      }
      if (other.Uplink0ParsedData.Length != 0) {
        Uplink0ParsedData = other.Uplink0ParsedData;
      }
      if (other.Uplink1BinaryData.Length != 0) {
        Uplink1BinaryData = other.Uplink1BinaryData;
      }
      if (other.Uplink1Header.Length != 0) {
        Uplink1Header = other.Uplink1Header;
      }
      if (other.Uplink1ParsedData.Length != 0) {
        Uplink1ParsedData = other.Uplink1ParsedData;
      }
      if (other.DownlinkBinaryData.Length != 0) {
        DownlinkBinaryData = other.DownlinkBinaryData;
      }
      if (other.DownlinkType.Length != 0) {
        DownlinkType = other.DownlinkType;
      }
      if (other.DownlinkParsedData.Length != 0) {
        DownlinkParsedData = other.DownlinkParsedData;
      }
      // UnknownFieldSet.MergeFrom combines both sets and returns the result, which may be a new
      // set or null, so it is assigned back.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop. Each known tag overwrites
      // its property, so if a field appears twice, the later value wins.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Covers tags for unlisted field numbers and also a known field number arriving with a
            // different wire type, since that gives a different tag; both are kept as unknown
            // fields rather than dropped.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          // Tag 8 is field 1 as a varint, read as a signed 64-bit value.
          case 8: {
            Timestamp = input.ReadInt64();
            break;
          }
          case 18: {
            Aware = input.ReadString();
            break;
          }
          case 26: {
            Uplink0BinaryData = input.ReadString();
            break;
          }
          case 34: {
            Uplink0Header = input.ReadString();
            break;
          }
          case 42: {
            Uplink0ParsedData = input.ReadString();
            break;
          }
          case 50: {
            Uplink1BinaryData = input.ReadString();
            break;
          }
          case 58: {
            Uplink1Header = input.ReadString();
            break;
          }
          case 66: {
            Uplink1ParsedData = input.ReadString();
            break;
          }
          case 74: {
            DownlinkBinaryData = input.ReadString();
            break;
          }
          case 82: {
            DownlinkType = input.ReadString();
            break;
          }
          case 90: {
            DownlinkParsedData = input.ReadString();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Message with four unsigned 32-bit fields, numbered 1 to 4 and all encoded as varints, for one
  /// uplink item.
  /// </summary>
  public sealed class UplinkDataProto : pb::IMessage<UplinkDataProto> {
    private static readonly pb::MessageParser<UplinkDataProto> _parser = new pb::MessageParser<UplinkDataProto>(() => new UplinkDataProto());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<UplinkDataProto> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 7 points to the next message in the same file descriptor as the class above.
      get { return global::MppProtocolDebugReflection.Descriptor.MessageTypes[7]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public UplinkDataProto() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public UplinkDataProto(UplinkDataProto other) : this() {
      // All four fields are uints, so copying them produces a fully separate instance; only the
      // unknown fields need cloning.
      binaryData_ = other.binaryData_;
      type_ = other.type_;
      cycleNumber_ = other.cycleNumber_;
      windowIndex_ = other.windowIndex_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public UplinkDataProto Clone() {
      return new UplinkDataProto(this);
    }

    /// <summary>Field number for the "binaryData" field.</summary>
    public const int BinaryDataFieldNumber = 1;
    /// <summary>
    /// A uint varint takes 1 to 5 bytes depending on size. Zero is treated as unset and is never
    /// written.
    /// </summary>
    private uint binaryData_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint BinaryData {
      get { return binaryData_; }
      set {
        binaryData_ = value;
      }
    }

    /// <summary>Field number for the "type" field.</summary>
    public const int TypeFieldNumber = 2;
    private uint type_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Type {
      get { return type_; }
      set {
        type_ = value;
      }
    }

    /// <summary>Field number for the "cycleNumber" field.</summary>
    public const int CycleNumberFieldNumber = 3;
    private uint cycleNumber_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint CycleNumber {
      get { return cycleNumber_; }
      set {
        cycleNumber_ = value;
      }
    }

    /// <summary>Field number for the "windowIndex" field.</summary>
    public const int WindowIndexFieldNumber = 4;
    private uint windowIndex_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint WindowIndex {
      get { return windowIndex_; }
      set {
        windowIndex_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as UplinkDataProto);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(UplinkDataProto other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (BinaryData != other.BinaryData) return false;
      if (Type != other.Type) return false;
      if (CycleNumber != other.CycleNumber) return false;
      if (WindowIndex != other.WindowIndex) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Each non-zero field's hash is XORed in; two different fields holding the same value cancel
      // each other out, which only weakens the hash and does not break equality.
      if (BinaryData != 0) hash ^= BinaryData.GetHashCode();
      if (Type != 0) hash ^= Type.GetHashCode();
      if (CycleNumber != 0) hash ^= CycleNumber.GetHashCode();
      if (WindowIndex != 0) hash ^= WindowIndex.GetHashCode();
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
      if (BinaryData != 0) {
        // Tags here are field × 8 with wire type 0: 8, 16, 24 and 32 for fields 1 to 4.
        output.WriteRawTag(8);
        output.WriteUInt32(BinaryData);
      }
      if (Type != 0) {
        output.WriteRawTag(16);
        output.WriteUInt32(Type);
      }
      if (CycleNumber != 0) {
        output.WriteRawTag(24);
        output.WriteUInt32(CycleNumber);
      }
      if (WindowIndex != 0) {
        output.WriteRawTag(32);
        output.WriteUInt32(WindowIndex);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (BinaryData != 0) {
        // Example: BinaryData 300 encodes as a two-byte varint, so this adds 1 + 2 = 3; a value
        // below 128 adds 2, and one at or above 2^28 adds 6.
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(BinaryData);
      }
      if (Type != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Type);
      }
      if (CycleNumber != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(CycleNumber);
      }
      if (WindowIndex != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(WindowIndex);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(UplinkDataProto other) {
      if (other == null) {
        return;
      }
      // As in the other classes, a zero in the source leaves this field unchanged.
      if (other.BinaryData != 0) {
        BinaryData = other.BinaryData;
      }
      if (other.Type != 0) {
        Type = other.Type;
      }
      if (other.CycleNumber != 0) {
        CycleNumber = other.CycleNumber;
      }
      if (other.WindowIndex != 0) {
        WindowIndex = other.WindowIndex;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Only tags 8, 16, 24 and 32 are recognized; anything else goes to _unknownFields.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          // Overwrites BinaryData on each occurrence, so a repeated field keeps its last value.
          case 8: {
            BinaryData = input.ReadUInt32();
            break;
          }
          case 16: {
            Type = input.ReadUInt32();
            break;
          }
          case 24: {
            CycleNumber = input.ReadUInt32();
            break;
          }
          case 32: {
            WindowIndex = input.ReadUInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Message with a 64-bit timestamp, two uint fields and a signed 32-bit cycle number, numbered 1
  /// to 4, for one downlink item.
  /// </summary>
  public sealed class DownlinkDataProto : pb::IMessage<DownlinkDataProto> {
    private static readonly pb::MessageParser<DownlinkDataProto> _parser = new pb::MessageParser<DownlinkDataProto>(() => new DownlinkDataProto());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<DownlinkDataProto> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 8 is the message after UplinkDataProto in the same file descriptor.
      get { return global::MppProtocolDebugReflection.Descriptor.MessageTypes[8]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public DownlinkDataProto() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public DownlinkDataProto(DownlinkDataProto other) : this() {
      // Same field-by-field copy as the other classes: value-type fields are assigned, and unknown
      // fields are cloned.
      timestamp_ = other.timestamp_;
      binaryData_ = other.binaryData_;
      type_ = other.type_;
      cycleNumber_ = other.cycleNumber_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public DownlinkDataProto Clone() {
      return new DownlinkDataProto(this);
    }

    /// <summary>Field number for the "timestamp" field.</summary>
    public const int TimestampFieldNumber = 1;
    private long timestamp_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long Timestamp {
      get { return timestamp_; }
      set {
        timestamp_ = value;
      }
    }

    /// <summary>Field number for the "binaryData" field.</summary>
    public const int BinaryDataFieldNumber = 2;
    private uint binaryData_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint BinaryData {
      get { return binaryData_; }
      set {
        binaryData_ = value;
      }
    }

    /// <summary>Field number for the "type" field.</summary>
    public const int TypeFieldNumber = 3;
    private uint type_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Type {
      get { return type_; }
      set {
        type_ = value;
      }
    }

    /// <summary>Field number for the "cycleNumber" field.</summary>
    public const int CycleNumberFieldNumber = 4;
    /// <summary>
    /// Unlike UplinkDataProto.CycleNumber, this field is a signed int. Values moved between the two
    /// need an explicit conversion, and a negative value cannot be expressed on the uplink side.
    /// </summary>
    private int cycleNumber_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CycleNumber {
      get { return cycleNumber_; }
      set {
        cycleNumber_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as DownlinkDataProto);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(DownlinkDataProto other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Timestamp != other.Timestamp) return false;
      if (BinaryData != other.BinaryData) return false;
      if (Type != other.Type) return false;
      if (CycleNumber != other.CycleNumber) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // long and int hashes are XORed into the seed of 1 only for non-zero fields, in the same way
      // as in the other classes.
      if (Timestamp != 0L) hash ^= Timestamp.GetHashCode();
      if (BinaryData != 0) hash ^= BinaryData.GetHashCode();
      if (Type != 0) hash ^= Type.GetHashCode();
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
      if (Timestamp != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(Timestamp);
      }
      if (BinaryData != 0) {
        // Field 2 is a uint varint with tag 16; field 1 above used tag 8 for the int64 timestamp.
        output.WriteRawTag(16);
        output.WriteUInt32(BinaryData);
      }
      if (Type != 0) {
        output.WriteRawTag(24);
        output.WriteUInt32(Type);
      }
      if (CycleNumber != 0) {
        // WriteInt32 sign-extends negative values, so a negative CycleNumber always takes 10 bytes
        // on the wire, while small positive ones take 1.
        output.WriteRawTag(32);
        output.WriteInt32(CycleNumber);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Timestamp != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(Timestamp);
      }
      if (BinaryData != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(BinaryData);
      }
      if (Type != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Type);
      }
      if (CycleNumber != 0) {
        // Example: CycleNumber -1 adds 1 + 10 = 11 bytes, and CycleNumber 5 adds 1 + 1 = 2. This
        // matches what WriteInt32 emits.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(CycleNumber);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(DownlinkDataProto other) {
      if (other == null) {
        return;
      }
      if (other.Timestamp != 0L) {
        Timestamp = other.Timestamp;
      }
      if (other.BinaryData != 0) {
        BinaryData = other.BinaryData;
      }
      if (other.Type != 0) {
        Type = other.Type;
      }
      // A cycle number of 0 in the source never overwrites this one, but a negative one does,
      // since only zero is skipped.
      if (other.CycleNumber != 0) {
        CycleNumber = other.CycleNumber;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      // Reads tags until the end of the input; the type of each field is fixed by its case, so a
      // value sent with another wire type ends up in _unknownFields.
      switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            Timestamp = input.ReadInt64();
            break;
          }
          case 16: {
            BinaryData = input.ReadUInt32();
            break;
          }
          case 24: {
            Type = input.ReadUInt32();
            break;
          }
          // Tag 32 is field 4 as a varint, read back as a signed int. This restores negative
          // values written by WriteInt32.
          case 32: {
            CycleNumber = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  #endregion

#endregion Designer generated code
