/*
 * Keeps named settings in a Hashtable and writes them as a JavaScript object literal through
 * ToString. PrepareJSON runs first as a hook for derived classes to fill or adjust the table. Each
 * value is then converted by type: strings and enums are quoted, bools are lowercased, ArrayLists
 * become arrays, and other values use their own ToString. Keys follow Hashtable order and are
 * written unquoted.
 */
using System;
using System.Web.UI;
using System.Collections;
using System.ComponentModel;
using Org.Evribex.DNJ.Common;

namespace Org.Evribex.DNJ.Settings
{
    [Serializable()]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class GenericSettingsObject
    {
        private Hashtable _settings = new Hashtable();

        [Browsable(false)]
        public Hashtable Settings
        {
            get { return _settings; }
        }
        public object this[Object key]
        {
            get { return _settings[key]; }
            set { _settings[key] = value; }
        }
        
        /// <summary>
        /// A missing key or a value of another type yields default(T), because the failed cast is
        /// caught, including unboxing null to a value type.
        /// </summary>
        public T Get<T>(string key)
        {
            object val = _settings[key];
            try
            {
                return (T)val;
            }
            catch 
            { } 
            return default (T);
        }
        public override string ToString()
        {
            PrepareJSON();
            string ret = "";
            string strVal="";
            foreach (object key in _settings.Keys)
            {
                strVal = ToStrByType(_settings[key]);

                // An entry is skipped when its raw value is an empty string or converts to empty
                // text. A null value is kept and written as null.
                if (string.IsNullOrEmpty(strVal) || "".Equals(_settings[key]))
                    continue;

              
                if (string.IsNullOrEmpty(ret))
                    ret = "{";
                else
                    ret += ",";
                ret = ret + key.ToString() + ":";
                
                ret += strVal;
            }
            // With no written entries the result is an empty string, not "{}".
            if(!string.IsNullOrEmpty(ret))
                ret+= "}";
            return ret;
        }
        private string ToStrByType(object obj)
        {
            if (obj == null)
                return "null";
            else if (obj is string || obj is Enum)
            {
                string ret = obj.ToString();
                // Text equal to a member name of EnmJQueryUIIconClass has its underscores replaced
                // by hyphens.
                if (Enum.IsDefined(typeof(EnmJQueryUIIconClass), ret))
                    ret = ret.Replace("_", "-");

                // A string wrapped in braces is emitted as raw script without its braces, e.g.
                // "{myVar}" gives myVar; any other string is single-quoted, its backslashes and
                // single quotes escaped.
                if (ret.StartsWith("{") && ret.EndsWith("}"))
                    return ret.Substring(1, ret.Length - 2);
                else
                    return "'" + ret.Replace("\\", "\\\\").Replace("'", "\\'") + "'";
            }
            else if (obj is bool)
                return obj.ToString().ToLower();
            else if (obj is ArrayList)
            {
                ArrayList arr = obj as ArrayList;
                if (arr.Count == 0)
                    return "null";
                string arrStr = "[";
                // Items whose text is "-1" are dropped, and an empty or fully dropped list gives
                // null. For example, 1, -1 and "a" give [1,'a'].
                foreach (object o in arr)
                {
                    string vStr = ToStrByType(o);
                    if (vStr.Equals("-1"))
                        continue;
                    if(!arrStr.EndsWith("["))
                        arrStr+=",";
                    arrStr+=vStr;
                }
                if (arrStr == "[")
                    return "null";
                arrStr += "]";
                return arrStr;
            }
            else
                return obj.ToString();
        }
        /// <summary>
        /// Keys already present keep their own value; only missing keys are copied from objToAdd.
        /// </summary>
        public void Append(GenericSettingsObject objToAdd)
        {
            foreach (object key in objToAdd.Settings.Keys)
            {
                if (!this.Settings.ContainsKey(key))
                    this.Settings.Add(key, objToAdd.Settings[key]);
            }
        }
        public virtual void PrepareJSON()
        { }
        
    }
}
