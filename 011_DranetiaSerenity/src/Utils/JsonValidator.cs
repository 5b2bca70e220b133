using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Schema;
using Dranetia.Phoenix.Common.Logging;
using System;
using System.Collections.Generic;

namespace Dranetia.Serenity.Utils
{
    /// <summary>
    /// Base for validators that check a JSON payload against the schema a subclass supplies; a
    /// failed check leaves its reasons in ErrorMessages.
    /// </summary>
    public abstract class JsonValidator : IDataValidator
    {
        const string SCHEMA_QUOTA_EXCEPTION_KEYWORD = "free-quota limit";
        static readonly TimeSpan DISABLE_PERIOD = TimeSpan.FromMinutes(10);

        private JObject _jData;
        /// <summary>
        /// Static, so one quota hit pauses validation for every validator instance and subclass,
        /// not just the one that hit it.
        /// </summary>
        private static DateTimeOffset _disableUntil = DateTimeOffset.MinValue;

        protected abstract JSchema GetJsonSchema();

        static JsonValidator()
        {
            JsonSchemaLicenseHandler.Register();
        }

        protected JsonValidator(object data)
        {
            this.Data = data;
            // Runs the subclass override from the base constructor, so the override must not
            // depend on fields the subclass constructor sets.
            JSchema = GetJsonSchema();
        }

        public object Data { get; set; }
        
        public JObject JData 
        {
            // Parsed once from Data.ToString() and cached; later changes to Data are not seen
            // after the first read.
            get 
            {   if (null == _jData && null != Data)
                {   _jData = JObject.Parse(this.Data.ToString());                   }

                return _jData;
            }
        }

        public JSchema JSchema { get; set; }

        public IList<string> ErrorMessages { get; private set; }

        public bool Validate()
        {
            bool valid = false;
            List<string> messages = new List<string>();

            try
            {   
                // No data counts as valid, and ErrorMessages is still set to an empty list by the
                // finally block.
                if (JData == null)
                {   return true;                    }

                if (DateTimeOffset.UtcNow < _disableUntil) // temporarily disabled
                {   return true;                    }

                try
                {   
                    IList<string> schemaMessages;
                    valid = JData.IsValid(JSchema, out schemaMessages);
                    if (null != schemaMessages)
                    {	messages.AddRange(schemaMessages);    }
                }
                catch (JSchemaException jsex)
                {
                    // A quota error is treated as a pass and pauses all validation for
                    // DISABLE_PERIOD, e.g. a hit at 12:00 skips checks until 12:10.
                    if (null != jsex.Message && jsex.Message.IndexOf(SCHEMA_QUOTA_EXCEPTION_KEYWORD, StringComparison.OrdinalIgnoreCase) >= 0)
                    {   // schema quota exceeded exception, disabling validation
                        valid = true;
                        _disableUntil = DateTimeOffset.UtcNow.Add(DISABLE_PERIOD);
                        Log.Info(string.Format("JsonValidator has been disabled for {0} minutes.", DISABLE_PERIOD.TotalMinutes));
                    }
                    else
                    {   messages.Add(jsex.ToString());                  }
                }
                catch (Exception ex)
                {   messages.Add(ex.ToString());                }
            }
            finally
            {    ErrorMessages = messages;  }

            return valid;
        }
    }
}
