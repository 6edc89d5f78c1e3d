/*
 * Holds the options of a jQuery UI slider, each exposed as a typed property that reads and writes
 * a keyed entry in the inherited settings store. The designer attributes on each property make the
 * page designer repaint and notify the parent when a value changes. The handle pair lives in its
 * own field rather than in the store. ToString copies that pair in, or removes it, according to
 * Range just before the inherited ToString builds the string, so callers should set Range and
 * Values before asking for the string.
 */
using System;
using System.ComponentModel;
using System.Web.UI;

namespace Org.Evribex.DNJ.UI.DNJSettings
{
    [Serializable]
    public class DNJSliderSettings : Settings.GenericSettingsObject
    {
        /// <summary>
        /// Pair of handle values, written out only when Range is true.
        /// </summary>
        private Interval values = new Interval(0, 100);

        [NotifyParentProperty(true)]
        [RefreshProperties(RefreshProperties.Repaint)]
        [Description("Whether to slide handle smoothly when user click outside handle on the bar.")]
        [DefaultValue(false)]
        public bool Animate
        {
            get
            {
                // The getter and setter share the key "animate", and every option property follows
                // this pattern; if one side used a different key, the setter would store a value
                // the getter never reads.
                return Get<bool>("animate");
            }
            set
            {
                this["animate"] = value;
            }
        }

        [NotifyParentProperty(true)]
        [RefreshProperties(RefreshProperties.Repaint)]
        [Description("The maximum value of the slider.")]
        [DefaultValue(100)]
        public int Max
        {
            get
            {
                return Get<int>("max");
            }
            set
            {
                this["max"] = value;
            }
        }

        [NotifyParentProperty(true)]
        [RefreshProperties(RefreshProperties.Repaint)]
        [Description("The minimum value of the slider.")]
        [DefaultValue(0)]
        public int Min
        {
            get
            {
                return Get<int>("min");
            }
            set
            {
                this["min"] = value;
            }
        }

        [NotifyParentProperty(true)]
        [RefreshProperties(RefreshProperties.Repaint)]
        [Description("The orientation of the slider.")]
        [DefaultValue(Common.EnmOrientation.auto)]
        public Common.EnmOrientation Orientation
        {
            get
            {
                return Get<Common.EnmOrientation>("orientation");
            }
            set
            {
                this["orientation"] = value;
            }
        }

        [NotifyParentProperty(true)]
        [RefreshProperties(RefreshProperties.Repaint)]
        [Description("If set to true, the slider will detect if you have two handles and create a stylable range element between these two. Two other possible values are 'min' and 'max'. A min range goes from the slider min to one handle. A max range goes from one handle to the slider max.")]
        [DefaultValue(false)]
        public bool Range
        {
            get
            {
                return Get<bool>("range");
            }
            set
            {
                // Range only decides, at ToString time, whether the handle pair joins the store;
                // setting it has no other effect here.
                this["range"] = value;
            }
        }

        [NotifyParentProperty(true)]
        [RefreshProperties(RefreshProperties.Repaint)]
        [Description("Determines the size or amount of each interval or step the slider takes between min and max. The full specified value range of the slider (max - min) needs to be evenly divisible by the step.")]
        [DefaultValue(1)]
        public int Step
        {
            get
            {
                return Get<int>("step");
            }
            set
            {
                this["step"] = value;
            }
        }

        [NotifyParentProperty(true)]
        [RefreshProperties(RefreshProperties.Repaint)]
        [Description("Determines the value of the slider, if there's only one handle. If there is more than one handle, determines the value of the first handle.")]
        [DefaultValue(0)]
        public int Value
        {
            get
            {
                return Get<int>("value");
            }
            set
            {
                this["value"] = value;
            }
        }

        [NotifyParentProperty(true)]
        [RefreshProperties(RefreshProperties.Repaint)]
        [Description("")]
        [PersistenceModeAttribute(PersistenceMode.Attribute),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Interval Values
        {
            // Because the pair is kept outside the store, editing or replacing it changes the
            // output only at the next ToString call.
            get { return this.values; }
            set { this.values = value; }
        }

        /// <summary>
        /// max and step are set so the script always carries them; other options are added only
        /// when set.
        /// </summary>
        public DNJSliderSettings()
        {
            // These go through the property setters into the store, so a new instance already
            // holds max 100 and step 1, while min, value and the other options are not set here.
            this.Max = 100;
            this.Step = 1;
        }

        /// <summary>
        /// "values" is in the hashtable only while Range is true.
        /// </summary>
        public override string ToString()
        {
            // ToString changes the store as a side effect: with Range true, the pair (by default 0
            // and 100) is written under "values"; if Range is later set false, the next call
            // removes that entry again.
            if (Range)
                this["values"] = this.values;
            else
                Settings.Remove("values");
            // This runs after the adjustment above, so the inherited string reflects the current
            // Range.
            return base.ToString();
        }
    }
}
