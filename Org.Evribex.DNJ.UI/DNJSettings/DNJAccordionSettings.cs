using System;

namespace Org.Evribex.DNJ.UI.DNJSettings
{
    /// <summary>
    /// The accordion's options, set through the indexer, e.g. Settings["collapsible"] = true.
    /// </summary>
    [Serializable]
    public class DNJAccordionSettings : Settings.GenericSettingsObject
    {
    }
}
