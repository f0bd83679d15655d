/*
 * Extends the shared component settings with a template read from the Template sub-object and the
 * text given under HistoryMessageProperty.
 */
using System.Collections.Generic;
using MinigameEngine.Enums;
using MinigameEngine.Utils;
namespace MinigameEngine.Configuration.Elements
{
    public class HistoryItemsConfiguration : ComponentConfiguration
    {
        /// <summary>
        /// Both properties have public setters, so the values read in the constructor can be
        /// replaced later.
        /// </summary>
        public TemplateConfiguration TemplateConfiguration { get; set; }

        public string HistoryMessageProperty { get; set; }

        public HistoryItemsConfiguration(Dictionary<string, object> json)
            : base(json)
        {
            TemplateConfiguration = new TemplateConfiguration(json.GetDict(ConfigConstants.Template));
            HistoryMessageProperty = json.GetValue<string>(ConfigConstants.HistoryMessageProperty);
        }
    }
}
