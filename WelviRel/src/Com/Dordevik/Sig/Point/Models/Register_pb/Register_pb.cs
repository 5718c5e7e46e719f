/*
 * Defines two protobuf message classes, Register_pb and Board_pb, each holding a name, an optional
 * Access sub-message, default value, current value, offset, description and size, plus repeated
 * child messages (Field_pb entries for Register_pb; Bit_pb and Constant_pb entries for Board_pb).
 * Each class serializes itself through WriteTo and CalculateSize, which skip every scalar left at
 * zero or empty and write the known fields in field-number order, followed by any unknown fields.
 * Parsing goes through the static Parser, which builds an empty instance and fills it with
 * MergeFrom(CodedInputStream), while MergeFrom(other) overlays one message onto another. The wire
 * tags in WriteTo, CalculateSize, the list codecs and the read switch are written out separately
 * and must agree.
 */
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;

namespace Com.Dordevik.Sig.Point.Models.Register_pb
{
	#region Messages
	/// <summary>
	///Message describes a register.
	/// </summary>
	public sealed class Register_pb : pb::IMessage<Register_pb> {
		/// <summary>
		/// Shared parser; its factory gives each parse a fresh, empty Register_pb, which
		/// MergeFrom(CodedInputStream) then fills.
		/// </summary>
		private static readonly pb::MessageParser<Register_pb> _parser = new pb::MessageParser<Register_pb>(() => new Register_pb());
    	/// <summary>
    	/// Holds any field whose tag the read switch doesn't recognise; stays null until one
    	/// appears, and WriteTo writes it back after the known fields so such data survives a
    	/// read-write round trip.
    	/// </summary>
    	private pb::UnknownFieldSet _unknownFields;

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public static pb::MessageParser<Register_pb> Parser { get { return _parser; } }

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public static pbr::MessageDescriptor Descriptor {
			// Takes entry 2 in the message types of HWConfigStructsReflection.Descriptor; the
			// index must match this message's position there, or reflection and JSON output would
			// describe the wrong type.
			get { return HWConfigStructsReflection.Descriptor.MessageTypes[2]; }
		}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		pbr::MessageDescriptor pb::IMessage.Descriptor {
			get { return Descriptor; }
		}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public Register_pb() {
		}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public Register_pb(Register_pb other) : this() {
			name_ = other.name_;
			access_ = other.access_ != null ? other.access_.Clone() : null;
			defaultValue_ = other.defaultValue_;
			value_ = other.value_;
			offset_ = other.offset_;
			index_ = other.index_;
			description_ = other.description_;
			registerSize_ = other.registerSize_;
			fieldsList_ = other.fieldsList_.Clone();
			blockName_ = other.blockName_;
			_unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
		}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public Register_pb Clone() {
			return new Register_pb(this);
		}

		/// <summary>
		/// Field numbers give the wire tags used below as number times 8 plus wire type; for Name,
		/// 1*8+2 gives tag 10 (length-delimited), and for DefaultValue, 3*8+0 gives 24 (varint).
		/// </summary>
		public const int NameFieldNumber = 1;
		private string name_ = "";

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public string Name {
			get { return name_; }
			set {
				// CheckNotNull throws ArgumentNullException on null, so Name is never null and the
				// Length checks in WriteTo, CalculateSize and GetHashCode can't fail; the empty
				// string marks an unset name.
				name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
			}
		}

		public const int AccessFieldNumber = 2;
		private global::Com.Dordevik.Sig.Point.Models.Access_pb.Access_pb access_;
	
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public global::Com.Dordevik.Sig.Point.Models.Access_pb.Access_pb Access {
			get { return access_; }
			set {
				// Unlike the string setters, null is accepted here and means the sub-message is
				// absent; WriteTo, CalculateSize, GetHashCode and both MergeFrom methods test
				// access_ for null.
				access_ = value;
			}
		}

		public const int DefaultValueFieldNumber = 3;
		private ulong defaultValue_;

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public ulong DefaultValue {
			get { return defaultValue_; }
			set {
				defaultValue_ = value;
			}
		}

		public const int ValueFieldNumber = 4;
		private ulong value_;

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public ulong Value {
			get { return value_; }
			set {
				value_ = value;
			}
		}

		public const int OffsetFieldNumber = 5;
		private ulong offset_;

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public ulong Offset {
			get { return offset_; }
			set {
				offset_ = value;
			}
		}

		public const int IndexFieldNumber = 6;
		/// <summary>
		/// Index is a signed int32 on the wire, so a negative value written with WriteInt32 takes
		/// ten varint bytes.
		/// </summary>
		private int index_;

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public int Index {
			get { return index_; }
			set {
				index_ = value;
			}
		}

		public const int DescriptionFieldNumber = 7;
		private string description_ = "";

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public string Description {
			get { return description_; }
			set {
				// Same null check as Name; the empty string, not null, marks an unset Description.
				description_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
			}
		}

		public const int RegisterSizeFieldNumber = 8;
		private int registerSize_;

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public int RegisterSize {
			get { return registerSize_; }
			set {
				registerSize_ = value;
			}
		}

		public const int FieldsListFieldNumber = 9;
		/// <summary>
		/// Codec for the repeated FieldsList; tag 74 is field 9 with wire type 2 (9*8+2), and it
		/// must equal the case 74 label in MergeFrom(CodedInputStream) so parsed entries land in
		/// this list.
		/// </summary>
		private static readonly pb::FieldCodec<global::Com.Dordevik.Sig.Point.Models.Field_pb.Field_pb> _repeated_fieldsList_codec
			= pb::FieldCodec.ForMessage(74, global::Com.Dordevik.Sig.Point.Models.Field_pb.Field_pb.Parser);
		/// <summary>
		/// Readonly and exposed only through a getter, so callers change the list's contents but
		/// can never swap it for null; Clone, Equals, MergeFrom and WriteTo use it without a null
		/// check.
		/// </summary>
		private readonly pbc::RepeatedField<global::Com.Dordevik.Sig.Point.Models.Field_pb.Field_pb> fieldsList_ = new pbc::RepeatedField<global::Com.Dordevik.Sig.Point.Models.Field_pb.Field_pb>();

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public pbc::RepeatedField<global::Com.Dordevik.Sig.Point.Models.Field_pb.Field_pb> FieldsList {
			get { return fieldsList_; }
		}

		public const int BlockNameFieldNumber = 10;
		private string blockName_ = "";

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public string BlockName {
			get { return blockName_; }
			set {
				blockName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
			}
		}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public override bool Equals(object other) {
			return Equals(other as Register_pb);
		}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public bool Equals(Register_pb other) {
			if (ReferenceEquals(other, null)) {
				return false;
			}
			if (ReferenceEquals(other, this)) {
				return true;
			}
			if (Name != other.Name) return false;
			if (!object.Equals(Access, other.Access)) return false;
			if (DefaultValue != other.DefaultValue) return false;
			if (Value != other.Value) return false;
			if (Offset != other.Offset) return false;
			if (Index != other.Index) return false;
			if (Description != other.Description) return false;
			if (RegisterSize != other.RegisterSize) return false;
			if(!fieldsList_.Equals(other.fieldsList_)) return false;
			if (BlockName != other.BlockName) return false;
			return object.Equals(_unknownFields, other._unknownFields);
		}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public override int GetHashCode() {
			// Starts at 1 and XORs in each field's hash only when it differs from its default, so
			// fields left at zero or empty change nothing; the list hash is always mixed in
			// because fieldsList_ is never null.
			int hash = 1;
			if (Name.Length != 0) hash ^= Name.GetHashCode();
			if (access_ != null) hash ^= Access.GetHashCode();
			if (DefaultValue != 0UL) hash ^= DefaultValue.GetHashCode();
			if (Value != 0UL) hash ^= Value.GetHashCode();
			if (Offset != 0UL) hash ^= Offset.GetHashCode();
			if (Index != 0) hash ^= Index.GetHashCode();
			if (Description.Length != 0) hash ^= Description.GetHashCode();
			if (RegisterSize != 0) hash ^= RegisterSize.GetHashCode();
			hash ^= fieldsList_.GetHashCode();
			if (BlockName.Length != 0) hash ^= BlockName.GetHashCode();
			if (_unknownFields != null) {
				hash ^= _unknownFields.GetHashCode();
			}
			return hash;
		}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public override string ToString() {
			// Renders the message as diagnostic JSON through JsonFormatter, which finds field
			// names through the Descriptor above.
			return pb::JsonFormatter.ToDiagnosticString(this);
		}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public void WriteTo(pb::CodedOutputStream output) {
			if (Name.Length != 0) {
				output.WriteRawTag(10);
				output.WriteString(Name);
			}
			if (access_ != null) {
				output.WriteRawTag(18);
				output.WriteMessage(Access);
			}
			if (DefaultValue != 0UL) {
				output.WriteRawTag(24);
				output.WriteUInt64(DefaultValue);
			}
			if (Value != 0UL) {
				output.WriteRawTag(32);
				output.WriteUInt64(Value);
			}
			if (Offset != 0UL) {
				output.WriteRawTag(40);
				output.WriteUInt64(Offset);
			}
			if (Index != 0) {
				output.WriteRawTag(48);
				output.WriteInt32(Index);
			}
			if (Description.Length != 0) {
				output.WriteRawTag(58);
				output.WriteString(Description);
			}
			if (RegisterSize != 0) {
				output.WriteRawTag(64);
				output.WriteInt32(RegisterSize);
			}
			// Writes one tag-74 record per list entry and nothing for an empty list, placed
			// between field 8 and field 10 to keep field-number order.
			fieldsList_.WriteTo(output, _repeated_fieldsList_codec);
			if (BlockName.Length != 0) {
				output.WriteRawTag(82);
				output.WriteString(BlockName);
			}
			// Unknown fields go out last, after all known fields.
			if (_unknownFields != null) {
				_unknownFields.WriteTo(output);
			}
		}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public int CalculateSize() {
			int size = 0;
			if (Name.Length != 0) {
				size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
			}
			if (access_ != null) {
				// ComputeMessageSize counts the nested message's length prefix as well as its
				// body, which matches what WriteMessage emits in WriteTo.
				size += 1 + pb::CodedOutputStream.ComputeMessageSize(Access);
			}
			if (DefaultValue != 0UL) {
				size += 1 + pb::CodedOutputStream.ComputeUInt64Size(DefaultValue);
			}
			if (Value != 0UL) {
				size += 1 + pb::CodedOutputStream.ComputeUInt64Size(Value);
			}
			if (Offset != 0UL) {
				size += 1 + pb::CodedOutputStream.ComputeUInt64Size(Offset);
			}
			if (Index != 0) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(Index);
			}
			if (Description.Length != 0) {
				size += 1 + pb::CodedOutputStream.ComputeStringSize(Description);
			}
			if (RegisterSize != 0) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(RegisterSize);
			}
			size += fieldsList_.CalculateSize(_repeated_fieldsList_codec);
			if (BlockName.Length != 0) {
				size += 1 + pb::CodedOutputStream.ComputeStringSize(BlockName);
			}
			if (_unknownFields != null) {
				size += _unknownFields.CalculateSize();
			}
			return size;
		}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public void MergeFrom(Register_pb other) {
			if (other == null) {
				return;
			}
			// A default value in other can't clear one already set here; merging Name "" onto "R0"
			// leaves "R0".
			if (other.Name.Length != 0) {
				Name = other.Name;
			}
			if (other.access_ != null) {
				// Creates an empty Access first so the nested merge has a target; an existing
				// Access is merged into, not replaced.
				if (access_ == null) {
					Access = new global::Com.Dordevik.Sig.Point.Models.Access_pb.Access_pb();
				}
				Access.MergeFrom(other.Access);
			}
			if (other.DefaultValue != 0UL) {
				DefaultValue = other.DefaultValue;
			}
			if (other.Value != 0UL) {
				Value = other.Value;
			}
			if (other.Offset != 0UL) {
				Offset = other.Offset;
			}
			if (other.Index != 0) {
                Index = other.Index;
			}
			if (other.Description.Length != 0) {
				Description = other.Description;
			}
			if (other.RegisterSize != 0) {
				RegisterSize = other.RegisterSize;
			}
			// Appends rather than replaces: two entries here plus three in other gives five.
			fieldsList_.Add(other.fieldsList_);
			if (other.BlockName.Length != 0) {
				BlockName = other.BlockName;
			}
			_unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
		}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public void MergeFrom(pb::CodedInputStream input) {
			uint tag;
			while ((tag = input.ReadTag()) != 0) {
			switch(tag) {
					default:
						// Unrecognised tags are read and stored rather than skipped, so WriteTo
						// can reproduce them.
						_unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
						break;
					case 10: {
						// A repeated occurrence of a scalar tag overwrites the earlier value, so
						// the last one in the stream wins.
						Name = input.ReadString();
						break;
					}
					case 18: {
						// Reuses an existing Access, so several tag-18 records, or a parse into a
						// message that already has Access, merge into one sub-message.
						if (access_ == null) {
							Access = new global::Com.Dordevik.Sig.Point.Models.Access_pb.Access_pb();
						}
						input.ReadMessage(Access);
						break;
					}
					case 24: {
						DefaultValue = input.ReadUInt64();
						break;
					}
					case 32: {
						Value = input.ReadUInt64();
						break;
					}
					case 40: {
						Offset = input.ReadUInt64();
						break;
					}
					case 48: {
						Index = input.ReadInt32();
						break;
					}
					case 58: {
						Description = input.ReadString();
						break;
					}
					case 64: {
						RegisterSize = input.ReadInt32();
						break;
					}
					case 74: {
						// Each tag-74 record appends one Field_pb; entries from separate records
						// accumulate in stream order after any already in the list.
						fieldsList_.AddEntriesFrom(input, _repeated_fieldsList_codec);
						break;
					}
					case 82: {
						BlockName = input.ReadString();
						break;
					}
				}
			}
		}
	}

	/// <summary>
	///Message describes a spin register.
	/// </summary>
	public sealed class Board_pb : pb::IMessage<Board_pb> {
		/// <summary>
		/// Same parsing entry point as Register_pb's, producing empty Board_pb instances for
		/// MergeFrom(CodedInputStream) to fill.
		/// </summary>
		private static readonly pb::MessageParser<Board_pb> _parser = new pb::MessageParser<Board_pb>(() => new Board_pb());
    	private pb::UnknownFieldSet _unknownFields;

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public static pb::MessageParser<Board_pb> Parser { get { return _parser; } }

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public static pbr::MessageDescriptor Descriptor {
			// Entry 3 of the reflection message list, one past Register_pb's entry 2; the index
			// must line up with the descriptor's order.
			get { return HWConfigStructsReflection.Descriptor.MessageTypes[3]; }
		}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		pbr::MessageDescriptor pb::IMessage.Descriptor {
			get { return Descriptor; }
		}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public Board_pb() {
		}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public Board_pb(Board_pb other) : this() {
			name_ = other.name_;
			access_ = other.access_ != null ? other.access_.Clone() : null;
			defaultValue_ = other.defaultValue_;
			value_ = other.value_;
			offset_ = other.offset_;
			description_ = other.description_;
			registerSize_ = other.registerSize_;
			bitsList_ = other.bitsList_.Clone();
			constants_ = other.constants_.Clone();
			_unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
		}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public Board_pb Clone() {
			return new Board_pb(this);
		}

		public const int NameFieldNumber = 1;
		private string name_ = "";

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public string Name {
			get { return name_; }
			set {
				name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
			}
		}

		public const int AccessFieldNumber = 2;
		private global::Com.Dordevik.Sig.Point.Models.Access_pb.Access_pb access_;
	
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public global::Com.Dordevik.Sig.Point.Models.Access_pb.Access_pb Access {
			get { return access_; }
			set {
				access_ = value;
			}
		}

		public const int DefaultValueFieldNumber = 3;
		private ulong defaultValue_;

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public ulong DefaultValue {
			get { return defaultValue_; }
			set {
				defaultValue_ = value;
			}
		}

		public const int ValueFieldNumber = 4;
		private ulong value_;

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public ulong Value {
			get { return value_; }
			set {
				value_ = value;
			}
		}

		public const int OffsetFieldNumber = 5;
		private ulong offset_;

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public ulong Offset {
			get { return offset_; }
			set {
				offset_ = value;
			}
		}

		/// <summary>
		/// Field numbers here differ from Register_pb's from 6 on: Description is 6 (tag 50) and
		/// RegisterSize 7 (tag 56) instead of 7 and 8, so bytes written by one class are not read
		/// the same way by the other.
		/// </summary>
		public const int DescriptionFieldNumber = 6;
		private string description_ = "";

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public string Description {
			get { return description_; }
			set {
				description_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
			}
		}

		public const int RegisterSizeFieldNumber = 7;
		private int registerSize_;

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public int RegisterSize {
			get { return registerSize_; }
			set {
				registerSize_ = value;
			}
		}

		public const int BitsListFieldNumber = 8;
		/// <summary>
		/// Tag 66 is field 8 with wire type 2 (8*8+2), matching case 66 in
		/// MergeFrom(CodedInputStream).
		/// </summary>
		private static readonly pb::FieldCodec<global::Com.Dordevik.Sig.Point.Models.Bit_pb.Bit_pb> _repeated_bitsList_codec
			= pb::FieldCodec.ForMessage(66, global::Com.Dordevik.Sig.Point.Models.Bit_pb.Bit_pb.Parser);
		private readonly pbc::RepeatedField<global::Com.Dordevik.Sig.Point.Models.Bit_pb.Bit_pb> bitsList_ = new pbc::RepeatedField<global::Com.Dordevik.Sig.Point.Models.Bit_pb.Bit_pb>();

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public pbc::RepeatedField<global::Com.Dordevik.Sig.Point.Models.Bit_pb.Bit_pb> BitsList {
			get { return bitsList_; }
		}

		public const int ConstantsFieldNumber = 9;
		/// <summary>
		/// Tag 74 is field 9 (9*8+2); in Board_pb it carries Constant_pb entries, while in
		/// Register_pb the same tag carries Field_pb entries.
		/// </summary>
		private static readonly pb::FieldCodec<global::Com.Dordevik.Sig.Point.Models.Constant_pb.Constant_pb> _repeated_constants_codec
			= pb::FieldCodec.ForMessage(74, global::Com.Dordevik.Sig.Point.Models.Constant_pb.Constant_pb.Parser);
		private readonly pbc::RepeatedField<global::Com.Dordevik.Sig.Point.Models.Constant_pb.Constant_pb> constants_ = new pbc::RepeatedField<global::Com.Dordevik.Sig.Point.Models.Constant_pb.Constant_pb>();

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public pbc::RepeatedField<global::Com.Dordevik.Sig.Point.Models.Constant_pb.Constant_pb> Constants {
			get { return constants_; }
		}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public override bool Equals(object other) {
			return Equals(other as Board_pb);
		}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public bool Equals(Board_pb other) {
			if (ReferenceEquals(other, null)) {
				return false;
			}
			if (ReferenceEquals(other, this)) {
				return true;
			}
			if (Name != other.Name) return false;
			if (!object.Equals(Access, other.Access)) return false;
			if (DefaultValue != other.DefaultValue) return false;
			if (Value != other.Value) return false;
			if (Offset != other.Offset) return false;
			if (Description != other.Description) return false;
			if (RegisterSize != other.RegisterSize) return false;
			if(!bitsList_.Equals(other.bitsList_)) return false;
			if(!constants_.Equals(other.constants_)) return false;
			return object.Equals(_unknownFields, other._unknownFields);
		}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public override int GetHashCode() {
			// Starts at 1 and XORs in only non-default scalars, while both list hashes are always
			// mixed in since neither list can be null.
			int hash = 1;
			if (Name.Length != 0) hash ^= Name.GetHashCode();
			if (access_ != null) hash ^= Access.GetHashCode();
			if (DefaultValue != 0UL) hash ^= DefaultValue.GetHashCode();
			if (Value != 0UL) hash ^= Value.GetHashCode();
			if (Offset != 0UL) hash ^= Offset.GetHashCode();
			if (Description.Length != 0) hash ^= Description.GetHashCode();
			if (RegisterSize != 0) hash ^= RegisterSize.GetHashCode();
			hash ^= bitsList_.GetHashCode();
			hash ^= constants_.GetHashCode();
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
			if (Name.Length != 0) {
				output.WriteRawTag(10);
				output.WriteString(Name);
			}
			if (access_ != null) {
				output.WriteRawTag(18);
				output.WriteMessage(Access);
			}
			if (DefaultValue != 0UL) {
				output.WriteRawTag(24);
				output.WriteUInt64(DefaultValue);
			}
			if (Value != 0UL) {
				output.WriteRawTag(32);
				output.WriteUInt64(Value);
			}
			if (Offset != 0UL) {
				output.WriteRawTag(40);
				output.WriteUInt64(Offset);
			}
			if (Description.Length != 0) {
				output.WriteRawTag(50);
				output.WriteString(Description);
			}
			if (RegisterSize != 0) {
				output.WriteRawTag(56);
				output.WriteInt32(RegisterSize);
			}
			bitsList_.WriteTo(output, _repeated_bitsList_codec);
			constants_.WriteTo(output, _repeated_constants_codec);
			if (_unknownFields != null) {
				_unknownFields.WriteTo(output);
			}
		}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public int CalculateSize() {
			int size = 0;
			if (Name.Length != 0) {
				size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
			}
			if (access_ != null) {
				size += 1 + pb::CodedOutputStream.ComputeMessageSize(Access);
			}
			if (DefaultValue != 0UL) {
				size += 1 + pb::CodedOutputStream.ComputeUInt64Size(DefaultValue);
			}
			if (Value != 0UL) {
				size += 1 + pb::CodedOutputStream.ComputeUInt64Size(Value);
			}
			if (Offset != 0UL) {
				size += 1 + pb::CodedOutputStream.ComputeUInt64Size(Offset);
			}
			if (Description.Length != 0) {
				size += 1 + pb::CodedOutputStream.ComputeStringSize(Description);
			}
			if (RegisterSize != 0) {
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(RegisterSize);
			}
			size += bitsList_.CalculateSize(_repeated_bitsList_codec);
			size += constants_.CalculateSize(_repeated_constants_codec);
			if (_unknownFields != null) {
				size += _unknownFields.CalculateSize();
			}
			return size;
		}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		public void MergeFrom(Board_pb other) {
			if (other == null) {
				return;
			}
			if (other.Name.Length != 0) {
				Name = other.Name;
			}
			if (other.access_ != null) {
				if (access_ == null) {
					Access = new global::Com.Dordevik.Sig.Point.Models.Access_pb.Access_pb();
				}
				Access.MergeFrom(other.Access);
			}
			if (other.DefaultValue != 0UL) {
				DefaultValue = other.DefaultValue;
			}
			if (other.Value != 0UL) {
				Value = other.Value;
			}
			if (other.Offset != 0UL) {
				Offset = other.Offset;
			}
			if (other.Description.Length != 0) {
				Description = other.Description;
			}
			if (other.RegisterSize != 0) {
				RegisterSize = other.RegisterSize;
			}
			// Both lists are appended to, so repeated merges keep growing them; a caller who wants
			// replacement must clear them first.
			bitsList_.Add(other.bitsList_);
			constants_.Add(other.constants_);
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
					case 10: {
						Name = input.ReadString();
						break;
					}
					case 18: {
						if (access_ == null) {
							Access = new global::Com.Dordevik.Sig.Point.Models.Access_pb.Access_pb();
						}
						// Creating Access only when missing lets several tag-18 records merge into
						// one sub-message.
						input.ReadMessage(Access);
						break;
					}
					case 24: {
						DefaultValue = input.ReadUInt64();
						break;
					}
					case 32: {
						Value = input.ReadUInt64();
						break;
					}
					case 40: {
						Offset = input.ReadUInt64();
						break;
					}
					case 50: {
						Description = input.ReadString();
						break;
					}
					case 56: {
						RegisterSize = input.ReadInt32();
						break;
					}
					case 66: {
						// Each tag-66 record appends one Bit_pb, and each tag-74 record below
						// appends one Constant_pb, in stream order.
						bitsList_.AddEntriesFrom(input, _repeated_bitsList_codec);
						break;
					}
					case 74: {
						constants_.AddEntriesFrom(input, _repeated_constants_codec);
						break;
					}
				}
			}
		}
	}

	#endregion
}

#endregion Designer generated code
