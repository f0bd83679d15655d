/*
 * Holds the latest list of unfinished bonuses and two flags derived from it, and raises
 * FeaturesUpdated after every UpdateFeatures call.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Common.Services
{
    public class UnplayedFeaturesHolder : IUnplayedFeaturesHolder
    {    
        private List<UnfinishedFsBonusDTO> _unfinishedFsBonuses;
        private bool _isAnyFsUnfinished = false;
        private bool _isAnyBgUnfinished = false;
    
        public List<UnfinishedFsBonusDTO> UnfinishedFsBonuses
        {
            get
            {
                return _unfinishedFsBonuses;
            }
            private set
            {
                _unfinishedFsBonuses = value;
            }
        }

        public bool IsAnyFsUnfinished
        {
            get
            {
                return _isAnyFsUnfinished;
            }
        }

        public bool IsAnyBgUnfinished
        {
            get
            {
                return _isAnyBgUnfinished;
            }
        }

        public void UpdateFeatures(UnfinishedFsBonusFeatureResponse response)
        {
            // Both flags are reset first, so a null list leaves them false instead of keeping the
            // previous answers.
            _isAnyBgUnfinished = false;
            _isAnyFsUnfinished = false;
            UnfinishedFsBonuses = response.UnfinishedFsBonuses;
            if (UnfinishedFsBonuses != null)
            {
                // A bonus counts toward the Bg flag when its BonusType is set, and toward the Fs
                // flag when it has free spins left.
                _isAnyBgUnfinished = UnfinishedFsBonuses.Any(e => e.BonusType != null);
                _isAnyFsUnfinished = UnfinishedFsBonuses.Any(e => e.FreeSpinCount > 0);
            }
            FeaturesUpdated.Invoke();
        }

        /// <summary>
        /// Starts with an empty handler, so Invoke needs no null check.
        /// </summary>
        public event System.Action FeaturesUpdated = () => { };
    }
}
