/*
 * Renders a jQuery UI accordion. Each box in BoxList becomes an h3 header holding a link and a div
 * holding the box content, and saving view state registers an accordion plugin call with the
 * serialised settings. In design mode the control applies the jQuery UI classes itself and shows
 * only the box at CurrentDesignBox.
 */
using System.Web.UI.WebControls.WebParts;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Security.Permissions;
using Org.Evribex.DNJ.UI.Resources.icons;
using Org.Evribex.DNJ.Helpers;
using System.Drawing;
using Org.Evribex.DNJ.UI.DNJSettings;
using System.ComponentModel;
using Org.Evribex.DNJ.UI.Design.WebControls;
using System.Web.UI.Design.WebControls;

namespace Org.Evribex.DNJ.UI.WebControls
{
    /// <summary>
    /// This class is used to declare an instance of a accordion control.
    /// </summary>
    [ToolboxData("<{0}:DNJAccordion runat=\"server\" Width=\"100%\" ></{0}:DNJAccordion>"),
    Designer(typeof(DNJAccordionControlDesigner)),
    ToolboxBitmap(typeof(DNJUIIcons), "DNJAccordion.bmp")
    ]
    public class DNJAccordion : DNJMultiboxControl
    {       
        private DNJAccordionSettings _settings = new DNJAccordionSettings();       

        [
        Category("$.DNJ Settings"),
        DisplayName("Settings"),
        PersistenceModeAttribute(PersistenceMode.InnerProperty),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
        DefaultValue("")
        ]
        public DNJAccordionSettings Settings
        {
            get { return _settings; }
            set { _settings = value; }
        }

        /// <summary>
        /// Runs from JQueryUIControl.SaveViewState. The settings go into view state, and their
        /// ToString text becomes the plugin options, tied to this control by its client ID.
        /// </summary>
        public override void SaveSettings(ref object stateObject)
        {
            stateObject = this.Settings;
            PageHelper.AppendJQueryPlugin("#" + this.ClientID, "accordion", this.Settings.ToString(), this.Page.Header);
        }

        /// <summary>
        /// Anything that is not a DNJAccordionSettings leaves Settings null.
        /// </summary>
        public override void LoadSettings(object stateObject)
        {
            this.Settings = stateObject as DNJAccordionSettings;
        }

        /// <summary>
        /// Builds the headers and content panels of the accordion from the box list
        /// </summary>
        protected override void CreateChildControls()
        {
            base.CreateChildControls();

            // The base call has already cleared Controls, so when there are no boxes the
            // placeholder text is the only child.
            if (this.BoxList.Count == 0 && this.DesignMode)
            {
                this.Controls.Add(new LiteralControl("Accordion is empty, click here and add a page"));
            }

            int index = 0;
            foreach (DNJBox box in this.BoxList)
            {
                HtmlGenericControl h3 = new HtmlGenericControl("h3");
                HtmlAnchor anchor = new HtmlAnchor();
                // The href and the content id both join the accordion and box client IDs, so each
                // header links to its own panel.
                anchor.HRef = "#" + this.ClientID + box.ClientID;
                anchor.InnerHtml = box.Title;
                HtmlGenericControl content = new HtmlGenericControl("div");
                content.Attributes.Add("id", this.ClientID + box.ClientID);
                if (this.DesignMode)
                {
                    string state = (index == CurrentDesignBox) ? "active" : "default";
                    h3.Attributes.Add("class", "ui-accordion-header ui-helper-reset ui-state-" + state + " ui-corner-all");
                    h3.Attributes.Add("style", "padding:0px;margin:0px;height:" + 30 + "px;position:relative");
                    content.Attributes.Add("class", "ui-accordion-content ui-helper-reset ui-widget-content ui-corner-bottom ui-accordion-content-active");
                    content.Attributes.Add("style", "border:3px outset;padding:10px 5px");
                    // Panel height is the control height less 30px for each header and 30px more.
                    // A 400px accordion with 3 boxes gives 400 - 90 - 30 = 280px. The calculation
                    // uses Height.Value alone, whatever its unit.
                    content.Style.Add("height", new Unit(this.Height.Value - BoxList.Count * 30 - 30).ToString());

                    if (index != CurrentDesignBox)
                    {
                        content.Style.Add("display", "none");
                    }
                }
                // A box whose Content was set to null gets an empty panel.
                if (box.Content != null)
                    box.Content.InstantiateIn(content);
                h3.Controls.Add(anchor);
                this.Controls.Add(h3);
                this.Controls.Add(content);
                index++;
            }
        }
    }
}
