/*
 * Exposes one process-wide mutable static flag, off by default, that any code can toggle.
 */
using System.Net.Http;
using System.Net.Http.Headers;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Dranetia.Serenity.JsonValidators
{
    public static class JsonSchemaHelper
    {
        public static bool IS_TEST_SCHEMA_ACTIVE = false;

    }
}
