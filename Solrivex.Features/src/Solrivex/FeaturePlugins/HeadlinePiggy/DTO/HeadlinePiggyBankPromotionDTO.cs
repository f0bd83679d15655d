/*
 * Describes one piggy bank promotion; each field is nullable, so a value missing from the payload
 * stays null.
 */
namespace Solrivex.FeaturePlugins.HeadlinePiggy.DTO
{
    public class HeadlinePiggyBankPromotionDTO
    {
        public double? FinalValue;
        public bool? HighRollerOnly;
        public double? Multiplier;
        public string PromotionType;
        public long? TimeToEndMS;
    }
}
