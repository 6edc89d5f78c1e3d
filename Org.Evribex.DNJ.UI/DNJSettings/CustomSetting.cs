/*
 * Wraps one string whose text is written out as it is. Inside GenericSettingsObject it is not
 * quoted, since only strings, enums, bools and ArrayLists get special handling there.
 */
using System;

namespace Org.Evribex.DNJ.UI.DNJSettings
{
    [Serializable]
    public class CustomSetting
    {
        private string _value;

        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }

        public CustomSetting()
        {
            _value = "";
        }

        public CustomSetting(string value)
        {
            this.Value = value;
        }

        public override string ToString()
        {
            return this.Value;
        }
    }
}
