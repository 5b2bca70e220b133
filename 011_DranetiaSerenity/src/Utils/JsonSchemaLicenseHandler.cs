/*
 * Registers the JSON Schema license key at most once per process, guarded by a static flag.
 */
using Newtonsoft.Json.Schema;

namespace Dranetia.Serenity.Utils
{
    public static class JsonSchemaLicenseHandler
    {
        private const string NEWTONSOFT_JSON_SCHEMA_LICENSE = "YOUR_NEWTONSOFT_JSON_SCHEMA_LICENSE_KEY";

        private static bool _isRegistered;

        public static void Register()
        {
            if (!_isRegistered)
            {
                License.RegisterLicense(NEWTONSOFT_JSON_SCHEMA_LICENSE);
                // The flag is set only after registration returns, so if RegisterLicense throws, a
                // later Register call tries again.
                _isRegistered = true;
            }
        }
    }
}
