/*
 * An empty class whose only content is a demand for minimal ASP.NET hosting permission.
 */
using System.Resources;
using System.Security.Permissions;
using System.Web;
using System.Web.Security;

namespace Org.Evribex.DNJ.UI.Resources.js.ui
{
    [AspNetHostingPermission(SecurityAction.Demand, Level = AspNetHostingPermissionLevel.Minimal)]
    public class JQueryUI
    {
    }
}
