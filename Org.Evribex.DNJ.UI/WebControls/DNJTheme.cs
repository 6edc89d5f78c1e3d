/*
 * A placeholder control that renders one theme as a link. The href of the anchor comes from
 * CssUrl, and the anchor contains the thumbnail image and the title span. Thumbnail, Title and
 * CssUrl read and write those child controls directly, so values are held by the children
 * themselves and not by separate fields. The overrides at the end change nothing except hiding
 * three inherited properties from the property grid.
 */
using Org.Evribex.DNJ.UI.Common;
using System.Security.Permissions;
using System.Web;
namespace Org.Evribex.DNJ.UI.WebControls {
    using System.ComponentModel;
    using System.Drawing.Design;
    using System.Security.Permissions;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.Design;


    [ToolboxItem(false),
    ToolboxData("<{0}:DNJTheme runat=server></{0}:DNJTheme>"),
    ParseChildren(true),
    PersistChildren(false)]
    public class DNJTheme : PlaceHolder {
        /// <summary>
        /// The children are created along with the control, so the property setters can store
        /// values in them before CreateChildControls runs.
        /// </summary>
        private HtmlAnchor cssAnchor = new HtmlAnchor();
        private HtmlImage thumbnail = new HtmlImage();
        private HtmlGenericControl title = new HtmlGenericControl("span");
        public DNJTheme()
        {
                
        }
        [Editor(typeof(UrlEditor), typeof(UITypeEditor))]
        public string Thumbnail {
            get { return thumbnail.Src; }
            set { thumbnail.Src = value; }
        }
        public string Title {
            get { return title.InnerText; }
            set { title.InnerText = value; }
        }
        [Editor(typeof(UrlEditor), typeof(UITypeEditor))]
        public string CssUrl {
            get { return cssAnchor.HRef; }
            set { cssAnchor.HRef = value; }
        }
        /// <summary>
        /// Builds the tree as an anchor holding the image followed by the span, so the thumbnail
        /// renders before the title inside one link.
        /// </summary>
        protected override void CreateChildControls() {
            // Clearing first makes the anchor the only child, whatever the collection held before
            // this call.
            this.Controls.Clear();  
            cssAnchor.Controls.Add(thumbnail);
            cssAnchor.Controls.Add(title);
            this.Controls.Add(cssAnchor);
        }
        /// <summary>
        /// Browsable(false) on these pass-through overrides hides them from the property grid
        /// without changing their behaviour.
        /// </summary>
        [Browsable(false)]
        public override bool EnableTheming {        
            get { return base.EnableTheming; }
            set { base.EnableTheming = value; }
        }
        [Browsable(false)]
        public override bool EnableViewState {
            get { return base.EnableViewState; }
            set { base.EnableViewState = value; }
        }
        [Browsable(false)]
        public override bool Visible {
            get { return base.Visible; }
            set { base.Visible = value; }
        }

    }
}
