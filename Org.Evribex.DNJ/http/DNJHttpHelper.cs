using System.Configuration;
using System.IO;
using System.Web;
using System.Web.Configuration;
using System.Web.UI.Design;
using Org.Evribex.DNJ.Config;

namespace Org.Evribex.DNJ.http
{
    /// <summary>
    /// HTTP handler registered at DNJ.axd. Its query is a resource string such as
    /// jquery,ui[jquery-ui,dnj], and it writes each registered resource named there, in that order:
    /// the embedded script of its assembly, then its InnerScript.
    /// </summary>
    public class DNJHttpHelper : IHttpHandler
    {
        public const string HandlerPath = "DNJ.axd";

        public bool IsReusable
        {
            get
            {
                return true;
            }
        }

        public void ProcessRequest(HttpContext context)
        {
            context.Response.ContentType = "text/javascript";
            string group = "";
            foreach (string entry in HttpUtility.UrlDecode(context.Request.Url.Query.TrimStart('?')).Split(','))
            {
                // "ui[jquery-ui" opens group ui, and "dnj]" is its last child.
                string id = entry;
                if (id.IndexOf('[') >= 0)
                {
                    group = id.Substring(0, id.IndexOf('[')) + ".";
                    id = id.Substring(id.IndexOf('[') + 1);
                }
                DNJResource r = ResourcesConfig.Resources[group + id.TrimEnd(']')] as DNJResource;
                if (id.EndsWith("]"))
                    group = "";
                if (r == null)
                    continue;
                Stream script = System.Reflection.Assembly.Load(r.Assembly).GetManifestResourceStream(r.Assembly + ".Resources.js." + r.ID + ".js");
                if (script != null)
                {
                    using (StreamReader reader = new StreamReader(script))
                        context.Response.Write(reader.ReadToEnd());
                }
                context.Response.Write("\n" + r.InnerScript + "\n");
            }
        }

        /// <summary>
        /// Adds the handler entry to the web application's web.config when it is missing, or in
        /// place of the existing one when replaceExisting is true; saveConfig writes the file.
        /// </summary>
        public static void RegisterInComponent(IWebApplication webApp, bool saveConfig, bool replaceExisting)
        {
            Configuration config = webApp.OpenWebConfiguration(false);
            HttpHandlersSection section = (HttpHandlersSection)config.GetSection("system.web/httpHandlers");
            HttpHandlerAction existing = null;
            foreach (HttpHandlerAction action in section.Handlers)
            {
                if (action.Path == HandlerPath)
                    existing = action;
            }
            if (existing != null)
            {
                if (!replaceExisting)
                    return;
                section.Handlers.Remove(existing);
            }
            section.Handlers.Add(new HttpHandlerAction(HandlerPath, typeof(DNJHttpHelper).FullName + ", " + typeof(DNJHttpHelper).Assembly.GetName().Name, "*"));
            if (saveConfig)
                config.Save();
        }
    }
}
