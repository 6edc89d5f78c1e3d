namespace Org.Evribex.DNJ.UI.Design.WebControls
{
    /// <summary>
    /// Designer of DNJAccordion: the jQuery UI control designer.
    /// </summary>
    public class DNJAccordionControlDesigner : JQueryUIControlDesigner
    {
    }
}
