/*
 * Validates JSON data against a schema provided by a subclass. The constructor stores the data and
 * then calls GetJsonSchema, so an override runs before the subclass constructor body and cannot
 * rely on state set there. JData parses the text of Data into a JObject on first access and keeps
 * it. Validate reads JData, checks it against JSchema and leaves the messages from that check in
 * ErrorMessages.
 */
using Newtonsoft.Json.Linq;
using NJsonSchema;
using System.Linq;
using Dranetia.Phoenix.Common.Logging;
using System;
using System.Collections.Generic;

namespace Dranetia.Serenity.Utils
{
    public abstract class JsonValidator : IDataValidator
    {
        private JObject _jData;

        protected abstract JsonSchema GetJsonSchema();

        protected JsonValidator(object data)
        {
            this.Data = data;
            JSchema = GetJsonSchema();
        }

        public object Data { get; set; }
        
        public JObject JData 
        {
            get 
            {   if (null == _jData && null != Data)
                {   _jData = JObject.Parse(this.Data.ToString());                   }

                return _jData;
            }
        }

        public JsonSchema JSchema { get; set; }

        public IList<string> ErrorMessages { get; private set; }

        public bool Validate()
        {
            bool valid = false;
            List<string> messages = new List<string>();

            try
            {   
                JObject jData;
                try
                {   jData = JData;                  }
                catch (Exception ex)
                {   messages.Add(ex.ToString());
                    return false;                   }

                // Null data counts as valid with no messages, while a parse error above returns
                // false with the exception text as its message.
                if (jData == null)
                {   return true;                    }

                try
                {   
                    // If the schema check throws, valid stays false and the exception text becomes
                    // the only message; the finally block sets ErrorMessages on every exit path.
                    var schemaMessages = JSchema.Validate(JData);
                    valid = schemaMessages.Count == 0;
                    messages.AddRange(schemaMessages.Select(error => error.ToString()));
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
