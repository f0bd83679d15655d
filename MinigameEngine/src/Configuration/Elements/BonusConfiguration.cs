/*
 * Holds a parsed bonus, made of its round configurations and its shared resource configurations.
 * Both lists are stored by reference as passed, so any change to them shows through the Rounds and
 * SharedResources getters.
 */
using System.Collections.Generic;
namespace MinigameEngine.Configuration.Elements
{
    public class BonusConfiguration : IConfiguration
    {
        private readonly IList<RoundConfiguration> _rounds;
        private readonly IList<ResourcesConfiguration> _sharedResources;

        public BonusConfiguration(string name, IList<RoundConfiguration> rounds, IList<ResourcesConfiguration> sharedResources)
        {
            Name = name;
            _rounds = rounds;
            _sharedResources = sharedResources;
        }

        /// <summary>
        /// Set only in the constructor, and JsonConfigurationReader passes null for it.
        /// </summary>
        public string Name { get; private set; }

        public IList<RoundConfiguration> Rounds
        {
            get { return _rounds; }
        }

        public IList<ResourcesConfiguration> SharedResources
        {
            get { return _sharedResources; }
        }
    }
}
