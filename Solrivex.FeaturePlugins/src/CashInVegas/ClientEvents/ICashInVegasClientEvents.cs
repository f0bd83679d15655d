/*
 * Reports cash in vegas map, reward, panel, mystery chip and challenge popup events using the
 * enums from ServiceCustomEvents.
 */
namespace Solrivex.FeaturePlugins.CashInVegas.ClientEvents
{
	public interface ICashInVegasClientEvents
	{
	    /// <summary>
	    /// additionalParams and subFeature both default to null, so a caller may pass only the
	    /// event value.
	    /// </summary>
	    void CashInVegasMap(CashInVegasMapEventValue value, string additionalParams = null, string subFeature = null);
	    void StepReward(CashInVegasStepRewardEventValue value, int mapIndex, int stepIndex);
	    void StationReward(CashInVegasStationRewardEventValue value, int mapIndex, int stepIndex);
	    void GrandPrizeReward(CashInVegasGrandPrizeRewardEventValue value);

        void CashInVegasPanel(CashInVegasPanelEventValue value);

        void MysteryChip(CashInVegasMysteryChipEventValue value);
        /// <summary>
        /// These two calls have the same parameter shape as the candyland magic challenge popup
        /// calls.
        /// </summary>
        void StartChallengePopup(CashInVegasStartChallengePopupEventValue value, int mapIndex, double progress);
        void RewardChallengePopup(CashInVegasRewardChallengePopupEventValue value, int mapIndex, double progress);
    }
}
