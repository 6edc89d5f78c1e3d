/*
 * A class with only an empty constructor; its sole effect is the attribute demanding minimal
 * ASP.NET hosting permission.
 */
using System.CodeDom.Compiler;
using System.Security.Permissions;
using System.Web;
using System.Web.UI;

namespace Org.Evribex.DNJ.UI.Resources.designer
{
    [AspNetHostingPermission(SecurityAction.Demand, Level = AspNetHostingPermissionLevel.Minimal)]
    public class DNJUIDesignerResources
    {
        public DNJUIDesignerResources()
        {
        }
    }
}
