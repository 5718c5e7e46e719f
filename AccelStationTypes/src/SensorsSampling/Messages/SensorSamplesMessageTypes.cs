/*
 * Defines the codes for sensor-sampling messages, covering connection outcomes, start and stop
 * requests, individual samples, and the outcomes of starting or stopping; the OriginalName
 * attributes give Google.Protobuf the schema spelling of each member.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
#region Messages
namespace SensorsSampling.Messages {
/// <summary>
/// These numbers are the wire values, so reordering members changes what peers decode, and because
/// zero is the proto3 default, an unset type field reads as SensorsConnected.
/// </summary>
public enum SensorSamplesMessageTypes {
  [global::Google.Protobuf.Reflection.OriginalName("SensorsConnected")] SensorsConnected = 0,
  [global::Google.Protobuf.Reflection.OriginalName("SensorsConnectionFailed")] SensorsConnectionFailed = 1,
  [global::Google.Protobuf.Reflection.OriginalName("StartSampleSensors")] StartSampleSensors = 2,
  [global::Google.Protobuf.Reflection.OriginalName("StartSampleSensorsFromConfigFile")] StartSampleSensorsFromConfigFile = 3,
  [global::Google.Protobuf.Reflection.OriginalName("StopSampleSensors")] StopSampleSensors = 4,
  [global::Google.Protobuf.Reflection.OriginalName("SensorSample")] SensorSample = 5,
  [global::Google.Protobuf.Reflection.OriginalName("SensorSamplingStartSuccess")] SensorSamplingStartSuccess = 6,
  [global::Google.Protobuf.Reflection.OriginalName("SensorSamplingStartFailed")] SensorSamplingStartFailed = 7,
  [global::Google.Protobuf.Reflection.OriginalName("SensorSamplingStopped")] SensorSamplingStopped = 8,
}
}

#endregion

#endregion Designer generated code
