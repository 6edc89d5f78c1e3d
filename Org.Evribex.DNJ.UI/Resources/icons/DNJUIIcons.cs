/*
 * Empty class that serves as the type anchor for the DNJAccordion toolbox bitmap.
 */
using System.Security.Permissions;
using System.Web;
namespace Org.Evribex.DNJ.UI.Resources.icons
{
    [AspNetHostingPermission(SecurityAction.Demand, Level = AspNetHostingPermissionLevel.Minimal)]
    public class DNJUIIcons
    {
    }
}
