/*
 * Saves, loads and clears the affiliate, campaign and tracker ids plus optional ad ids, with a
 * bool success result for save and load.
 */
namespace Solrivex.Common
{
	public interface ILaunchOptionsStore
	{
		bool TrySave(string affiliateId, string campaignId, string trackerId, string adId = null, string adSetId = null);
		bool TryLoad(out string affiliateId, out string campaignId, out string trackerId, out string adId, out string adSetId);
		void Clean();
	}
}
