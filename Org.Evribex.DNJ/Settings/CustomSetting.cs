/*
 * Wraps one string value, which ToString returns unchanged.
 */
using System;

namespace Org.Evribex.DNJ.Settings
{
    [Serializable()]
    public class CustomSetting
    {
        private string _value;
        public string Value
        {
            get
            {
                 return _value;
            }
            set
            {
                 _value = value;
            }
        }
        public CustomSetting()
        {
            _value = "";
        }
        public CustomSetting(string value)
        {
            Value = value;
        }
        /// <summary>
        /// This object is neither string nor enum, so GenericSettingsObject writes this text
        /// unquoted, as raw script.
        /// </summary>
        public override string ToString()
        {
            return Value;
        }
    }
}
