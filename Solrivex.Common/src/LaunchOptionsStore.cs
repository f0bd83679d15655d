/*
 * Holds one set of launch attribution ids in memory. The first TrySave wins, and later saves
 * return false until Clean resets the store. TryLoad always hands back the stored values, which
 * are null when nothing was saved, and returns whether a set is held.
 */
namespace Solrivex.Common 
{
    public class LaunchOptionsStore : ILaunchOptionsStore
    {
        private bool _hasValue;
        private string _affiliateId;
        private string _campaignId;
        private string _trackerId;
        private string _adId;
        private string _adSetId;

        public bool TrySave(string affiliateId, string campaignId, string trackerId, string adId = null, string adSetId = null)
        {
            if (_hasValue)
                return false;
            _affiliateId = affiliateId;
            _campaignId = campaignId;
            _trackerId = trackerId;
            _adId = adId;
            _adSetId = adSetId;
            // The assignment sets the flag and also supplies the true return value.
            return (_hasValue = true);
        }

        public bool TryLoad(out string affiliateId, out string campaignId, out string trackerId, out string adId, out string adSetId)
        {
            affiliateId = _affiliateId;
            campaignId = _campaignId;
            trackerId = _trackerId;
            adId = _adId;
            adSetId = _adSetId;
            return _hasValue;
        }

        public void Clean()
        {
            _affiliateId = _campaignId = _trackerId = _adId = _adSetId = null;
            _hasValue = false;
        }
    }
}
