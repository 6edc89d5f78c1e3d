/*
 * Defines a box that a multibox control turns into one panel, holding a title, a content URL with
 * an Ajax flag, and a content template. DNJTemplate is the default template and adds nothing, so a
 * new box has non-null, empty content.
 */
using System.Web.UI;
using System.Web.UI.WebControls.WebParts;
using System.Security.Permissions;
using Org.Evribex.DNJ;
using System.ComponentModel;
using System.Drawing.Design;
using System.Web.UI.Design;
using System.Web.UI.Design.WebControls;

namespace Org.Evribex.DNJ.UI.WebControls
{
    /// <summary>
    /// Template that instantiates nothing; it fills Content until markup supplies a real template.
    /// </summary>
    public class DNJTemplate : ITemplate
    {
        public void InstantiateIn(Control container) { }
    }

    /// <summary>
    /// Class used to declare an instance of a DNJ Box.
    /// </summary>
    [ParseChildren(true),
    PersistChildren(false),
    DefaultProperty("Title"),
    ToolboxData("<{0}:DNJBox runat=server></{0}:DNJBox>"),

    ToolboxItem(false)
    ]
    public class DNJBox : System.Web.UI.WebControls.PlaceHolder
    { 
        /// <summary>
        /// Title and ContentUrl start empty rather than null.
        /// </summary>
        private bool _ajax = false;
        private string _title, _contentUrl;
        /// <summary>
        /// Read by DNJAccordion.CreateChildControls and DNJMultiboxControl.OnPreRender, which
        /// instantiate it into a panel div or into the control itself.
        /// </summary>
        private ITemplate _content;
        
        public DNJBox()
        {
            _title = "";
            _contentUrl = "";
            _content = new DNJTemplate();
        }
        
        /// <summary>
        /// Returns Title, so a box is shown by its title wherever it is turned into text.
        /// </summary>
        public override string ToString()
        {
            return this.Title;
        }

        public string Title
        {
            get
            {
                return _title;
            }
            set
            {
                _title = value;
            }
        }

        [
        Description("The url of ajax content : content is loaded from this url if ajax is enabled"),
        DefaultValue(""),
        Editor(typeof(UrlEditor), typeof(UITypeEditor))
        ]
        public string ContentUrl
        {
            get
            {
                return _contentUrl;
            }
            set
            {
                _contentUrl = value;
            }
        }

        /// <summary>
        /// Ajax sets whether the content of the box is to be called using ajax
        /// </summary>

        [
        Description("If true, the content of the box will be loaded using AJAX, from the specified URL"),
        DefaultValue(false)
        ]
        public bool Ajax
        {
            get
            {
                return _ajax;
            }
            set
            {
                _ajax = value;
            }
        }

        /// <summary>
        /// Parsed from an inner element of the box markup, because ParseChildren(true) treats child
        /// elements as properties.
        /// </summary>
        [
        PersistenceModeAttribute(PersistenceMode.InnerProperty),
        Browsable(false)
        ]
        public virtual ITemplate Content
        {
            get { return _content; }
            set { _content = value; }
        }

        /// <summary>
        /// These overrides keep the base behaviour and only hide the properties from the property
        /// grid.
        /// </summary>
        [
        Browsable(false)
        ]
        public override bool EnableTheming
        {
            get { return base.EnableTheming; }
            set { base.EnableTheming = value; }
        }

        [
        Browsable(false)
        ]
        public override bool EnableViewState
        {
            get { return base.EnableViewState; }
            set { base.EnableViewState = value; }
        }

        [
        Browsable(false)
        ]
        public override bool Visible {
            get { return base.Visible; }
            set { base.Visible = value; }
        }

    }
}
