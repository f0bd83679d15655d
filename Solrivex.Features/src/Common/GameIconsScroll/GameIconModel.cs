/*
 * Holds the display state of one game tile built from a Machine record. Both constructors copy the
 * id and size type from the Machine. If the Machine's Labels list is not null, they then set the
 * label flags from its label checks. The first constructor sets all labels or none; the second
 * sets only the labels listed as allowed. The remaining properties, such as download progress,
 * lock flags and contest info, are plain settable state that other code fills in after
 * construction.
 */
using System.Collections.Generic;
using Solrivex.Features.Contests.Services;
using Solrivex.Network.Api.Game.Dto;
using Pulse.Scene;
using Solrivex.Features.Common.Util;

namespace Solrivex.Features.Common.GameIconsScroll
{
    public class GameIconModel
    {
        /// <summary>
        /// Defaults to Lobby until a caller sets another type.
        /// </summary>
        public GameIconType IconType { get; set; } = GameIconType.Lobby;

        private readonly Machine _info;
        /// <summary>
        /// Only the FeatureBadgeNodes getter takes this lock, and only while returning the
        /// dictionary reference; reads and writes of its entries done afterwards are outside it.
        /// </summary>
        private object _lock = new object();

        /// <summary>
        /// With useLabels false, or when the machine's Labels list is null, every label flag keeps
        /// its default of false.
        /// </summary>
        public GameIconModel(Machine info, bool useLabels = true)
        {
            _info = info;
            
            Id = _info.Id;
            SizeType = _info.GetSizeType();

            if (useLabels && _info.Labels != null)
            {
                New = _info.IsNew();
                Hot = _info.IsHot();
                Featured = _info.IsFeatured();
                ComingSoon = _info.IsComingSoon();
                Maintenance = _info.IsMaintenance();
                Subscription = _info.IsSubscription();
                UpdateRequired = _info.IsUpdateRequired();
                VIPHighLimit = _info.IsVIPHighLimit();
                VIPExclusive = _info.IsVIPExclusive();
                VIPFreeSpins = _info.IsVIPFreeSpins();
                WoFIcon = _info.IsWoFIcon();
                EarlyAccess = _info.IsEarlyAccess();
                OneTimeEntry = _info.IsOneTimeEntry();
                OpenToday = _info.IsOpenToday();
            }
        }

        /// <summary>
        /// Sets only the flags whose label appears in allowedLabels. For example, with
        /// allowedLabels holding just Hot, a machine that is both new and hot gets Hot true and New
        /// false. allowedLabels is used only when the machine has a Labels list, so it must be
        /// non-null in that case.
        /// </summary>
        public GameIconModel(Machine info, List<MachineLabel> allowedLabels)
        {
            _info = info;
            
            Id = _info.Id;
            SizeType = _info.GetSizeType();

            if (_info.Labels != null)
            {
                if (allowedLabels.Contains(MachineLabel.New))
                {
                    New = _info.IsNew();
                }
                if (allowedLabels.Contains(MachineLabel.Hot))
                {
                    Hot = _info.IsHot();
                }
                if (allowedLabels.Contains(MachineLabel.Featured))
                {
                    Featured = _info.IsFeatured();
                }
                if (allowedLabels.Contains(MachineLabel.ComingSoon))
                {
                    ComingSoon = _info.IsComingSoon();
                }
                if (allowedLabels.Contains(MachineLabel.Maintenance))
                {
                    Maintenance = _info.IsMaintenance();
                }
                if (allowedLabels.Contains(MachineLabel.Subscription))
                {
                    Subscription = _info.IsSubscription();
                }
                if (allowedLabels.Contains(MachineLabel.UpdateRequired))
                {
                    UpdateRequired = _info.IsUpdateRequired();
                }
                if (allowedLabels.Contains(MachineLabel.VIPHighLimit))
                {
                    VIPHighLimit = _info.IsVIPHighLimit();
                }
                if (allowedLabels.Contains(MachineLabel.VIPExclusive))
                {
                    VIPExclusive = _info.IsVIPExclusive();
                }
                if (allowedLabels.Contains(MachineLabel.VIPFreeSpins))
                {
                    VIPFreeSpins = _info.IsVIPFreeSpins();
                }
                if (allowedLabels.Contains(MachineLabel.WoFIcon))
                {
                    WoFIcon = _info.IsWoFIcon();
                }
                if (allowedLabels.Contains(MachineLabel.EarlyAccess))
                {
                    EarlyAccess = _info.IsEarlyAccess();
                }
                if (allowedLabels.Contains(MachineLabel.OneTimeEntry))
                {
                    OneTimeEntry = _info.IsOneTimeEntry();
                }
                if (allowedLabels.Contains(MachineLabel.OpenToday))
                {
                    OpenToday = _info.IsOpenToday();
                }
            }
        }
        
        /// <summary>
        /// Starts as the Machine's size type but can be overwritten afterwards.
        /// </summary>
        public string SizeType { get; set; }

        public bool RemoveMask { get; set; }

        public bool HideDownloadInfo { get; set; }

        /// <summary>
        /// Returns the same Machine object that was passed to the constructor.
        /// </summary>
        public Machine MachineInfo => _info;
        
        public Dictionary<string, Node> FeatureBadgeNodes
        {
            get
            {
                lock (_lock)
                {
                    return _featureBadgeNodes;
                }
            }
        }
        /// <summary>
        /// Created once per model and never reassigned, so every call to the getter returns the
        /// same dictionary instance.
        /// </summary>
        private Dictionary<string, Node> _featureBadgeNodes = new Dictionary<string, Node>();

        /// <summary>
        /// Fixed to the Machine's Id at construction; only this class can change it.
        /// </summary>
        public string Id { get; private set; }

        public bool UnfinishedFreeSpins { get; set; }

        public bool UnfinishedBonusGame { get; set; }

        public float DownloadProgress { get; set; }

        public bool IsDownloading { get; set; }

        public bool DownloadRequired { get; set; }

        public bool IsPaused { get; set; }

        public RunningContestInfo ContestInfo { get; set; }

        public int LockedLevel { get; set; }

        public bool HighRollerRoom { get; set; }

        public bool Locked { get; set; }
        
        public bool LockedByBalance { get; set; }
        
        public bool LockedByTier { get; set; }

        // Labels
        public bool New { get; set; }
        public bool Hot { get; set; }
        public bool ComingSoon { get; set; }
        public bool Maintenance { get; set; }
        public bool Featured { get; set; }
        public bool UpdateRequired { get; set; }
        public bool Subscription { get; set; }
        public bool VIPHighLimit { get; set; }
        public bool VIPExclusive { get; set; }
        public bool VIPFreeSpins { get; set; }
        public bool WoFIcon { get; set; }
        public bool EarlyAccess { get; set; }
        public bool OneTimeEntry { get; set; }
        public bool OpenToday { get; set; }
        
        /// <summary>
        /// Neither constructor sets this flag, so it stays false until a caller sets it.
        /// </summary>
        public bool FavoriteGame { get; set; }
    }
}
