// Stand-in for the design host's IWebApplication (Visual Studio hands the real one to designers):
// OpenWebConfiguration opens the web.config file at the given path; nothing else is called.
using System;
using System.Configuration;
using System.Web.UI.Design;

namespace Org.Evribex.DNJ.Stubs
{
    public class WebApplicationStub : IWebApplication
    {
        private readonly string webConfigPath;

        public WebApplicationStub(string webConfigPath)
        {
            this.webConfigPath = webConfigPath;
        }

        public Configuration OpenWebConfiguration(bool isReadOnly)
        {
            return ConfigurationManager.OpenMappedExeConfiguration(new ExeConfigurationFileMap { ExeConfigFilename = webConfigPath }, ConfigurationUserLevel.None);
        }

        public IProjectItem RootProjectItem
        {
            get { throw new NotSupportedException(); }
        }

        public IProjectItem GetProjectItemFromUrl(string appRelativeUrl)
        {
            throw new NotSupportedException();
        }

        public object GetService(Type serviceType)
        {
            return null;
        }
    }
}
