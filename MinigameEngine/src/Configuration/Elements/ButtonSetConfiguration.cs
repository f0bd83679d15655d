/*
 * Reads a button-set component's settings on top of the Type and Name that ComponentConfiguration
 * handles. It wraps the template sub-objects in TemplateConfiguration and turns the server index
 * value into a list.
 */
using System.Collections.Generic;
using MinigameEngine.Enums;
using MinigameEngine.Utils;
using System;
using System.Linq;

namespace MinigameEngine.Configuration.Elements
{
    public class ButtonSetConfiguration : ComponentConfiguration
    {
        public ButtonSetConfiguration(Dictionary<string, object> json) : base(json)
        {
            // SelectAction.None and DisableTouchTrigger.Auto are passed as the defaults, and
            // SendValue gets 0.
            SelectAction = json.GetValue(ConfigConstants.SelectAction, SelectAction.None);
            DisableTouchTrigger = json.GetValue(ConfigConstants.DisableTouchTrigger, DisableTouchTrigger.Auto);

            SendValue = json.GetValue(ConfigConstants.SendValue, 0);

            Template = new TemplateConfiguration(json.GetDict(ConfigConstants.Template));
            // IndexesTemplate stays null when its key is missing, whereas Template is always built
            // from whatever GetDict returns.
            IndexesTemplate = json.ContainsKey(ConfigConstants.IndexesTemplate) ? new TemplateConfiguration(json.GetDict(ConfigConstants.IndexesTemplate)) : null;

            // A ServerIndex of 5 gives [5], and an array such as [1, 2] gives [1, 2]. Any other
            // type leaves the list empty. An array element that is not a boxed Int32 makes Cast
            // throw.
            ServerIndexes = new List<int>();
            if (json.ContainsKey(ConfigConstants.ServerIndex))
            {
                var obj = json[ConfigConstants.ServerIndex];
                if (obj is Int32)
                {
                    ServerIndexes.Add((Int32)obj);
                }
                else if (obj is Object[])
                {
                    ServerIndexes.AddRange(((Object[])obj).Cast<Int32>());
                }
            }
        }

        public TemplateConfiguration Template { get; private set; }
        public TemplateConfiguration IndexesTemplate { get; private set; }

        public SelectAction SelectAction { get; private set; }

        [Obsolete]
        public DisableTouchTrigger DisableTouchTrigger { get; private set; }
        public int SendValue { get; private set; }
        public List<Int32> ServerIndexes { get; private set; }

    }
}
