/*
 * Keeps settings in a Hashtable keyed by any object and writes them as a JavaScript object literal
 * such as {active:0,collapsible:true}. The indexer and Settings give direct access, Get<T> reads a
 * typed value, and Append merges in another object's keys. ToString passes each value through
 * ToStrByType, which picks the text form by the value's type. Key order follows Hashtable
 * enumeration.
 */
using System;
using System.ComponentModel;
using System.Collections;

namespace Org.Evribex.DNJ.UI.DNJSettings
{
    [Serializable]
    [TypeConverterAttribute(typeof(ExpandableObjectConverter))]
    public class GenericSettingsObject
    {
        private Hashtable _settings = new Hashtable();

        [System.ComponentModel.Browsable(false)]
        public Hashtable Settings
        {
            get { return _settings; }
        }

        public object this[object key] {
            get
            {
                return _settings[key];
            }
            set
            {
                _settings[key] = value;
            }
        }

        public T Get<T>(string key)
        {
            object obj = _settings[key];
            try
            {
                // A value of another type gives default(T) instead of an exception. For a value
                // type, a missing key also yields default, because unboxing null throws and that
                // exception is caught.
                return (T)obj;
            }
            catch
            {
                return default(T);
            }
        }

        public override string ToString()
        {
            string settings = "";
            foreach (object key in _settings.Keys)
            {
                object setting = _settings[key];
                // The first key opens the brace and each later key adds a comma; with no settings
                // the result is the empty string, not {}.
                if (string.IsNullOrEmpty(settings))
                    settings = "{";
                else
                    settings += ",";
                settings += key.ToString() + ":";
                settings += ToStrByType(setting);
            }
            if (!string.IsNullOrEmpty(settings))
                settings += "}";
            return settings;
        }

        private string ToStrByType(object obj)
        {
            // Strings and enums are quoted, their backslashes and single quotes escaped, but text
            // wrapped in braces is written raw without them, so "{fn}" becomes fn.
            if (obj is string || obj is Enum)
            {
                string str = obj.ToString();
                if (str.StartsWith("{") && str.EndsWith("}"))
                    return str.Substring(1, str.Length - 2);
                return "'" + str.Replace("\\", "\\\\").Replace("'", "\\'") + "'";
            }
            else if (obj is bool)
            {
                return obj.ToString().ToLower();
            }
            else if (obj is ArrayList)
            {
                // Items that render as -1 are dropped, and a list that is empty or held only such
                // items is written as null; [1,-1,2] becomes [1,2].
                ArrayList alist = obj as ArrayList;
                if (alist.Count == 0)
                    return "null";
                string str = "[";
                string s;
                foreach (object o in alist)
                {
                    s = ToStrByType(o);
                    if (!s.Equals("-1"))
                    {
                        if (!str.EndsWith("["))
                            str += ",";
                        str += s;
                    }
                }
                if (str == "[")
                    return "null";
                str += "]";
                return str;
            }
            return obj == null ? "null" : obj.ToString();
        }

        public void Append(GenericSettingsObject objToAdd)
        {
            // Keys already present keep their own values; only missing keys are copied.
            foreach (object o in objToAdd.Settings.Keys)
            {
                if (!(this._settings.ContainsKey(o)))
                    this._settings.Add(o, objToAdd.Settings[o]);
            }
        }
    }
}
