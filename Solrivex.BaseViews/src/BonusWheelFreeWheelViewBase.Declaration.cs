using Pulse;
using Pulse.Scene;
using Pulse.Events;
using Pulse.Video;
using MetroLog;
using Solrivex.Common.View;

namespace Solrivex.BaseViews {
	public partial class BonusWheelFreeWheelViewBase : Pulse.Scene.Node {
	}
}
