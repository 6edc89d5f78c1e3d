/*
 * Holds the options of a jQuery UI tabs widget as typed properties backed by keyed entries in the
 * inherited settings store. The cookie options are a separate object kept in a field. ToString
 * puts that object into the store or takes it out, depending on its Expires, before the inherited
 * ToString builds the string, so the cookie must be configured before the string is requested.
 */
using System;
using System.ComponentModel;
using System.Web.UI;

namespace Org.Evribex.DNJ.UI.DNJSettings
{
    [Serializable]
    public class DNJTabsSettings : Settings.GenericSettingsObject
    {
        /// <summary>
        /// The cookie is added to the options only when its Expires is above zero.
        /// </summary>
        private DNJCookieSettings _cookie = new DNJCookieSettings();

        [NotifyParentProperty(true)]
        [Description("The HTML content of this string is shown in a tab title while remote content is loading. Pass in empty string to deactivate that behavior.")]
        [RefreshProperties(RefreshProperties.Repaint)]
        [DefaultValue("")]
        public string Spinner
        {
            get
            {
                return Get<string>("spinner");
            }
            set
            {
                this["spinner"] = value;
            }
        }

        [NotifyParentProperty(true)]
        [Description("Whether or not to cache remote tabs content, e.g. load only once or with every click. Cached content is being lazy loaded, e.g once and only once for the first click. Note that to prevent the actual Ajax requests from being cached by the browser you need to provide an extra cache: false flag to ajaxOptions.")]
        [RefreshProperties(RefreshProperties.Repaint)]
        [DefaultValue(false)]
        public bool Cache
        {
            get
            {
                return Get<bool>("cache");
            }
            set
            {
                this["cache"] = value;
            }
        }

        [Description("Set to true to allow an already selected tab to become unselected again upon reselection.")]
        [NotifyParentProperty(true)]
        [RefreshProperties(RefreshProperties.Repaint)]
        [DefaultValue(false)]
        public bool Collapsible
        {
            get
            {
                return Get<bool>("collapsible");
            }
            set
            {
                this["collapsible"] = value;
            }
        }

        [NotifyParentProperty(true)]
        [RefreshProperties(RefreshProperties.Repaint)]
        [DefaultValue(0)]
        [Description("Zero-based index of the tab to be selected on initialization. To set all tabs to unselected pass -1 as value.")]
        public int Selected
        {
            get
            {
                return Get<int>("selected");
            }
            set
            {
                // The value is stored as given: -1 passes through to mean no tab is selected, and
                // no check is made against the number of tabs.
                this["selected"] = value;
            }
        }

        [PersistenceModeAttribute(PersistenceMode.Attribute),
        NotifyParentProperty(true),
        Description(""),
        RefreshProperties(RefreshProperties.Repaint),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public DNJCookieSettings Cookie
        {
            get { return this._cookie; }
            set { this._cookie = value; }
        }

        /// <summary>
        /// Unlike the slider settings, this constructor sets no option, so only properties assigned
        /// later are placed in the store.
        /// </summary>
        public DNJTabsSettings() { }

        /// <summary>
        /// The cookie is copied into the options while building the string, so the output depends
        /// on its current Expires.
        /// </summary>
        public override string ToString()
        {
            // An Expires of zero or less drops the entry: with Expires 7 the cookie is written
            // under "cookie", while 0 or -1 removes an entry left by an earlier call.
            if (this.Cookie.Expires > 0)
                this["cookie"] = this.Cookie;
            else
                Settings.Remove("cookie");
            // This is called last, so the inherited string reflects the cookie decision just made.
            return base.ToString();
        }
    }
}
