/*
 * Reads a random-generator component: a TemplateConfiguration from the Template sub-object, plus
 * the GeneratorType and GeneratorMode enums with Default and Auto passed as their defaults.
 */
using System.Collections.Generic;
using MinigameEngine.Enums;
using MinigameEngine.Utils;

namespace MinigameEngine.Configuration.Elements
{
    public class RandomGeneratorConfiguration : ComponentConfiguration
    {
        public TemplateConfiguration TemplateConfiguration { get; set; }
        public RandomGeneratorType GeneratorType { get; set; }
        public RandomGeneratorMode Mode { get; set; }

        /// <summary>
        /// base(json) runs first, so Type and Name are already set before the generator-specific
        /// keys are read.
        /// </summary>
        public RandomGeneratorConfiguration(Dictionary<string, object> json) : base(json)
        {
            TemplateConfiguration = new TemplateConfiguration(json.GetDict(ConfigConstants.Template));

            GeneratorType = json.GetValue(ConfigConstants.RandomGeneratorType, RandomGeneratorType.Default);
            Mode = json.GetValue(ConfigConstants.RandomGeneratorMode, RandomGeneratorMode.Auto);
        }
    }
}
