/*
 * Holds a format string and a count read from JSON; Count is 1 when the "Count" key is absent.
 */
using System.Collections.Generic;
using MinigameEngine.Utils;

namespace MinigameEngine.Configuration.Elements
{
    public class TemplateConfiguration
    {
        public string Format { get; private set; }
        public int Count { get; private set; }

        public TemplateConfiguration(Dictionary<string, object> json)
        {
            Format = json.GetValue<string>("Format");
            Count = json.GetValue("Count", 1);
        }
    }
}
