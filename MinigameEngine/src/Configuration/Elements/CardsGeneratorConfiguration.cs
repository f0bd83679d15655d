/*
 * Component configuration with no settings of its own. Its constructor only hands the JSON to
 * ComponentConfiguration for Type and Name.
 */
using System.Collections.Generic;
using MinigameEngine.Enums;
using MinigameEngine.Utils;


namespace MinigameEngine.Configuration.Elements
{
    public class CardsGeneratorConfiguration : ComponentConfiguration
    {
        public CardsGeneratorConfiguration(Dictionary<string, object> json)
            : base(json)
        {

        }
    }
}
