/*
 * Parameterless exception type carrying no message or data of its own.
 */
using System;

namespace Solrivex.FeaturePlugins.CashInVegas.Services
{
    public class CashInVegasInvalidConfigurationException : Exception
    {
        public CashInVegasInvalidConfigurationException()
        {
        }
    }
}
