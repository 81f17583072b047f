/*
 * Reads typed settings with fallback defaults, gets or sets keyed entries, and fetches a typed
 * configuration section, creating it when absent.
 */
using System.Collections.Specialized;
using System.Configuration;
using System;

namespace ServiceCore.Extensions.Config
{
    public static class ConfigurationExtensions
    {
        /// <summary>
        /// A missing key gives null, which TryParse rejects, so absent, non-numeric or out-of-range
        /// text all return defaultValue.
        /// </summary>
        public static int ReadInt32(this NameValueCollection collection, string key, int defaultValue=0)
        {
            int result;
            if (!Int32.TryParse(collection[key], out result))
                return defaultValue;

            return result;
        }

        /// <summary>
        /// Boolean.TryParse accepts only true or false text, ignoring case, so "1" or "yes" fall
        /// back to defaultValue.
        /// </summary>
        public static bool ReadBoolean(this NameValueCollection collection, string key, bool defaultValue = false)
        {
            bool result;
            if (!Boolean.TryParse(collection[key], out result))
                return defaultValue;

            return result;
        }

        public static string GetValue(this KeyValueConfigurationCollection collection, string key, string defaultValue = null)
        {
            KeyValueConfigurationElement element = collection[key];
            return element != null ? element.Value : defaultValue;
        }

        public static void SetValue(this KeyValueConfigurationCollection collection, string key, object value)
        {
            // A null value throws here because ToString is called on it; otherwise an existing key
            // is updated in place and a new key is added.
            string strValue = value is string ? value as string : value.ToString();

            KeyValueConfigurationElement element = collection[key];
            if (element == null)
                collection.Add(key, strValue);
            else
                element.Value = strValue;
        }

        /// <summary>
        /// When the name is not found, a new default section is created and registered, so later
        /// calls return that same instance.
        /// </summary>
        public static T GetSection<T>(this Configuration configuration, string name) where T : ConfigurationSection, new()
        {
            T section = configuration.Sections[name] as T;
            if (section == null)
            {
                section = new T();
                configuration.Sections.Add(name, section);
            }
            return section;
        }
    }
}
