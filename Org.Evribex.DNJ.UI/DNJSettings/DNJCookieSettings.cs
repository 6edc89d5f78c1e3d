/*
 * Holds a cookie name and expiry as keyed entries in the inherited settings object rather than in
 * fields: the Name property reads and writes the "name" key and Expires the "expires" key.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.UI;
using System.Web.UI.Design;

namespace Org.Evribex.DNJ.UI.DNJSettings {
    /// <summary>
    /// The expandable converter lets a property grid show Name and Expires as nested, editable
    /// sub-properties of whatever control exposes this object.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class DNJCookieSettings :  Settings.GenericSettingsObject {

        [Description("")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [RefreshProperties(RefreshProperties.Repaint)]
        public string Name {
            get {
                return Get<string>("name");
            }
            set {
                base["name"] = value;
            }
        }
        [NotifyParentProperty(true)]
        [RefreshProperties(RefreshProperties.Repaint)]
        [Description("")]
        [DefaultValue(0)]
        public int Expires {
            get {
                return Get<int>("expires");
            }
            set {
                base["expires"] = value;
            }
        }
    }
}
