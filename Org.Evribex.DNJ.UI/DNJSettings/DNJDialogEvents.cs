/*
 * Builds a JavaScript string that gives each named event in the inherited settings a global
 * fallback calling dnjDefaultEvent, unless window already defines it.
 */
using System;


using System.ComponentModel;

using System.Drawing.Design;

using Org.Evribex.DNJ.Settings;

namespace Org.Evribex.DNJ.UI.DNJSettings
{
    [Serializable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class DNJDialogEvents : Settings.GenericSettingsObject
    {
        public DNJDialogEvents()
            : base()
        {
        }
        public string GetDefaultEventsScript()
        {
            string s = string.Empty;

            foreach (UIEventFunction uief in Settings.Values)
            {
                // Entries with a null or empty name add nothing; an empty settings collection
                // yields an empty string.
                if (!string.IsNullOrEmpty(uief.Name))
                {
                    // A name " onOpen " is trimmed, giving "if (!window.onOpen){onOpen = new
                    // Function(\"return dnjDefaultEvent('onOpen')\");}".
                    s += "if (!window." + uief.Name.Trim() + "){" + uief.Name.Trim() + " = new Function(\"return dnjDefaultEvent('" + uief.Name.Trim() + "')\");}";
                }
            }

            return s;
        }
    }
}
