/*
 * Device kinds where each value except NONE and ALL is a single distinct bit, so kinds can be
 * OR'ed into a mask, and each Description gives display text.
 */
using System.ComponentModel;

namespace Dranetia.Phoenix.Common.Model
{
  public enum DeviceType
  {
    [Description("None")]
    NONE = 0x00,

    [Description("Unknown")]
    UNKNOWN = 0x01,

    [Description("Camera")]
    CAMERA = 0x02,

    [Description("Core")]
    CORE = 0x04,

    [Description("Decoder")]
    DECODER = 0x08,

    [Description("Encoder")]
    ENCODER = 0x10,

    [Description("Media Gateway")]
    MEDIA_GATEWAY = 0x20,

    [Description("Monitor")]
    MONITOR = 0x40,

    [Description("Recorder")]
    RECORDER = 0x80,

    [Description("UI")]
    UI = 0x100,

    [Description("Accessory Server")]
    ACC = 0x200,

    [Description("VxPro")]
    ALL_IN_ONE = 0x400,

    [Description("External")]
    EXTERNAL = 0x800,

    [Description("Generic")]
    GENERIC = 0x1000,

    [Description("Analytic Server")]
    ANALYTIC_SERVER = 0x2000,

    [Description("Access Controller")]
    ACCESS_CONTROLLER = 0x4000,

    [Description("VxDatabase")]
    DATABASE = 0x8000,

    [Description("All")]
    ALL = 0xFFFF
  }
}
