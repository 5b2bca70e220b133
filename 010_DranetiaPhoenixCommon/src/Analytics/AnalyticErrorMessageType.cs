/*
 * Kinds of analytic error message: generic gRPC or Serenity failures, permission denials, and
 * failed deletes and saves.
 */
namespace Dranetia.Phoenix.Common.Analytics
{
    public enum AnalyticErrorMessageType
    {
        GrpcGeneric,

        SerenityGeneric,

        ConfigPermission,

        BehaviorPermission,

        DeleteConfig,

        DeleteZone,

        DeleteCounter,

        SaveConfig,

        SaveZone,

        SaveCounter
    }
}
