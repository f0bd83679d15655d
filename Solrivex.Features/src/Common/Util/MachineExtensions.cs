/*
 * Extension helpers over a Machine record. The label predicates each pass a fixed label string to
 * HasLabel, which looks it up in the machine's Labels list. GetSizeType narrows SizeType to a
 * small set of known layouts. TryGetParam reads typed values from the string map that
 * ExtractParameters builds from ActionParams.
 */
using System;
using System.Collections.Generic;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Game.Dto;
using MetroLog;

namespace Solrivex.Features.Common.Util
{
    /// <summary>
    /// Label checks are exact, case-sensitive matches against the machine's label list.
    /// </summary>
    public static class MachineExtensions
    {
        /// <summary>
        /// Used only by TryGetParam, to report a parameter value that could not be converted.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("MachineExtensions");
        /// <summary>
        /// HasLabel compares against these exact strings, so editing one changes which machines
        /// each predicate matches.
        /// </summary>
        private const string LabelNew = "new";
        private const string OpenToday = "open_today";
        private const string LabelFeatured = "featured";
        private const string LabelFeaturedQuietly = "featured_quietly";
        private const string LabelComingSoon = "coming_soon";
        private const string LabelMaintenance = "maintenance";
        private const string LabelSubscription = "subscription";
        private const string LabelUpdateRequired = "update_required";
        private const string LabelHot = "hot";
        private const string VIPHighLimit = "vip_high_limit";
        private const string VIPExclusive = "vip_exclusive";
        private const string VIPFreeSpins = "vip_free_spins";
        private const string WoFIcon = "wof_icon";
        private const string EarlyAccess = "early_access";
        private const string OneTimeEntry = "one_time_entry";
        /// <summary>
        /// Any other size type, including null, falls back to "1x1".
        /// </summary>
        private static readonly HashSet<string> KnownTypes = new HashSet<string> { "1x1", "1x2", "2x1", "2x2" };

        /// <summary>
        /// The label predicates are independent: a machine carrying several labels, for example
        /// both vip_exclusive and hot, returns true from each matching predicate.
        /// </summary>
        public static bool IsVIPHighLimit(this Machine machine)
        {
            return machine.HasLabel(VIPHighLimit);
        }

        public static bool IsVIPExclusive(this Machine machine)
        {
            return machine.HasLabel(VIPExclusive);
        }

        public static bool IsVIPFreeSpins(this Machine machine)
        {
            return machine.HasLabel(VIPFreeSpins);
        }

        public static bool IsWoFIcon(this Machine machine)
        {
            return machine.HasLabel(WoFIcon);
        }

        public static bool IsEarlyAccess(this Machine machine)
        {
            return machine.HasLabel(EarlyAccess);
        }

        public static bool IsOneTimeEntry(this Machine machine)
        {
            return machine.HasLabel(OneTimeEntry);
        }

        public static bool IsNew(this Machine machine)
        {
            return machine.HasLabel(LabelNew);
        }

        public static bool IsOpenToday(this Machine machine)
        {
            return machine.HasLabel(OpenToday);
        }

        public static bool IsHot(this Machine machine)
        {
            return machine.HasLabel(LabelHot);
        }

        public static bool IsFeatured(this Machine machine)
        {
            return machine.HasLabel(LabelFeatured);
        }

        public static bool IsFeaturedQuietly(this Machine machine)
        {
            return machine.HasLabel(LabelFeaturedQuietly);
        }

        public static bool IsComingSoon(this Machine machine)
        {
            return machine.HasLabel(LabelComingSoon);
        }

        public static bool IsMaintenance(this Machine machine)
        {
            return machine.HasLabel(LabelMaintenance);
        }

        public static bool IsSubscription(this Machine machine)
        {
            return machine.HasLabel(LabelSubscription);
        }

        public static bool IsUpdateRequired(this Machine machine)
        {
            return machine.HasLabel(LabelUpdateRequired);
        }

        /// <summary>
        /// A null machine throws NullReferenceException when Labels is read, because an extension
        /// method does not guard its receiver.
        /// </summary>
        public static bool HasLabel(this Machine machine, string label)
        {
            // A null label list counts as having no labels.
            return machine.Labels != null && machine.Labels.Contains(label);
        }

        /// <summary>
        /// The check is an ordinal, case-sensitive string comparison, so "Empty" or a null Id
        /// returns false.
        /// </summary>
        public static bool IsEmpty(this Machine machine)
        {
            return machine.Id == "empty";
        }

        public static string GetSizeType(this Machine machine)
        {
            // For example, "2x1" is returned unchanged, while "3x1" or "2X2" is not in the set and
            // comes back as "1x1".
            return KnownTypes.Contains(machine.SizeType) ? machine.SizeType : "1x1";
        }

        /// <summary>
        /// Returns def when the parameter is missing or cannot be converted. Conversion uses
        /// Convert.ChangeType with the current culture, so for example a decimal separator in a
        /// number depends on culture.
        /// </summary>
        public static T TryGetParam<T>(this Machine machine, string parName, T def = default)
        {
            // The dictionary is rebuilt from ActionParams on every call, so reading several
            // parameters walks the list once per read.
            var parameters = machine.ExtractParameters();
            // A missing key returns def without logging; only a present value that fails
            // conversion is logged.
            if (!parameters.ContainsKey(parName)) return def;

            try
            {
                // For example, a value of "abc" read as int makes ChangeType throw
                // FormatException, which is logged below, and def is returned.
                return (T)Convert.ChangeType(parameters[parName], typeof(T));
            }
            catch (Exception e)
            {
                Log.Error($"Can't parse machine {machine.Id} parameter {parName} with value {parameters[parName]} as type {typeof(T)}", e);
            }
            return def;
        }

        /// <summary>
        /// Every action param is cast to KeyValueActionParam_String, so a param of another type
        /// throws InvalidCastException here. A duplicate key keeps the last value.
        /// </summary>
        public static IDictionary<string, string> ExtractParameters(this Machine machine)
        {
            var dict = new Dictionary<string, string>();
            // With no action params the map is empty, so every TryGetParam call returns its
            // default.
            if (machine.ActionParams == null) return dict;
            foreach (var actionParam in machine.ActionParams)
            {
                // A null key makes the Dictionary indexer throw ArgumentNullException.
                dict[actionParam.Key] = actionParam.Value;
            }
            return dict;
        }
    }
}
