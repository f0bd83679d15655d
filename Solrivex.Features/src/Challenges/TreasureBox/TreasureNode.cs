/*
 * A treasure box view node that adds nothing to ChallengeTreasureBoxViewBase and only forwards the
 * root.
 */
using Pulse.Scene;
using Solrivex.Common.View;
using Solrivex.Common.Util;
using Solrivex.Features.Challenges.BaseViews;

namespace Solrivex.Features.Challenges.TreasureBox {
	public class TreasureNode : ChallengeTreasureBoxViewBase {
		public TreasureNode(Node root) : base(root) {
		}
	}
}
