/*
 * Exception type with only a parameterless constructor, so it carries no message.
 */
using System;

namespace Solrivex.FeaturePlugins.Halloween.Services
{
    public class HalloweenInvalidConfigurationException : Exception
    {
        public HalloweenInvalidConfigurationException() { }
    }
}
