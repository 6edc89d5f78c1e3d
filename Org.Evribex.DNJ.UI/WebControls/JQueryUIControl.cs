using System.Web.UI.WebControls;
using System.Web.UI;
using Org.Evribex.DNJ.Helpers;
using Org.Evribex.DNJ.http;
using Org.Evribex.DNJ.Config;

namespace Org.Evribex.DNJ.UI.WebControls
{
    /// <summary>
    /// Base for jQuery UI wrappers: view state holds a two-slot array of base state and the
    /// widget's settings object.
    /// </summary>
    public abstract class JQueryUIControl : CompositeControl
    {
        /// <summary>
        /// Default is no settings; subclasses store their settings object and may register start-up
        /// script here.
        /// </summary>
        public virtual void SaveSettings(ref object stateObject) {
            stateObject = null;
        }
        public virtual void LoadSettings(object stateObject) { }

        protected override object SaveViewState()
        {
            object[] state = new object[2];
            state[0] = base.SaveViewState();
            // Settings are saved after base state, so saving view state is also where subclasses
            // emit their script; the resource lists are loaded first, jQuery before jQuery UI.
            ResourcesConfig.LoadConfig("Org.Evribex.DNJ", "Resources.js.resources.xml");
            ResourcesConfig.LoadConfig("Org.Evribex.DNJ.UI", "Resources.js.ui.resources.xml");
            SaveSettings(ref state[1]);
            return state;
        }

        protected override void LoadViewState(object savedState)
        {
            if (savedState == null)
                return;
            object[] state = (object[])savedState;
            base.LoadViewState(state[0]);
            // Settings are handed to the subclass only when they are a GenericSettingsObject;
            // anything else leaves the current settings in place.
            if (state[1] != null && state[1] is Settings.GenericSettingsObject)
                LoadSettings(state[1]);
        }
    }
}
