/*
 * Component configuration that reads the JSON "SelectAction" key into a typed SelectAction on top
 * of the base component settings.
 */
using System.Collections.Generic;
using MinigameEngine.Enums;
using MinigameEngine.Utils;

namespace MinigameEngine.Configuration.Elements
{
	public class SenderSetConfiguration : ComponentConfiguration
    {
	    public SelectAction SelectAction { get; private set; }

		public SenderSetConfiguration(Dictionary<string, object> json) : base(json)
		{
			this.SelectAction = json.GetValue<SelectAction>("SelectAction");
		}
	}
}
