/*
 * Message kinds for ISerCommonHeader.DataType; written to JSON by member name, so renaming a
 * member changes the wire value.
 */
namespace Dranetia.Serenity.Interfaces.Custom
{
    public enum DataType
    {
        LaunchMacro,
        LaunchViews,
        Macro,
        Tab,
        Workspace,
        LaunchReply,
        LaunchMirroring,
        MirroringAction,
        TabUpdate
    }
}
