/*
 * Turns raw byte messages into Message objects holding a list of Log entries, and can resolve
 * module names, severities and text from XML mapping files. Either Init overload must run before
 * ParseMessage, because it sets the flag that ParseMessage checks before it touches the mapping
 * dictionaries. Init(paths) loads each file in order and merges it into the shared dictionaries
 * through SetModulesAndMessagesDictionaries. ParseMessage reads a fixed header and then each log,
 * and calls SetLogText for every complete log when mapping is on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.InteropServices;
using System.Xml.Linq;

namespace Messaging.Parsing
{
	public class MessageParser
	{
		private const string MODULES = "modules";
		private const string MODULE = "module";
		private const string ID = "id";
		private const string MESSAGES = "messages";
		private const string MESSAGE = "message";
		private const string SEVERITY = "severity";
		private const string NPARAMS = "nparams";
		private const string NAME = "name";
		private const string TEXT = "text";

		#region Properties

		/// <summary>
		/// Module id to friendly name, merged across all loaded mapping files.
		/// </summary>
		private Dictionary<int, string> _moduleNames;
		/// <summary>
		/// Module id to message id to expected severity, parameter count and text template.
		/// </summary>
		private Dictionary<int, Dictionary<int, MessageInfo>> _messagesInfo;
		/// <summary>
		/// Set by whichever Init overload ran last; ParseMessage resolves names and text only when
		/// it is true.
		/// </summary>
		private bool _useMappingFiles;

		/// <summary>
		/// Module id to the message ids known for it, rebuilt after each mapping file loads.
		/// </summary>
		public Dictionary<int, List<int>> MessagesIds { get; private set; }

		#endregion

		/// <summary>
		/// Starts from empty dictionaries, so calling it again discards earlier mappings, and it
		/// stops at the first file that fails.
		/// </summary>
		public bool Init(IEnumerable<string> mappingFilesPaths)
		{
			_moduleNames = new Dictionary<int, string>();
			MessagesIds = new Dictionary<int, List<int>>();
			_messagesInfo = new Dictionary<int, Dictionary<int, MessageInfo>>();
			_useMappingFiles = true;

			foreach (var path in mappingFilesPaths)
			{
				try
				{
					var xdoc = XDocument.Load(path);

					if (!SetModulesAndMessagesDictionaries(xdoc))
					{
						return false;
					}
				}
				catch
				{
					// Reached on unreadable files, malformed XML, missing attributes or text
					// elements, non-numeric ids, and duplicate ids within one file, because
					// ToDictionary throws on those.
					_moduleNames = null;
					_messagesInfo = null;

					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// Leaves the dictionaries unallocated, which works because ParseMessage reads them only
		/// while _useMappingFiles is true.
		/// </summary>
		public bool Init()
		{
			_useMappingFiles = false;

			return true;
		}

		/// <summary>
		/// Failures come back as IsError and Error on the returned Message instead of as
		/// exceptions.
		/// </summary>
		public Message ParseMessage(byte[] unparsedMessage)
		{
			var message = new Message();

			try
			{
				if (unparsedMessage == null)
				{
					message.IsError = true;
					message.Error = MessageErrors.NullMessage;

					return message;
				}

				if (unparsedMessage.Length == 0)
				{
					message.IsError = true;
					message.Error = MessageErrors.EmptyMeassage;

					return message;
				}

				// The header reads 2+2+1 bytes and then skips 3 bytes of padding, so at least one
				// byte must follow that 8-byte span.
				if (unparsedMessage.Length < 9)
				{
					message.IsError = true;
					message.Error = MessageErrors.MessageLengthIsLessThanMinimum;

					return message;
				}

				var offset = 0;

				// BitConverter reads in the machine's byte order, and the offset advances by the
				// size of the value as it is stored.
				message.CycleNumber = BitConverter.ToUInt16(unparsedMessage, offset);
				IncrementOffset(message.CycleNumber, ref offset);

				message.NumOfLogs = BitConverter.ToUInt16(unparsedMessage, offset);
				IncrementOffset(message.NumOfLogs, ref offset);

				// A type byte of 8 becomes Telemetry, while 5 is not listed and becomes Unknown.
				if (Enum.IsDefined(typeof(MessageTypes), unparsedMessage[offset]))
				{
					message.MessageType = (MessageTypes)unparsedMessage[offset];
				}
				else
				{
					message.MessageType = MessageTypes.Unknown;
				}

				// The enum's underlying type is byte, so this adds 1 before the 3 padding bytes.
				offset += Marshal.SizeOf(Enum.GetUnderlyingType(typeof(MessageTypes)));
				offset += 3; //Padding

				var logs = new List<Log>();

				for (var i = 0; i < message.NumOfLogs; i++)
				{
					var log = new Log();

					// A short log is added as an error log, the message is flagged and the loop stops;
					// logs parsed before it are kept.
					if (unparsedMessage.Length < offset + 8)
					{
						log.IsError = true;
						log.Error = LogErrors.LogLengthIsLessThanMinimum;
						// The text shows the remaining bytes as dash-separated hex such as
						// "0A-FF", or only the last byte when the offset is at or past the end.
						log.Text = offset < unparsedMessage.Length ? "Log data: " + BitConverter.ToString(unparsedMessage, offset) :
							"Log data: " + BitConverter.ToString(unparsedMessage, unparsedMessage.Length - 1);
						logs.Add(log);
						message.IsError = true;
						message.Error = MessageErrors.LogsError;

						break;
					}

					// Each log is a parameter count, a module id, a message id, a sequence number
					// and a time, followed by 4-byte parameters.
					log.NumOfParams = unparsedMessage[offset];
					IncrementOffset(log.NumOfParams, ref offset);

					log.ModuleId = unparsedMessage[offset];
					if (_useMappingFiles)
					{
						// A module id that is missing from the mappings gets the name "Unknown".
						log.ModuleIdFriendlyName = !_moduleNames.ContainsKey(log.ModuleId.Value) ? "Unknown" : _moduleNames[log.ModuleId.Value];
					}
					IncrementOffset(log.ModuleId, ref offset);

					log.MessageId = BitConverter.ToUInt16(unparsedMessage, offset);
					IncrementOffset(log.MessageId, ref offset);

					log.SequenceNumber = BitConverter.ToUInt16(unparsedMessage, offset);
					IncrementOffset(log.SequenceNumber, ref offset);

					log.Time = BitConverter.ToUInt16(unparsedMessage, offset);
					IncrementOffset(log.Time, ref offset);

					// With 3 parameters, 12 bytes must remain after the log header, or the log is
					// recorded as truncated.
					if (unparsedMessage.Length < offset + (log.NumOfParams * 4))
					{
						log.IsError = true;
						log.Error = LogErrors.LogLengthIsLessThanMinimum;
						log.Text = offset < unparsedMessage.Length ? "Log data: " + BitConverter.ToString(unparsedMessage, offset) :
							"Log data: " + BitConverter.ToString(unparsedMessage, unparsedMessage.Length - 1);
						logs.Add(log);
						message.IsError = true;
						message.Error = MessageErrors.LogsError;

						break;
					}

					var parameters = new List<uint>();

					for (var j = 0; j < log.NumOfParams; j++)
					{
						parameters.Add(BitConverter.ToUInt32(unparsedMessage, offset));
						IncrementOffset(parameters.Last(), ref offset);
					}

					log.Parameters = parameters;

					// SetLogText reads Parameters, so it has to run after they are assigned.
					if (_useMappingFiles)
					{
						SetLogText(log);
					}

					logs.Add(log);
				}

				message.Logs = logs;
			}
			catch(Exception exception)
			{
				// Any exception drops the logs parsed so far and leaves a single ParsingError log
				// that holds the exception message and stack trace.
				message.IsError = true;
				message.Error = MessageErrors.LogsError;
				message.Logs = new Log[] { new Log
				{
					IsError = true,
					Error = LogErrors.ParsingError,
					Text = "Exception\nMessage\n" + exception.Message + "\nStackTrace\n" + exception.StackTrace
				}
				};
			}

			return message;
		}

		/// <summary>
		/// Expects module elements with id and name under modules, and module elements under
		/// messages holding message elements with id, severity, nparams and a text child. Elements
		/// are matched at any depth.
		/// </summary>
		private bool SetModulesAndMessagesDictionaries(XDocument xdoc)
		{
			#region Parse Modules

			var modulesNamesDict = xdoc.Descendants().
				Where(descendant => descendant.Name == MODULES).
				SelectMany(descendant => descendant.Descendants(), (descendant, module) => new { descendant, module }).
				Where(@t => @t.module.Name == MODULE).
				Select(module => new
				{
					key = int.Parse(module.module.Attribute(ID).Value),
					value = module.module.Attribute(NAME).Value
				}
				).ToDictionary(module => module.key, module => module.value);

			// A module id that an earlier file already defined makes Init fail.
			foreach (var module in modulesNamesDict)
			{
				if (_moduleNames.ContainsKey(module.Key))
				{
					return false;
				}
				else
				{
					_moduleNames[module.Key] = module.Value;
				}
			}

			#endregion

			#region Parse Messages


			var moduleElements = xdoc.Descendants().
				Where(messages => messages.Name == MESSAGES).
				SelectMany(messages => messages.Descendants(), (messages, module) => new { messages, module }).
				Where(@t => @t.module.Name == MODULE).
				Select(@t => @t.module).ToArray();


			var messagesInfoDict = new Dictionary<int, Dictionary<int, MessageInfo>>();

			// Only modules declared in this file's modules section receive messages, so message
			// blocks for any other module id are ignored.
			foreach (var key in modulesNamesDict.Keys)
			{
				messagesInfoDict[key] = moduleElements.
					Where(module => int.Parse(module.Attribute(ID).Value) == key).
					SelectMany(module => module.Descendants(), (module, message) => new { module, message }).
					Where(@t => @t.message.Name == MESSAGE).
					Select(@t => new
					{
						messageId = int.Parse(@t.message.Attribute(ID).Value),
						severity = int.Parse(@t.message.Attribute(SEVERITY).Value),
						numOfParams = int.Parse(@t.message.Attribute(NPARAMS).Value),
						text = @t.message.Descendants().First(text => text.Name == TEXT).Value
					}).ToDictionary(mi => mi.messageId, mi => new MessageInfo
					{
						NumOfParams = mi.numOfParams,
						Severity = mi.severity,
						Text = mi.text
					});
			}

			// A new module id takes its whole inner dictionary, while a known one gains messages
			// one by one and fails on a repeated message id.
			foreach (var moduleDictIter in messagesInfoDict)
			{
				var moduleId = moduleDictIter.Key;

				if (_messagesInfo.ContainsKey(moduleId))
				{
					var moduleInnerDictionary = _messagesInfo[moduleId];
					var messageDict = messagesInfoDict[moduleId];

					foreach (var messageId in messageDict.Keys)
					{
						if (moduleInnerDictionary.ContainsKey(messageId))
						{
							return false;
						}
						else
						{
							_messagesInfo[moduleId][messageId] = messageDict[messageId];
						}
					}
				}
				else
				{
					_messagesInfo[moduleDictIter.Key] = moduleDictIter.Value;
				}
			}

			// Covers every module loaded so far, not only those in this file.
			foreach (var key in _moduleNames.Keys)
			{
				MessagesIds[key] = new List<int>();

				foreach (var messageKeyValue in _messagesInfo[key])
				{
					MessagesIds[key].Add(messageKeyValue.Key);
				}
			}

			#endregion

			return true;
		}

		/// <summary>
		/// Checks the module, then the message, then the parameter count, and on the first failure
		/// sets an error with explanatory text and returns. Severity is assigned before the count
		/// check, so a mismatched log still carries it.
		/// </summary>
		private void SetLogText(Log log)
		{
			if (log.ModuleId != null && !_messagesInfo.ContainsKey(log.ModuleId.Value))
			{
				log.IsError = true;
				log.Error = LogErrors.UnknownModuleId;
				log.Text = string.Format("{0}={1}", "ModuleId", log.ModuleId);

				return;
			}

			if (log.ModuleId != null && log.MessageId != null && !_messagesInfo[log.ModuleId.Value].ContainsKey(log.MessageId.Value))
			{
				log.IsError = true;
				log.Error = LogErrors.UnknownMessageId;
				log.Text = string.Format("{0}={1}", "MessageId", log.MessageId);

				return;
			}

			var messageInfo = _messagesInfo[log.ModuleId.Value][log.MessageId.Value];

			log.Severity = messageInfo.Severity;

			if (messageInfo.NumOfParams != log.NumOfParams)
			{
				log.IsError = true;
				log.Error = LogErrors.UnequalExpectedAndActualNumOfParams;
				log.Text = string.Format("{0}={1}, {2}={3}, Expected={4}, Actual={5}",
					"ModuleId", log.ModuleId, "MessageId", log.MessageId, messageInfo.NumOfParams, log.NumOfParams);

				return;
			}

			if (log.NumOfParams == 0)
			{
				log.Text = messageInfo.Text;

				return;
			}

			var textChars = messageInfo.Text.ToCharArray();
			var paramsIter = 0;
			// "Temp %d at %x" splits into "Temp ", " at " and "", so with parameters 25 and 10 the
			// result is "Temp 25 at 0A".
			var arrTxt = messageInfo.Text.Split(new string[] { "%d", "%x" }, StringSplitOptions.None);

			for (var i = 0; i < messageInfo.Text.Length - 1 || paramsIter < messageInfo.NumOfParams; i++)
			{
				// Each '%' followed by 'd' or 'x' consumes the next parameter. Any other '%' is
				// neither split nor replaced, so it stays in the text as written.
				if (textChars[i] == '%')
				{
					if (textChars[i + 1] == 'd')
					{
						log.Text = log.Text + arrTxt[paramsIter] + log.Parameters[paramsIter].ToString();

						paramsIter++;
					}
					else if (textChars[i + 1] == 'x')
					{
						// "X2" gives uppercase hex with at least two digits: 10 becomes "0A" and
						// 300 becomes "12C".
						log.Text = log.Text + arrTxt[paramsIter] + log.Parameters[paramsIter].ToString("X2");

						paramsIter++;
					}
				}
			}

			// Appends the text that follows the last placeholder.
			log.Text = log.Text + arrTxt[arrTxt.Length - 1];
		}

		/// <summary>
		/// Because the argument is dynamic, Marshal.SizeOf sees the runtime type of the value,
		/// giving 1 for byte, 2 for ushort and 4 for uint.
		/// </summary>
		private static void IncrementOffset(dynamic parameter, ref int offset)
		{
			offset += Marshal.SizeOf(parameter);
		}
	}
}
