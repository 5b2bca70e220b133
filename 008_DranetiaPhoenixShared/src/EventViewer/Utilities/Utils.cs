using System;

namespace Dranetia.Phoenix.Shared.EventViewer.Utilities
{
    public static class Utils
    {
        public static string GetSituationCategory(string situationType)
        {
            //Take the first component of the event type field.
            var components = situationType.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);

            if (components == null || components.Length == 0)
            {
                return "Unknown";
            }

            return components[0];
        }

        /// <summary>
        /// Takes the situation type (i.e. "situation/...") and returns its first
        /// component with the first character in uppercase, or "Unknown" if there is none.
        /// </summary>
        /// <param name="situationType"></param>
        public static string GetSituationCategoryFriendlyName(string situationType)
        {
            //Take the first component of the event type field and make the 
            //first character uppercase.
            var components = situationType.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);

            string category;

            if (components == null || components.Length == 0)
            {
                category = "Unknown";
            }
            else
            {
                category = components[0];
                // A one-character category is returned as it is.
                if (category.Length > 1)
                {
                    category = components[0][0].ToString().ToUpper() + category.Substring(1);
                }
            }

            return category;
        }

        public static string PrepLabel(string label)
        {
            string retVal = label.Trim();

            // Case-insensitive match, so "data source id" is also rewritten.
            if (string.Compare(retVal.ToUpper(), "DATA SOURCE ID") == 0)
            {
                retVal = "Data Source ID";   // just to make it easier to read
            }


            // Adds a colon only once: "Name" becomes "Name:", while "Name:" is kept.
            if (!retVal.EndsWith(":"))
            {
                retVal += ":";
            }

            return retVal;
        }

        /// <summary>
        /// This function takes a name made of words separated by underscores and
        /// makes it more readable by capitalizing each word and spacing them out.
        /// 
        ///     Example: GetCamelCaseName("lego_land")
        ///                 return "Lego Land "
        /// </summary>
        /// <param name="name"></param>
        public static string GetCamelCaseName(string name)
        {
            char[] splitter = { '_' };
            // Consecutive underscores give no empty words, so "a__b" becomes "A B " only if each
            // word is longer than one character; one-character words keep their case.
            var words = name.Split(splitter, StringSplitOptions.RemoveEmptyEntries);

            var newWord = "";
            foreach (var word in words)
            {
                if (word.Length > 1)
                {
                    newWord += word[0].ToString().ToUpper() + word.Substring(1) + " ";
                }
                else
                {
                    newWord += word + " ";
                }
            }

            return newWord;
        }

        /// <summary>
        /// This method splits the input name into values separated by ": " or comma
        /// and joins them again in a readable form.
        /// </summary>
        /// <param name="name"></param>
        public static string ParsePropertyValues(string name)
        {
            string[] splitter = { ": ", "," };
            // For example, "key: value" splits into "key" and "value" and becomes "key: value ". A
            // single item gets only a trailing space.
            var names = name.Split(splitter, StringSplitOptions.RemoveEmptyEntries);

            var newName = "";

            var first = true;
            foreach (var n in names)
            {
                if (names.Length > 1)
                {
                    // After a name that contains a colon, items alternate: a key gets ": ", the
                    // next value gets ", ", and the item after that is treated as a key again.
                    if (first && name.Contains(":"))
                    {
                        newName += n + ": ";
                        first = false;
                    }
                    else if (n == names[names.Length - 1])
                    {
                        newName += n + " ";
                    }
                    else
                    {
                        newName += n + ", ";
                        first = true;
                    }
                }
                else
                {
                    newName += n + " ";
                }
            }
            return newName;
        }
    }
}
