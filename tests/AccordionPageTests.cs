/*
 * Hosts a copy of the example site in its own ASP.NET application domain and drives it through
 * Runner, which runs GET and POST requests in memory and returns the response text. The tests
 * check that an accordion page puts one DNJ.axd include and one start-up script in its head. They
 * also check that the handler serves the included scripts in order, and that the start-up script
 * is written again after a postback.
 */
using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Hosting;
using Xunit;

namespace Org.Evribex.DNJ.Tests
{
    // Runs inside the ASP.NET application domain of the site; its assembly sits in the site's bin.
    public class Runner : MarshalByRefObject
    {
        /// <summary>
        /// Makes the runtime see a form post: POST verb, form content type, a content length equal
        /// to the body's byte count, and the whole body already loaded so the runtime reads nothing
        /// further.
        /// </summary>
        private class PostRequest : SimpleWorkerRequest
        {
            private readonly byte[] body;

            public PostRequest(string page, string form, TextWriter output)
                : base(page, null, output)
            {
                body = Encoding.UTF8.GetBytes(form);
            }
            public override string GetHttpVerbName() { return "POST"; }
            public override string GetKnownRequestHeader(int index)
            {
                if (index == HeaderContentType)
                    return "application/x-www-form-urlencoded";
                return index == HeaderContentLength ? body.Length.ToString() : base.GetKnownRequestHeader(index);
            }
            public override byte[] GetPreloadedEntityBody() { return body; }
            public override bool IsEntireEntityBodyIsPreloaded() { return true; }
        }

        public string Get(string page, string query)
        {
            StringWriter output = new StringWriter();
            HttpRuntime.ProcessRequest(new SimpleWorkerRequest(page, query, output));
            return output.ToString();
        }

        public string Post(string page, string form)
        {
            StringWriter output = new StringWriter();
            HttpRuntime.ProcessRequest(new PostRequest(page, form, output));
            return output.ToString();
        }
    }

    // The example site (example/Default.aspx and web.config) with the built assemblies in bin,
    // and a page of two accordions.
    public class AccordionPageTests
    {
        /// <summary>
        /// Built once and shared by both tests. It is a temporary site folder with the example page
        /// and config, the built assemblies in bin and a two-accordion page, hosted in a new
        /// application domain whose Runner comes back as a proxy.
        /// </summary>
        private static readonly Lazy<Runner> site = new Lazy<Runner>(() =>
        {
            string dir = Path.Combine(Path.GetTempPath(), "dnj-site-" + Guid.NewGuid());
            string example = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "example");
            Directory.CreateDirectory(Path.Combine(dir, "bin"));
            foreach (string file in new[] { "Default.aspx", "web.config" })
                File.Copy(Path.Combine(example, file), Path.Combine(dir, file));
            foreach (string dll in new[] { "Org.Evribex.DNJ.dll", "Org.Evribex.DNJ.UI.dll", "Org.Evribex.DNJ.Tests.dll" })
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, dll), Path.Combine(dir, "bin", dll));
            // The page has no Register directive, so the dnj prefix must come from the copied
            // web.config. The head needs runat=server because the scripts are added to it as
            // controls.
            File.WriteAllText(Path.Combine(dir, "Two.aspx"), "<%@ Page Language=\"C#\" %><html><head runat=\"server\"></head><body><form runat=\"server\">"
                + "<dnj:DNJAccordion ID=\"A1\" runat=\"server\" /><dnj:DNJAccordion ID=\"A2\" runat=\"server\" /></form></body></html>");
            return (Runner)ApplicationHost.CreateApplicationHost(typeof(Runner), "/", dir);
        });

        private static string Head(string html)
        {
            return html.Substring(0, html.IndexOf("</head>"));
        }

        /// <summary>
        /// Returns the hidden field as &amp;name=urlencoded-value for a form body, or an empty
        /// string when the page has no such field. The pattern expects the attributes in the order
        /// name, id, value.
        /// </summary>
        private static string Field(string html, string name)
        {
            Match m = Regex.Match(html, "name=\"" + name + "\" id=\"" + name + "\" value=\"([^\"]*)\"");
            return m.Success ? "&" + name + "=" + HttpUtility.UrlEncode(m.Groups[1].Value) : "";
        }

        [Fact]
        public void AccordionPageIncludesItsScriptsAndStartsThePlugin()
        {
            string html = site.Value.Get("Default.aspx", null);
            Assert.Contains("<h3><a href=\"#Accordion1Box2\">Second</a></h3><div id=\"Accordion1Box2\">", html.Replace("\r", "").Replace("\n", ""));
            Assert.Contains("The third panel.", html);
            string head = Head(html);
            Assert.Contains("$(function(){$('#Accordion1').accordion({collapsible:true});});", head);
            string query = Regex.Match(head, "src=\"/DNJ\\.axd\\?([^\"]*)\"").Groups[1].Value;
            // Every resource name is followed by a comma, so the decoded query ends with one.
            Assert.Equal("jquery,ui[jquery-ui,dnj],", HttpUtility.UrlDecode(query));

            string js = site.Value.Get("DNJ.axd", query);
            // Each marker text occurs in one script, so the order check shows jQuery, then jQuery
            // UI, then the dnj script.
            int jquery = js.IndexOf("jQuery JavaScript Library"), ui = js.IndexOf("jQuery UI - v1.14"), dnj = js.IndexOf("function dnjDefaultEvent");
            Assert.True(jquery >= 0 && jquery < ui && ui < dnj, js.Length.ToString());

            // PostBack=Post+back posts the button. The state fields are copied from the first
            // response so that the page accepts the postback.
            string form = "PostBack=Post+back" + Field(html, "__VIEWSTATE") + Field(html, "__EVENTVALIDATION") + Field(html, "__VIEWSTATEGENERATOR");
            string after = site.Value.Post("Default.aspx", form);
            Assert.Contains("$(function(){$('#Accordion1').accordion({collapsible:true});});", Head(after));
        }

        [Fact]
        public void TwoAccordionsShareOneIncludeAndOneStartUpScript()
        {
            string head = Head(site.Value.Get("Two.aspx", null));
            Assert.Single(Regex.Matches(head, "DNJ\\.axd"));
            // Each call is inserted before the closing "});" of "$(function(){});", so A2's call
            // lands after A1's inside the same function.
            Assert.Contains("$(function(){$('#A1').accordion();$('#A2').accordion();});", head);
        }
    }
}
