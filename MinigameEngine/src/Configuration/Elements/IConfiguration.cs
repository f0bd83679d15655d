/*
 * Top-level configuration: the list of rounds and the shared resource sets.
 */
namespace MinigameEngine.Configuration.Elements
{
    using System.Collections.Generic;

    public interface
        IConfiguration
    {
        IList<RoundConfiguration> Rounds { get; }

        IList<ResourcesConfiguration> SharedResources { get; }
    }
}
