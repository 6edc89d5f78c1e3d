using System.Web;
using System.Web.UI.HtmlControls;
using Org.Evribex.DNJ.Config;
using Org.Evribex.DNJ.http;

namespace Org.Evribex.DNJ.Helpers
{
    public static class PageHelper
    {
        private const string StartupScriptID = "DNJStartupScript";

        /// <summary>
        /// The first call on a page adds to the header the DNJ.axd include of the registered
        /// resources and one start-up script that runs when the document is ready; every call
        /// appends $('selector').plugin(settings); to that script.
        /// </summary>
        public static void AppendJQueryPlugin(string selector, string plugin, string settings, HtmlHead header)
        {
            HtmlGenericControl startup = header.FindControl(StartupScriptID) as HtmlGenericControl;
            if (startup == null)
            {
                HtmlGenericControl include = new HtmlGenericControl("script");
                include.Attributes["type"] = "text/javascript";
                include.Attributes["src"] = header.ResolveUrl("~/" + DNJHttpHelper.HandlerPath) + "?" + HttpUtility.UrlEncode(ResourcesConfig.GetResourceString());
                header.Controls.Add(include);
                startup = new HtmlGenericControl("script");
                startup.ID = StartupScriptID;
                startup.Attributes["type"] = "text/javascript";
                startup.InnerHtml = "$(function(){});";
                header.Controls.Add(startup);
            }
            startup.InnerHtml = startup.InnerHtml.Insert(startup.InnerHtml.Length - 3, "$('" + selector + "')." + plugin + "(" + settings + ");");
        }
    }
}
