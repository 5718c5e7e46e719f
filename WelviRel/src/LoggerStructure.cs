/*
 * Defines two protobuf messages: LoggerPropertiesProto, with a list of severity levels and two
 * unsigned settings, and LoggerDescriptorProto, which holds a protocol version, a component name,
 * a parameter limit, lists of modules, sub-components, output sources, log messages and error
 * counters, and an optional LoggerPropertiesProto. Both take their descriptors by index from
 * LoggerDescriptorReflection's file descriptor. In each message, CalculateSize and WriteTo emit
 * only non-default fields, in field-number order. MergeFrom(CodedInputStream) reads tags in a loop
 * and dispatches on them. MergeFrom(other) overlays non-default scalars and appends repeated
 * entries. Field 8 nests the properties message, so reading or merging a descriptor merges into
 * that properties message in place.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
#region Messages
public sealed partial class LoggerPropertiesProto : pb::IMessage<LoggerPropertiesProto> {
  /// <summary>
  /// Parser builds each instance through this factory, so parsing always starts from an empty
  /// message and then merges the input into it.
  /// </summary>
  private static readonly pb::MessageParser<LoggerPropertiesProto> _parser = new pb::MessageParser<LoggerPropertiesProto>(() => new LoggerPropertiesProto());
  /// <summary>
  /// Holds fields whose tags this type doesn't know; it stays null until such a field is read or
  /// merged, and WriteTo writes it back after the known fields.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<LoggerPropertiesProto> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // This message's descriptor is entry 5 in LoggerDescriptorReflection's message list, so the
    // index must match this message's position in that file.
    get { return global::LoggerDescriptorReflection.Descriptor.MessageTypes[5]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public LoggerPropertiesProto() {
    // OnConstruction is a partial hook; when no other part of the class implements it, the call
    // compiles to nothing.
    OnConstruction();
  }

  partial void OnConstruction();

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public LoggerPropertiesProto(LoggerPropertiesProto other) : this() {
    // The list is cloned so that later edits to either copy's severity levels don't reach the
    // other; the uint fields copy by value.
    severityLevel_ = other.severityLevel_.Clone();
    activeOutputSource_ = other.activeOutputSource_;
    activeSubComponents_ = other.activeSubComponents_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public LoggerPropertiesProto Clone() {
    return new LoggerPropertiesProto(this);
  }

  /// <summary>Field number for the "severityLevel" field.</summary>
  public const int SeverityLevelFieldNumber = 1;
  /// <summary>
  /// Tag 10 is field 1 with the length-delimited wire type (1 &lt;&lt; 3 | 2), so the levels are
  /// written packed: one tag, a byte length, then each value as a varint.
  /// </summary>
  private static readonly pb::FieldCodec<uint> _repeated_severityLevel_codec
      = pb::FieldCodec.ForUInt32(10);
  private readonly pbc::RepeatedField<uint> severityLevel_ = new pbc::RepeatedField<uint>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<uint> SeverityLevel {
    get { return severityLevel_; }
  }

  /// <summary>Field number for the "activeOutputSource" field.</summary>
  public const int ActiveOutputSourceFieldNumber = 2;
  private uint activeOutputSource_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint ActiveOutputSource {
    get { return activeOutputSource_; }
    set {
      activeOutputSource_ = value;
    }
  }

  /// <summary>Field number for the "activeSubComponents" field.</summary>
  public const int ActiveSubComponentsFieldNumber = 3;
  private uint activeSubComponents_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint ActiveSubComponents {
    get { return activeSubComponents_; }
    set {
      activeSubComponents_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as LoggerPropertiesProto);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(LoggerPropertiesProto other) {
    // A null argument is unequal and the same reference is equal, both without checking any field.
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // RepeatedField equality compares elements pairwise in order, so [1, 2] and [2, 1] are not
    // equal.
    if(!severityLevel_.Equals(other.severityLevel_)) return false;
    if (ActiveOutputSource != other.ActiveOutputSource) return false;
    if (ActiveSubComponents != other.ActiveSubComponents) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    int hash = 1;
    hash ^= severityLevel_.GetHashCode();
    // Zero scalars are skipped, matching their absence on the wire.
    if (ActiveOutputSource != 0) hash ^= ActiveOutputSource.GetHashCode();
    if (ActiveSubComponents != 0) hash ^= ActiveSubComponents.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    // Gives a JSON rendering meant for debugging output.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    // An empty list writes nothing; the levels 1, 2, 3 write tag 10, length 3, then the bytes 1,
    // 2, 3.
    severityLevel_.WriteTo(output, _repeated_severityLevel_codec);
    // Zero scalars are omitted, so a zero ActiveOutputSource and one never set look the same after
    // parsing.
    if (ActiveOutputSource != 0) {
      output.WriteRawTag(16);
      output.WriteUInt32(ActiveOutputSource);
    }
    if (ActiveSubComponents != 0) {
      output.WriteRawTag(24);
      output.WriteUInt32(ActiveSubComponents);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    size += severityLevel_.CalculateSize(_repeated_severityLevel_codec);
    if (ActiveOutputSource != 0) {
      // The 1 is the one-byte tag (16); a value of 300 needs a 2-byte varint, giving 3 bytes in
      // all.
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(ActiveOutputSource);
    }
    if (ActiveSubComponents != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(ActiveSubComponents);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(LoggerPropertiesProto other) {
    if (other == null) {
      return;
    }
    // Repeated entries are appended, not replaced: merging [3] into [1, 2] gives [1, 2, 3].
    severityLevel_.Add(other.severityLevel_);
    // A zero in other never overwrites; with this side at 5 and other at 0 the result stays 5, so
    // a merge cannot reset a field to zero.
    if (other.ActiveOutputSource != 0) {
      ActiveOutputSource = other.ActiveOutputSource;
    }
    if (other.ActiveSubComponents != 0) {
      ActiveSubComponents = other.ActiveSubComponents;
    }
    // UnknownFieldSet.MergeFrom returns the combined set, which is null when both sides are null,
    // so the result has to be reassigned.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // ReadTag returns 0 at the end of the input, or at the limit of the current nested message,
    // which ends the loop.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Unrecognised tags are kept rather than dropped, so writing the message out again
          // preserves them.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 10:
        // Both the packed form (tag 10) and the one-value-per-tag varint form (tag 8) are
        // accepted, so data in either encoding reads into the same list.
        case 8: {
          severityLevel_.AddEntriesFrom(input, _repeated_severityLevel_codec);
          break;
        }
        case 16: {
          ActiveOutputSource = input.ReadUInt32();
          break;
        }
        case 24: {
          ActiveSubComponents = input.ReadUInt32();
          break;
        }
      }
    }
  }
}

public sealed partial class LoggerDescriptorProto : pb::IMessage<LoggerDescriptorProto> {
  private static readonly pb::MessageParser<LoggerDescriptorProto> _parser = new pb::MessageParser<LoggerDescriptorProto>(() => new LoggerDescriptorProto());
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<LoggerDescriptorProto> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Entry 6 of the same message list; like entry 5 above, the index is tied to declaration order
    // in that file.
    get { return global::LoggerDescriptorReflection.Descriptor.MessageTypes[6]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public LoggerDescriptorProto() {
    OnConstruction();
  }

  partial void OnConstruction();

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public LoggerDescriptorProto(LoggerDescriptorProto other) : this() {
    protocolVersion_ = other.protocolVersion_;
    componentName_ = other.componentName_;
    maxNumOfParameters_ = other.maxNumOfParameters_;
    // Each repeated field is cloned into a new list that the copy owns.
    modules_ = other.modules_.Clone();
    subComponents_ = other.subComponents_.Clone();
    outputSources_ = other.outputSources_.Clone();
    messages_ = other.messages_.Clone();
    // Properties is cloned when present, so the copy never shares its nested message with the
    // source; null stays null.
    properties_ = other.properties_ != null ? other.properties_.Clone() : null;
    errorCounters_ = other.errorCounters_.Clone();
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public LoggerDescriptorProto Clone() {
    return new LoggerDescriptorProto(this);
  }

  /// <summary>Field number for the "protocolVersion" field.</summary>
  public const int ProtocolVersionFieldNumber = 1;
  private uint protocolVersion_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint ProtocolVersion {
    get { return protocolVersion_; }
    set {
      protocolVersion_ = value;
    }
  }

  /// <summary>Field number for the "componentName" field.</summary>
  public const int ComponentNameFieldNumber = 2;
  private string componentName_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string ComponentName {
    get { return componentName_; }
    set {
      // CheckNotNull throws ArgumentNullException on null; assign an empty string to clear the
      // name, which then isn't written.
      componentName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "maxNumOfParameters" field.</summary>
  public const int MaxNumOfParametersFieldNumber = 3;
  private uint maxNumOfParameters_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public uint MaxNumOfParameters {
    get { return maxNumOfParameters_; }
    set {
      maxNumOfParameters_ = value;
    }
  }

  /// <summary>Field number for the "modules" field.</summary>
  public const int ModulesFieldNumber = 4;
  /// <summary>
  /// Tag 34 is field 4, length-delimited (4 &lt;&lt; 3 | 2); messages can't be packed, so each
  /// module gets its own tag, length and bytes.
  /// </summary>
  private static readonly pb::FieldCodec<global::ModuleProto> _repeated_modules_codec
      = pb::FieldCodec.ForMessage(34, global::ModuleProto.Parser);
  private readonly pbc::RepeatedField<global::ModuleProto> modules_ = new pbc::RepeatedField<global::ModuleProto>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<global::ModuleProto> Modules {
    get { return modules_; }
  }

  /// <summary>Field number for the "subComponents" field.</summary>
  public const int SubComponentsFieldNumber = 5;
  private static readonly pb::FieldCodec<global::SubComponentProto> _repeated_subComponents_codec
      = pb::FieldCodec.ForMessage(42, global::SubComponentProto.Parser);
  private readonly pbc::RepeatedField<global::SubComponentProto> subComponents_ = new pbc::RepeatedField<global::SubComponentProto>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<global::SubComponentProto> SubComponents {
    get { return subComponents_; }
  }

  /// <summary>Field number for the "outputSources" field.</summary>
  public const int OutputSourcesFieldNumber = 6;
  private static readonly pb::FieldCodec<global::OutputSourceProto> _repeated_outputSources_codec
      = pb::FieldCodec.ForMessage(50, global::OutputSourceProto.Parser);
  private readonly pbc::RepeatedField<global::OutputSourceProto> outputSources_ = new pbc::RepeatedField<global::OutputSourceProto>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<global::OutputSourceProto> OutputSources {
    get { return outputSources_; }
  }

  /// <summary>Field number for the "messages" field.</summary>
  public const int MessagesFieldNumber = 7;
  private static readonly pb::FieldCodec<global::LogMessageProto> _repeated_messages_codec
      = pb::FieldCodec.ForMessage(58, global::LogMessageProto.Parser);
  private readonly pbc::RepeatedField<global::LogMessageProto> messages_ = new pbc::RepeatedField<global::LogMessageProto>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<global::LogMessageProto> Messages {
    get { return messages_; }
  }

  /// <summary>Field number for the "properties" field.</summary>
  public const int PropertiesFieldNumber = 8;
  /// <summary>
  /// Null means absent; unlike the scalars, an empty LoggerPropertiesProto is still written (tag
  /// 66, length 0) because presence is tracked by reference.
  /// </summary>
  private global::LoggerPropertiesProto properties_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::LoggerPropertiesProto Properties {
    get { return properties_; }
    set {
      properties_ = value;
    }
  }

  /// <summary>Field number for the "errorCounters" field.</summary>
  public const int ErrorCountersFieldNumber = 9;
  private static readonly pb::FieldCodec<global::LogMessageErrorCounterProto> _repeated_errorCounters_codec
      = pb::FieldCodec.ForMessage(74, global::LogMessageErrorCounterProto.Parser);
  private readonly pbc::RepeatedField<global::LogMessageErrorCounterProto> errorCounters_ = new pbc::RepeatedField<global::LogMessageErrorCounterProto>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<global::LogMessageErrorCounterProto> ErrorCounters {
    get { return errorCounters_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as LoggerDescriptorProto);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(LoggerDescriptorProto other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (ProtocolVersion != other.ProtocolVersion) return false;
    // String != compares content ordinally, so names that differ only in case are unequal.
    if (ComponentName != other.ComponentName) return false;
    if (MaxNumOfParameters != other.MaxNumOfParameters) return false;
    if(!modules_.Equals(other.modules_)) return false;
    if(!subComponents_.Equals(other.subComponents_)) return false;
    if(!outputSources_.Equals(other.outputSources_)) return false;
    if(!messages_.Equals(other.messages_)) return false;
    // object.Equals treats two nulls as equal and null against a message as unequal; otherwise it
    // defers to LoggerPropertiesProto.Equals.
    if (!object.Equals(Properties, other.Properties)) return false;
    if(!errorCounters_.Equals(other.errorCounters_)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    int hash = 1;
    // Only non-default scalars and a present Properties enter the XOR, while each list adds its
    // own RepeatedField hash, so equal messages give equal hashes.
    if (ProtocolVersion != 0) hash ^= ProtocolVersion.GetHashCode();
    if (ComponentName.Length != 0) hash ^= ComponentName.GetHashCode();
    if (MaxNumOfParameters != 0) hash ^= MaxNumOfParameters.GetHashCode();
    hash ^= modules_.GetHashCode();
    hash ^= subComponents_.GetHashCode();
    hash ^= outputSources_.GetHashCode();
    hash ^= messages_.GetHashCode();
    if (properties_ != null) hash ^= Properties.GetHashCode();
    hash ^= errorCounters_.GetHashCode();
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
    if (ProtocolVersion != 0) {
      output.WriteRawTag(8);
      output.WriteUInt32(ProtocolVersion);
    }
    if (ComponentName.Length != 0) {
      output.WriteRawTag(18);
      output.WriteString(ComponentName);
    }
    if (MaxNumOfParameters != 0) {
      output.WriteRawTag(24);
      output.WriteUInt32(MaxNumOfParameters);
    }
    modules_.WriteTo(output, _repeated_modules_codec);
    subComponents_.WriteTo(output, _repeated_subComponents_codec);
    outputSources_.WriteTo(output, _repeated_outputSources_codec);
    messages_.WriteTo(output, _repeated_messages_codec);
    if (properties_ != null) {
      // Tag 66 is field 8, length-delimited; WriteMessage writes the nested message's size and
      // then its bytes, so the nested CalculateSize must agree with what its WriteTo emits.
      output.WriteRawTag(66);
      output.WriteMessage(Properties);
    }
    errorCounters_.WriteTo(output, _repeated_errorCounters_codec);
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (ProtocolVersion != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(ProtocolVersion);
    }
    if (ComponentName.Length != 0) {
      // ComputeStringSize counts the length prefix and the UTF-8 bytes, so a name of "abc" adds 1
      // + 1 + 3 = 5 bytes.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(ComponentName);
    }
    if (MaxNumOfParameters != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(MaxNumOfParameters);
    }
    size += modules_.CalculateSize(_repeated_modules_codec);
    size += subComponents_.CalculateSize(_repeated_subComponents_codec);
    size += outputSources_.CalculateSize(_repeated_outputSources_codec);
    size += messages_.CalculateSize(_repeated_messages_codec);
    if (properties_ != null) {
      // ComputeMessageSize takes Properties.CalculateSize and adds the varint length prefix.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Properties);
    }
    size += errorCounters_.CalculateSize(_repeated_errorCounters_codec);
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(LoggerDescriptorProto other) {
    if (other == null) {
      return;
    }
    if (other.ProtocolVersion != 0) {
      ProtocolVersion = other.ProtocolVersion;
    }
    // An empty name in other leaves this name unchanged, so a merge cannot clear it.
    if (other.ComponentName.Length != 0) {
      ComponentName = other.ComponentName;
    }
    if (other.MaxNumOfParameters != 0) {
      MaxNumOfParameters = other.MaxNumOfParameters;
    }
    modules_.Add(other.modules_);
    subComponents_.Add(other.subComponents_);
    outputSources_.Add(other.outputSources_);
    messages_.Add(other.messages_);
    // Properties merge field by field instead of being replaced: this side's properties are
    // created empty only when missing, then other's non-default values and severity levels are
    // laid over them.
    if (other.properties_ != null) {
      if (properties_ == null) {
        Properties = new global::LoggerPropertiesProto();
      }
      Properties.MergeFrom(other.Properties);
    }
    errorCounters_.Add(other.errorCounters_);
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Tags not listed below go to _unknownFields, and WriteTo writes them back after all
          // known fields.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 8: {
          ProtocolVersion = input.ReadUInt32();
          break;
        }
        case 18: {
          ComponentName = input.ReadString();
          break;
        }
        case 24: {
          MaxNumOfParameters = input.ReadUInt32();
          break;
        }
        // Each tag 34 adds one ModuleProto parsed from its length-delimited bytes; tags 42, 50, 58
        // and 74 below do the same for fields 5, 6, 7 and 9.
        case 34: {
          modules_.AddEntriesFrom(input, _repeated_modules_codec);
          break;
        }
        case 42: {
          subComponents_.AddEntriesFrom(input, _repeated_subComponents_codec);
          break;
        }
        case 50: {
          outputSources_.AddEntriesFrom(input, _repeated_outputSources_codec);
          break;
        }
        case 58: {
          messages_.AddEntriesFrom(input, _repeated_messages_codec);
          break;
        }
        // A field-8 record that appears more than once merges into the existing Properties rather
        // than replacing it, which is protobuf's rule for a singular message field.
        case 66: {
          if (properties_ == null) {
            Properties = new global::LoggerPropertiesProto();
          }
          input.ReadMessage(Properties);
          break;
        }
        case 74: {
          errorCounters_.AddEntriesFrom(input, _repeated_errorCounters_codec);
          break;
        }
      }
    }
  }
}

#endregion


#endregion Designer generated code
