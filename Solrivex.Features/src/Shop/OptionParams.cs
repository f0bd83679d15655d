namespace Solrivex.Features.Shop
{
    /// <summary>
    /// Parameters of Shop Options
    /// </summary>
    public static class OptionParams
    {
        /// <summary>
        /// Number of gems in Pack, Gems
        /// </summary>
        public const string Count = "count";

        /// <summary>
        /// Bonus value in Piggy Prize
        /// </summary>
        public const string Value = "value";

        /// <summary>
        /// Multiplier of session prize
        /// </summary>
        public const string Multiplier = "multiplier";

        /// <summary>
        /// Duration of boost effect (in minutes)
        /// </summary>
        public const string Duration = "duration";

        /// <summary>
        /// Duration of boost effect (in milliseconds)
        /// </summary>
        public const string DurationMs = "durationMs";

        /// <summary>
        /// Subscription type (VIP or ELITE)
        /// </summary>
        public const string SubscriptionType = "subscription_type";

        /// <summary>
        /// Subscription duration (in days)
        /// </summary>
        public const string Days = "days";

        /// <summary>
        /// Here to which machine should be unlock parameters.
        /// </summary>
        public const string MachineId = "machine_id";

        /// <summary>
        /// Triple fun spin multiplied round
        /// </summary>
        public const string Round = "round";
    }
}
