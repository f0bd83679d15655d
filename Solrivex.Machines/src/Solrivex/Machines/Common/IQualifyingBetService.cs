/*
 * Holds qualifying bets keyed by feature name string, a settable lock flag for the gauges, and
 * QualifyingBetChanged, an event with no arguments.
 */
using System;
using System.Collections.Generic;

namespace Solrivex.Machines.Common
{
    public interface IQualifyingBetService
    {
        event Action QualifyingBetChanged;
        Dictionary<string, double> FeatureQualifyingBets { get; }

        bool QbGaugesLocked
        {
            get;
            set;
        }
    }
}
