/*
 * Holds string constants, each one beginning with a "$" sign.
 */
using System.Diagnostics.CodeAnalysis;

namespace Solrivex.Common.Services
{
	public static class Variables
	{
        public const string Root = "$ROOT";
        public const string Settings = "$SETTINGS";
        public const string Icons = "$ICONS";
        public const string FreeSpinsLevelUp = "$FREE_SPINS_LEVEL_UP";
        public const string Games = "$GAMES";
        public const string Cache = "$CACHE";
        public const string Logs = "$LOGS";
        /// <summary>
        /// Dev's value is "$Dev", in mixed case unlike every other constant here, so any code
        /// comparing against it must use this exact spelling.
        /// </summary>
        public const string Dev = "$Dev";
        public const string Patch = "$PATCH";
        public const string FeaturePatch = "$FEATURE_PATCH";
    }
}
