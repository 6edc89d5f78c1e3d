using System;

namespace Org.Evribex.DNJ.UI.DNJSettings
{
    /// <summary>
    /// A widget event handler known by its Name: as an option value it refers to the page's
    /// function of that name, e.g. {close:onClose}.
    /// </summary>
    [Serializable]
    public class UIEventFunction : Settings.ClientFunction
    {
        public UIEventFunction(string name)
            : base(name)
        {
        }

        public override string ToString()
        {
            return this.Name;
        }
    }
}
