/*
 * Defines the integer codes that tag robot-API messages on the protobuf wire: sensor-reference
 * streaming commands and move/home commands in AccelStationTypes.Messages, turntable commands in
 * GyroTurnTableRobotApi.Messages, and a global-namespace enum naming the robot API kinds. Each
 * OriginalName attribute gives Google.Protobuf reflection and JSON formatting the schema name in
 * place of the C# identifier. Peers exchange the numbers, not the names, so renumbering a member
 * breaks agreement with the other side.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
#region Messages
namespace AccelStationTypes.Messages {
/// <summary>
/// Commands come in runs of three: the request, then its Ack and Nack at the next two numbers, so
/// AccelSensorReferenceStopStreaming is 3, its Ack 4 and its Nack 5. Zero is the proto3 default, so
/// a message whose type field was never set reads as AcceleSensorReferencStartStreaming.
/// </summary>
public enum AccelSensorReferenceMassegeTypes {
  [global::Google.Protobuf.Reflection.OriginalName("AcceleSensorReferencStartStreaming")] AcceleSensorReferencStartStreaming = 0,
  [global::Google.Protobuf.Reflection.OriginalName("AcceleSensorReferencStartStreamingAck")] AcceleSensorReferencStartStreamingAck = 1,
  [global::Google.Protobuf.Reflection.OriginalName("AcceleSensorReferencStartStreamingNack")] AcceleSensorReferencStartStreamingNack = 2,
  [global::Google.Protobuf.Reflection.OriginalName("AccelSensorReferenceStopStreaming")] AccelSensorReferenceStopStreaming = 3,
  [global::Google.Protobuf.Reflection.OriginalName("AccelSensorReferenceStopStreamingAck")] AccelSensorReferenceStopStreamingAck = 4,
  [global::Google.Protobuf.Reflection.OriginalName("AccelSensorReferenceStopStreamingNack")] AccelSensorReferenceStopStreamingNack = 5,
}

/// <summary>
/// Same request, Ack, Nack layout: AccelSetHomePosition is 3, its Ack 4 and its Nack 5, and an
/// unset field decodes as AccelMovePosition.
/// </summary>
public enum AccelRobotApiMessageTypes {
  [global::Google.Protobuf.Reflection.OriginalName("AccelMovePosition")] AccelMovePosition = 0,
  [global::Google.Protobuf.Reflection.OriginalName("AccelMovePositionAck")] AccelMovePositionAck = 1,
  [global::Google.Protobuf.Reflection.OriginalName("AccelMovePositionNack")] AccelMovePositionNack = 2,
  [global::Google.Protobuf.Reflection.OriginalName("AccelSetHomePosition")] AccelSetHomePosition = 3,
  [global::Google.Protobuf.Reflection.OriginalName("AccelSetHomePositionAck")] AccelSetHomePositionAck = 4,
  [global::Google.Protobuf.Reflection.OriginalName("AccelSethomePositionNack")] AccelSethomePositionNack = 5,
}
}

namespace GyroTurnTableRobotApi.Messages {
/// <summary>
/// Three commands, each followed by its Ack and Nack, fill 0 through 8; for example, GyroReturnHome
/// is 6, its Ack 7 and its Nack 8.
/// </summary>
public enum GyroTurnTableRobotApiMessageTypes {
  [global::Google.Protobuf.Reflection.OriginalName("GyroSetPositionDegree")] GyroSetPositionDegree = 0,
  [global::Google.Protobuf.Reflection.OriginalName("GyroSetPositionDegreeAck")] GyroSetPositionDegreeAck = 1,
  [global::Google.Protobuf.Reflection.OriginalName("GyroSetPositionDegreeNack")] GyroSetPositionDegreeNack = 2,
  [global::Google.Protobuf.Reflection.OriginalName("GyroRotateTurnTable")] GyroRotateTurnTable = 3,
  [global::Google.Protobuf.Reflection.OriginalName("GyroRotateTurnTableAck")] GyroRotateTurnTableAck = 4,
  [global::Google.Protobuf.Reflection.OriginalName("GyroRotateTurnTableNack")] GyroRotateTurnTableNack = 5,
  [global::Google.Protobuf.Reflection.OriginalName("GyroReturnHome")] GyroReturnHome = 6,
  [global::Google.Protobuf.Reflection.OriginalName("GyroReturnHomeAck")] GyroReturnHomeAck = 7,
  [global::Google.Protobuf.Reflection.OriginalName("GyroReturnHomeNack")] GyroReturnHomeNack = 8,
}
}

#endregion

#region Enums
/// <summary>
/// Declared outside any namespace, so code names it without a using directive, and an unset value
/// reads as AccelRobotApi.
/// </summary>
public enum RobotApiTypeProto {
  [global::Google.Protobuf.Reflection.OriginalName("AccelRobotApi")] AccelRobotApi = 0,
  [global::Google.Protobuf.Reflection.OriginalName("GyroIntegrationRobotApi")] GyroIntegrationRobotApi = 1,
  [global::Google.Protobuf.Reflection.OriginalName("GyroAccuracyRobotApi")] GyroAccuracyRobotApi = 2,
  [global::Google.Protobuf.Reflection.OriginalName("MagnetometerHelmholtzCoilRobotApi")] MagnetometerHelmholtzCoilRobotApi = 3,
  [global::Google.Protobuf.Reflection.OriginalName("LightIntegrationSphereRobotApi")] LightIntegrationSphereRobotApi = 4,
  [global::Google.Protobuf.Reflection.OriginalName("LightFactoryRobotApi")] LightFactoryRobotApi = 5,
  /// <summary>
  /// The C# identifier differs in case from the schema name; the attribute keeps
  /// "EllaIRProximityRobotApi" for text and JSON output.
  /// </summary>
  [global::Google.Protobuf.Reflection.OriginalName("EllaIRProximityRobotApi")] EllaIrproximityRobotApi = 6,
  [global::Google.Protobuf.Reflection.OriginalName("EllaAccelerometerRobotApi")] EllaAccelerometerRobotApi = 7,
  [global::Google.Protobuf.Reflection.OriginalName("EllaTouchRobotApi")] EllaTouchRobotApi = 8,
}

#endregion

#endregion Designer generated code
