using System;
using Solrivex.Common.Util;
using Solrivex.Features.Compensations.UI;
using Solrivex.FeaturePlugins.FreeSpinsLevelUp.BaseViews;
using Solrivex.Network.Api.Common.Dto;
using Pulse;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.FreeSpinsLevelUp.Inbox
{
    /// <summary>
    /// Inbox row for a level-up free spins reward; the OK button collects it. The scene has no info
    /// button, so InfoBtnClicked is never raised.
    /// </summary>
    public class FreeSpinsLevelUpInboxCompensationItemView : freespins_levelupInboxViewBase, IInboxCompensationView
    {
        public event Action ButtonClicked
        {
            add => OkBtnClicked += value;
            remove => OkBtnClicked -= value;
        }

        public event Action InfoBtnClicked
        {
            add { }
            remove { }
        }

        public int Priority { get; set; }

        public SimpleCompensationDTO Gift { get; set; }

        public Vector2D ButtonPosition => _okBtn.GetNodeCenter();

        public FreeSpinsLevelUpInboxCompensationItemView(Node root) : base(root)
        {
        }
    }
}
