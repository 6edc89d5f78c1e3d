/*
 * Holds date picker options as entries in the inherited settings object, each property reading
 * through Get<T> and writing through the base indexer under a camelCase key such as "appendText"
 * or "changeYear". InlineMode is the one exception: it keeps its value in a private field, so it
 * never becomes an entry in that store. The constructor seeds DateFormat so that the stored value
 * agrees with the default declared on that property.
 */
using Org.Evribex.DNJ.UI.DNJSettings;
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Web.UI.Design;
using Org.Evribex.DNJ.UI.Common;
using System.Web.UI;

namespace Org.Evribex.DNJ.UI.DNJSettings {

 

    [Serializable]
    public class DNJDatePickerSettings :Settings.GenericSettingsObject
    {

        /// <summary>
        /// NotifyParentProperty and RefreshProperties.Repaint let a designer mark the owning
        /// property as changed and redraw the grid when this value is edited; the same pair appears
        /// on every property here.
        /// </summary>
        [Description("The text to display after each date field, e.g. to show the required format.")]
        [RefreshProperties(RefreshProperties.Repaint)]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public string AppendText
        {
            get
            {
                return Get<string>("appendText");
            }
            set
            {
                base["appendText"] = value;
            }
        }

        /// <summary>
        /// UrlEditor gives a URL picker in the property grid instead of a plain text box.
        /// </summary>
        [Editor(typeof(UrlEditor), typeof(UITypeEditor))]
        [Description("The URL for the popup button image. If set, button text becomes the alt value and is not directly displayed.")]
        [DefaultValue("")]
        [RefreshProperties(RefreshProperties.Repaint)]
        [NotifyParentProperty(true)]
        public string ButtonImage
        {
            get
            {
                return Get<string>("buttonImage");
            }
            set
            {
                base["buttonImage"] = value;
            }
        }

        /// <summary>
        /// Like the other flags, this is stored under its key as a bool, so reading and writing go
        /// through Get&lt;bool&gt; and the indexer rather than a field.
        /// </summary>
        [RefreshProperties(RefreshProperties.Repaint)]
        [DefaultValue(false)]
        [NotifyParentProperty(true)]
        [Description("Set to true to place an image after the field to use as the trigger without it appearing on a button.")]
        public bool ButtonImageOnly
        {
            get
            {
                return Get<bool>("buttonImageOnly");
            }
            set
            {
                base["buttonImageOnly"] = value;
            }
        }

        [DefaultValue(false)]
        [RefreshProperties(RefreshProperties.Repaint)]
        [Description("Allows you to change the month by selecting from a drop-down list. You can enable this feature by setting the attribute to true.")]
        [NotifyParentProperty(true)]
        public bool ChangeMonth
        {
            get
            {
                return Get<bool>("changeMonth");
            }
            set
            {
                base["changeMonth"] = value;
            }
        }

        [Description("Allows you to change the year by selecting from a drop-down list. You can enable this feature by setting the attribute to true.")]
        [RefreshProperties(RefreshProperties.Repaint)]
        [DefaultValue(false)]
        [NotifyParentProperty(true)]
        public bool ChangeYear
        {
            get
            {
                return Get<bool>("changeYear");
            }
            set
            {
                base["changeYear"] = value;
            }
        }

        /// <summary>
        /// The getter returns whatever is stored, so code that replaces the seeded value with null
        /// or an empty string removes the "mm/dd/yy" format set in the constructor.
        /// </summary>
        [RefreshProperties(RefreshProperties.Repaint)]
        [Description("The format for parsed and displayed dates. This attribute is one of the regionalisation attributes. (see http://docs.jquery.com/UI/Datepicker/formatDate for possible date formats)")]
        [DefaultValue("mm/dd/yy")]
        [NotifyParentProperty(true)]
        public string DateFormat
        {
            get
            {
                return Get<string>("dateFormat");
            }
            set
            {
                base["dateFormat"] = value;
            }
        }

        /// <summary>
        /// This property has no DefaultValue attribute, and it is typed as string, so relative
        /// values such as "+7" or "+1m +7d" are stored as text exactly as entered.
        /// </summary>
        [RefreshProperties(RefreshProperties.Repaint)]
        [NotifyParentProperty(true)]
        [Description("Set the date to highlight on first opening if the field is blank. Specify either an actual date via a Date object, or a number of days from today (e.g. +7) or a string of values and periods ('y' for years, 'm' for months, 'w' for weeks, 'd' for days, e.g. '+1m +7d'), or null for today.")]
        public string DefaultDate
        {
            get
            {
                return Get<string>("defaultDate");
            }
            set
            {
                base["defaultDate"] = value;
            }
        }
        /// <summary>
        /// Backing field for InlineMode, kept outside the keyed store, so anything that reads only
        /// the store never sees this setting.
        /// </summary>
        private bool inlineMode;
        [DefaultValue(false)]
        [NotifyParentProperty(true)]
        [RefreshProperties(RefreshProperties.Repaint)]
        public bool InlineMode
        {
            get
            {
                return inlineMode;
            }
            set
            {
                inlineMode = value;
            }
        }

        /// <summary>
        /// Writing the format here makes the stored value match the "mm/dd/yy" declared in
        /// DefaultValue, so a designer treats a fresh instance as unchanged and does not persist
        /// the format.
        /// </summary>
        public DNJDatePickerSettings() : base()
        {
            DateFormat = "mm/dd/yy";
        }
    }
}
