/*
 * Designer that registers the DNJ helper with the designer's web application service before the
 * composite control designer builds the design-time HTML.
 */
using System.Web.UI;
using System.Web.UI.Design;
using Org.Evribex.DNJ.Helpers;
using Org.Evribex.DNJ.http;

namespace Org.Evribex.DNJ.UI.Design.WebControls
{
    public class JQueryUIControlDesigner : System.Web.UI.Design.WebControls.CompositeControlDesigner
    {
        public override string GetDesignTimeHtml()
        {
            IWebApplication webApp = (IWebApplication)base.GetService(typeof(IWebApplication));
            DNJHttpHelper.RegisterInComponent(webApp, true, false);
            return base.GetDesignTimeHtml();
        }
    }
}
