/*
 * Tests the static resource registry: the resource string it builds, the order in which embedded
 * lists and added resources appear, and what the DNJ.axd handler writes for a given query.
 */
using System.Collections.Generic;
using System.IO;
using System.Web;
using Org.Evribex.DNJ.Config;
using Org.Evribex.DNJ.http;
using Xunit;

namespace Org.Evribex.DNJ.Tests
{
    // The registry is static: every test here starts from an empty one.
    public class ResourcesConfigTests
    {
        public ResourcesConfigTests()
        {
            ResourcesConfig.Resources.Clear();
        }

        private static DNJResource Group(string id, params string[] children)
        {
            DNJResource group = new DNJResource { ID = id };
            foreach (string child in children)
                group.Resources.Add(new DNJResource(child, "A"));
            return group;
        }

        [Fact]
        public void ResourceStringKeepsOrderAndGroupsWhoseNamesEndOneAnother()
        {
            // Group "b" is the end of the name "ab", yet each keeps its own children. Every entry,
            // group or not, is followed by a comma.
            ResourcesConfig.AddResourcesList(new List<DNJResource> { new DNJResource("jquery", "A"), Group("ab", "x"), Group("b", "y", "z") });
            Assert.Equal("jquery,ab[x],b[y,z],", ResourcesConfig.GetResourceString());
        }

        [Fact]
        public void EmbeddedListsLoadAfterAResourceAddedBefore()
        {
            ResourcesConfig.AddResource("plugin", "Org.Evribex.DNJ.UI");
            ResourcesConfig.LoadConfig("Org.Evribex.DNJ", "Resources.js.resources.xml");
            ResourcesConfig.LoadConfig("Org.Evribex.DNJ.UI", "Resources.js.ui.resources.xml");
            // The entries from the two loaded lists come before plugin, though plugin was added
            // first.
            Assert.Equal("jquery,ui[jquery-ui,dnj],plugin,", ResourcesConfig.GetResourceString());
        }

        [Fact]
        public void HandlerWritesNamedScriptsInOrderWithInnerScript()
        {
            ResourcesConfig.AddResource("jquery", "Org.Evribex.DNJ");
            // The key is group name, dot, child ID, which is the form the handler looks up for
            // ui[dnj].
            ResourcesConfig.AddResource("ui.dnj", "Org.Evribex.DNJ.UI");
            ResourcesConfig.AddResourceInnerScript("ui.dnj", "var inner = 1;");
            StringWriter output = new StringWriter();
            // The query decodes to ui[dnj],unknown,jquery. ui[dnj] opens and closes group ui and
            // finds ui.dnj, unknown is skipped, and jquery follows, so the dnj script and its
            // inner script come before jQuery.
            HttpContext context = new HttpContext(new HttpRequest("DNJ.axd", "http://localhost/DNJ.axd?ui%5Bdnj%5D,unknown,jquery", "ui%5Bdnj%5D,unknown,jquery"), new HttpResponse(output));
            new DNJHttpHelper().ProcessRequest(context);
            string js = output.ToString();
            Assert.Equal("text/javascript", context.Response.ContentType);
            Assert.True(js.IndexOf("function dnjDefaultEvent") >= 0);
            Assert.True(js.IndexOf("function dnjDefaultEvent") < js.IndexOf("var inner = 1;"));
            Assert.True(js.IndexOf("var inner = 1;") < js.IndexOf("jQuery JavaScript Library"));
        }
    }
}
