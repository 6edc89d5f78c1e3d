/*
 * Base for controls built from a list of DNJBox items parsed from the control's inner markup. In
 * design mode it swaps the outer span for a block div so the panels stack, and it tracks which box
 * the designer shows through CurrentDesignBox. Subclasses build the boxes in CreateChildControls
 * after calling this base, which empties Controls.
 */
using System;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;
using Org.Evribex.DNJ.Helpers;
using Org.Evribex.DNJ.http;
using System.IO;
using System.ComponentModel;
using Org.Evribex.DNJ.UI.Common;

namespace Org.Evribex.DNJ.UI.WebControls
{
    [PersistChildren(false),
    ParseChildren(true, "BoxList")]
    public abstract class DNJMultiboxControl : JQueryUIControl
    {
        private DNJBoxCollection _boxList = new DNJBoxCollection();
        private int _currentDesignBox;

        [
        Category("$.DNJ Settings"),
        PersistenceModeAttribute(PersistenceMode.InnerProperty),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
        MergableProperty(false)
        ]
        public DNJBoxCollection BoxList
        {
            // Recreates the collection if it is null, so callers never get a null BoxList.
            get
            {
                if (_boxList == null)
                    this._boxList = new DNJBoxCollection();
                return this._boxList;
            }
        }

        [
        Browsable(false),
        PersistenceModeAttribute(PersistenceMode.InnerProperty),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
        ]
        public int CurrentDesignBox
        {
            get
            {
                return _currentDesignBox;
            }
            set
            {
                _currentDesignBox = value;
            }
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            if (this.DesignMode && _boxList.Count > 0)
            {
                // Uses CurrentDesignBox as a position; an int passes through
                // DNJBoxCollection.IndexOf unchanged.
                _boxList[_currentDesignBox].Content.InstantiateIn(this);
            }
        }

        public override void RenderBeginTag(HtmlTextWriter writer)
        {
            if (this.DesignMode)
            {
                StringBuilder sb = new StringBuilder();
                System.IO.StringWriter stringWriter = new System.IO.StringWriter(sb);
                HtmlTextWriter tempWriter = new HtmlTextWriter(stringWriter);
                base.RenderBeginTag(tempWriter);
                // The base tag is rendered into a buffer and rewritten from span to div and from
                // inline-block to block.
                writer.Write(sb.ToString().Replace("<span", "<div").Replace("inline-block", "block"));
            }
            else
            {
                base.RenderBeginTag(writer);
            }
        }
        
        public override void RenderEndTag(HtmlTextWriter writer)
        {
            if (this.DesignMode)
            {
                // Closes the div written by RenderBeginTag in design mode.
                writer.Write("</div>");
            }
            else
            {
                base.RenderEndTag(writer);
            }
        }

        protected override void CreateChildControls()
        {
            // Clearing first keeps repeated child creation from doubling the headers and panels.
            Controls.Clear();
        }
    }
}
