/*
 * Accumulates per-parameter value changes from parsed messages into static stores keyed by module
 * id, message id and parameter index, and counts parse errors by module, message and status. Wrap
 * first counts and drops any message-level error other than LowPowerMode. Otherwise it compares
 * per-module sequence numbers with those from this instance's previous call to find modules that
 * restarted, then sends each log either to AddError or to SetData. SetData adds the difference
 * from the last seen raw value to two separate accumulators. TouchAndPenEvents, SnapshotData and
 * Errors read these stores, and the three Reset methods swap in empty ones.
 */
using System.Collections.Generic;
namespace MessagesManagement.Wrappers.BaseClasses
{
	using System;
	using System.Collections.Concurrent;
	using System.Linq;
	using Messaging.Parsing;
	using Interfaces;
	using DataContainers;

	[Serializable]
	public abstract class EventWrapper : IWrapper
    {
		/// <summary>
		/// Gives hours, minutes, seconds and milliseconds, then day, month and four-digit year;
		/// 14:03:07.250 begins as "140307.250_".
		/// </summary>
		protected const string DATE_TIME_FORMAT = "HHmmss.fff_ddMMyyyy";
		/// <summary>
		/// Holds, per instance, the module sequence numbers seen in the previous Wrap call, so
		/// restarts are detected per wrapper while the accumulated data is shared.
		/// </summary>
		private readonly ConcurrentDictionary<byte, ushort> _lastSequenceNumbers = new ConcurrentDictionary<byte, ushort>();
		/// <summary>
		/// Holds the last raw value per module, message and parameter index, which is the baseline
		/// every change is computed from; no Reset method clears it, so after a reset changes
		/// continue from the last seen values.
		/// </summary>
		private static readonly ConcurrentDictionary<byte, ConcurrentDictionary<ushort, ConcurrentDictionary<ushort, uint>>> _previousdata = new ConcurrentDictionary<byte, ConcurrentDictionary<ushort, ConcurrentDictionary<ushort, uint>>>();

		public abstract void WrapMessage(string eventName, TouchAndPenEventDataContainer data);

		public abstract void WrapStartupMessage(string eventName, TouchAndPenStartupEventDataContainer data);
		
		public abstract void WrapErrorMessage(string eventName, TouchAndPenEventErrorDataContainer data);

		public abstract void WrapSnapshotMessage(string eventName, TouchAndPenEventSnapshotDataContainer data);

		public static string ToolVersion { get; set; }
		public static string FirmwareVersion { get; set; }
		public static string MiddlewareVersion { get; set; }
		public static string BootloaderVersion { get; set; }
		public static string GfxDriverName { get; set; }
		public static string GfxDriverVersion { get; set; }
		public static string IptDriverVersion { get; set; }

		protected EventWrapper()
        {
		}

		/// <summary>
		/// Emits one Success container per parameter whose accumulated change is non-zero, with
		/// Value as the sum of changes since ResetData and the arrival time of the latest
		/// contributing message.
		/// </summary>
		public static IEnumerable<TouchAndPenEventDataContainer> TouchAndPenEvents
        {
            get
            {
				// The query runs lazily, so holding this local keeps enumeration on one dictionary
				// even if ResetData replaces the field in the meantime.
				var dataDiff = _dataDiff;
				return dataDiff.Keys.SelectMany(moduleId => dataDiff[moduleId].Keys, (moduleId,messageId) => new { moduleId, messageId }).
					SelectMany(message => dataDiff[message.moduleId][message.messageId].Keys, (message, parameterId) => new { message, parameterId }).
					Where(parameter => dataDiff[parameter.message.moduleId][parameter.message.messageId][parameter.parameterId].Item1 != 0).
					Select(parameter => new TouchAndPenEventDataContainer()
                    {
						MessageArrivalTime = dataDiff[parameter.message.moduleId][parameter.message.messageId][parameter.parameterId].Item2,
						ModuleId = parameter.message.moduleId,
						MessageId = parameter.message.messageId,
						ParameterId = parameter.parameterId,
						Value = dataDiff[parameter.message.moduleId][parameter.message.messageId][parameter.parameterId].Item1,
						Status = (byte)TouchAndPenMessageStatus.Success
					});
			}
        }

		/// <summary>
		/// Unlike TouchAndPenEvents, this keeps zero changes and carries no arrival time.
		/// </summary>
		public static TouchAndPenEventSnapshotDataContainer SnapshotData 
		{
			get 
			{
				return new TouchAndPenEventSnapshotDataContainer
				{
					SnapshotDataDiff = _snapshotDataDiff
				};
			}
		}

		/// <summary>
		/// Message-level errors appear here with null module and message ids.
		/// </summary>
		public static IEnumerable<TouchAndPenEventErrorDataContainer> Errors
		{
			get
			{
				return _errors.Select(error => new TouchAndPenEventErrorDataContainer()
				{
					ModuleId = error.Key.Item1,
					MessageId = error.Key.Item2,
					Error = (byte)error.Key.Item3,  
					Count = error.Value
				});
			}
		}

		/// <summary>
		/// Assigns a new dictionary instead of clearing the old one, so enumerables already
		/// obtained from TouchAndPenEvents keep their data.
		/// </summary>
		public static void ResetData()
		{
			_dataDiff = new ConcurrentDictionary<byte, ConcurrentDictionary<ushort, ConcurrentDictionary<ushort, Tuple<uint, string>>>>();
		}

		public static void ResetSnapshotData()
		{
			_snapshotDataDiff = new ConcurrentDictionary<byte, ConcurrentDictionary<ushort, ConcurrentDictionary<ushort, uint>>>();
		}

		public static void ResetErrors() 
		{
			_errors = new ConcurrentDictionary<Tuple<byte?, ushort?, TouchAndPenMessageStatus>, int>();
		}
		
		public void Wrap(Message msg)
		{
			var arrivalTime = msg.ArrivalTime.ToString(DATE_TIME_FORMAT);
			// LowPowerMode is the only message error that still lets the logs be processed.
			if (msg.IsError
			    && msg.Error != MessageErrors.LowPowerMode)
			{
				AddError(msg);
				return;
			}

			// Runs before any SetData so every log in this message sees the same set of restarted
			// modules.
			var resetModuleIds = CheckSequenceNumber(msg.Logs).ToArray();
			foreach (var log in msg.Logs)
			{
				if (log.IsError)
				{
					AddError(log);
					continue;
				}
				SetData(arrivalTime, resetModuleIds, log);
			}
		}

		/// <summary>
		/// Logs without a sequence number, module id or message id are skipped without being
		/// counted as errors.
		/// </summary>
		private static void SetData(string messageArrivalTime, IEnumerable<byte> resetModuleIds, Log log)
		{
			if(!log.SequenceNumber.HasValue)
			{
				return;
			}
			if(!log.ModuleId.HasValue)
			{
				return;
			}
			if (!log.MessageId.HasValue)
			{
				return;
			}

			var moduleId = log.ModuleId.Value;
			var messageId = log.MessageId.Value;
			var isModuleReseted = resetModuleIds.Contains(moduleId);

			// Creates the missing inner dictionaries so the chained indexers below cannot throw
			// KeyNotFoundException.
			ValidateKeysExsistence(moduleId, messageId);

			for (ushort i = 0; i < log.Parameters.Count; i++)
			{
				var parameter = log.Parameters[i];
				// The first time a parameter index is seen, only its baseline is stored and no
				// change is recorded.
				if (_previousdata[moduleId][messageId].ContainsKey(i))
				{
					// Example: raw values 100, 130, 145 record nothing, then 30, then 15, so the
					// totals reach 45; if the third message came from a restarted module, the
					// change would be 0 but the baseline would still become 145.
					var parameterChange = isModuleReseted ? 0 : parameter - _previousdata[moduleId][messageId][i];
					if (_dataDiff[moduleId][messageId].ContainsKey(i))
					{
						// The tuple is immutable, so it is replaced with the new sum and this
						// message's arrival time.
						_dataDiff[moduleId][messageId][i] = Tuple.Create(_dataDiff[moduleId][messageId][i].Item1 + parameterChange, messageArrivalTime);
					}
					else
					{
						_dataDiff[moduleId][messageId][i] = Tuple.Create(parameterChange, messageArrivalTime);
					}

					// The snapshot total is kept apart so ResetSnapshotData and ResetData can
					// start new periods independently.
					if (_snapshotDataDiff[moduleId][messageId].ContainsKey(i))
					{
						_snapshotDataDiff[moduleId][messageId][i] += parameterChange;
					}
					else
					{
						_snapshotDataDiff[moduleId][messageId][i] = parameterChange;
					}
				}

				// The baseline is updated on first sight and after a restart as well, so counting
				// resumes from the new raw value.
				_previousdata[moduleId][messageId][i] = parameter;
			}
		}

		private static void ValidateKeysExsistence(byte moduleId, ushort messageId)
		{
			if(!_dataDiff.ContainsKey(moduleId))
			{
				_dataDiff[moduleId] = new ConcurrentDictionary<ushort, ConcurrentDictionary<ushort, Tuple<uint, string>>>();
			}
			if (!_dataDiff[moduleId].ContainsKey(messageId))
			{
				_dataDiff[moduleId][messageId] = new ConcurrentDictionary<ushort, Tuple<uint, string>>();
			}

			if (!_snapshotDataDiff.ContainsKey(moduleId))
			{
				_snapshotDataDiff[moduleId] = new ConcurrentDictionary<ushort, ConcurrentDictionary<ushort, uint>>();
			}
			if (!_snapshotDataDiff[moduleId].ContainsKey(messageId))
			{
				_snapshotDataDiff[moduleId][messageId] = new ConcurrentDictionary<ushort, uint>();
			}

			if (!_previousdata.ContainsKey(moduleId))
			{
				_previousdata[moduleId] = new ConcurrentDictionary<ushort, ConcurrentDictionary<ushort, uint>>();
			}
			if (!_previousdata[moduleId].ContainsKey(messageId))
			{
				_previousdata[moduleId][messageId] = new ConcurrentDictionary<ushort, uint>();
			}
		}

		/// <summary>
		/// Each value pairs the summed change with the arrival time of the last message that
		/// changed it.
		/// </summary>
		private static ConcurrentDictionary<byte, ConcurrentDictionary<ushort, ConcurrentDictionary<ushort, Tuple<uint, string>>>> _dataDiff 
			= new ConcurrentDictionary<byte, ConcurrentDictionary<ushort, ConcurrentDictionary<ushort, Tuple<uint, string>>>>();

		private static ConcurrentDictionary<byte, ConcurrentDictionary<ushort, ConcurrentDictionary<ushort, uint>>> _snapshotDataDiff
			= new ConcurrentDictionary<byte, ConcurrentDictionary<ushort, ConcurrentDictionary<ushort, uint>>>();

		/// <summary>
		/// Each key is module id, message id and status, and each value is how many times it
		/// occurred.
		/// </summary>
		private static ConcurrentDictionary<Tuple<byte?, ushort?, TouchAndPenMessageStatus>, int> _errors
			= new ConcurrentDictionary<Tuple<byte?,ushort?, TouchAndPenMessageStatus>, int>();

		/// <summary>
		/// Only valid logs are considered, and a module counts as restarted when its sequence
		/// number is less than or equal to the one stored from the previous call; a module seen for
		/// the first time never counts.
		/// </summary>
		private IEnumerable<byte> CheckSequenceNumber(IEnumerable<Log> allLogs)
        {
			List<byte> moduleThatWereReset = new List<byte>();
			var logs = allLogs.Where(log => !log.IsError && log.ModuleId.HasValue && log.MessageId.HasValue && log.SequenceNumber.HasValue).ToList();
			if(logs.Any())
			{
				var maxModuleSeqNum = new Dictionary<byte, ushort>();
				foreach (var log in logs)
                {
					// Keeps the first log's sequence number for each module and ignores later ones
					// in the same message.
					if (maxModuleSeqNum.ContainsKey(log.ModuleId.Value))
					{
						continue;
					}
					maxModuleSeqNum[log.ModuleId.Value] = log.SequenceNumber.Value;
				}

				foreach (var moduleIdAndSequenceNumberPair in maxModuleSeqNum)
				{
					// Example: if 57 was stored for a module, 12 or 57 mark it restarted and 58
					// does not; the stored value is replaced either way.
					if(_lastSequenceNumbers.ContainsKey(moduleIdAndSequenceNumberPair.Key) &&
						_lastSequenceNumbers[moduleIdAndSequenceNumberPair.Key] >= moduleIdAndSequenceNumberPair.Value)
					{
						moduleThatWereReset.Add(moduleIdAndSequenceNumberPair.Key);
					}

					_lastSequenceNumbers[moduleIdAndSequenceNumberPair.Key] = moduleIdAndSequenceNumberPair.Value;
				}
			}
			return moduleThatWereReset;
		}

		private static void AddError(Message msg)
		{
			// Null ids keep message-level errors separate from every per-log key.
			var key = Tuple.Create((byte?)null, (ushort?)null, ToTouchAndPenMessageStatus(msg.Error));
			if (_errors.ContainsKey(key))
			{
				++_errors[key];
				return;
			}

			// The first occurrence of a key starts its count at 1.
			_errors[key] = 1;
		}

		private static void AddError(Log log)
		{
			// The log's ids can be null here, since erroneous logs are not filtered by id.
			var key = Tuple.Create(log.ModuleId, log.MessageId, ToTouchAndPenMessageStatus(log.Error));
			if (_errors.ContainsKey(key))
			{
				++_errors[key];
				return;
			}

			_errors[key] = 1;
		}

		private static TouchAndPenMessageStatus ToTouchAndPenMessageStatus(LogErrors error)
		{
			switch (error)
			{
				case LogErrors.LogLengthIsLessThanMinimum: return TouchAndPenMessageStatus.LogLengthIsLessThanMinimum;
				case LogErrors.UnknownModuleId: return TouchAndPenMessageStatus.UnknownModuleId;
				case LogErrors.UnknownMessageId: return TouchAndPenMessageStatus.UnknownMessageId;
				case LogErrors.UnequalExpectedAndActualNumOfParams: return TouchAndPenMessageStatus.UnequalExpectedAndActualNumOfParams;
				case LogErrors.LogParsingError: return TouchAndPenMessageStatus.LogParsingError;
				// Any error without a matching status is counted as Unknown.
				default: return TouchAndPenMessageStatus.Unknown;
			}
		}

		private static TouchAndPenMessageStatus ToTouchAndPenMessageStatus(MessageErrors error)
		{
			switch (error)
			{
				case MessageErrors.EmptyMeassage: return TouchAndPenMessageStatus.EmptyMeassage;
				case MessageErrors.MessageLengthIsLessThanMinimum: return TouchAndPenMessageStatus.MessageLengthIsLessThanMinimum;
				case MessageErrors.NullMessage: return TouchAndPenMessageStatus.NullMessage;
				// LowPowerMode never reaches this mapping from Wrap, because Wrap filters it out
				// first.
				default: return TouchAndPenMessageStatus.Unknown;
			}
		}
	}
}
