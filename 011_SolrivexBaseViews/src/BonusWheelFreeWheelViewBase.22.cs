using Pulse;
using Pulse.UI;
using Pulse.Scene;
using Pulse.Events;
using Pulse.Video;
using Pulse.Statistics;
using MetroLog;
using Pulse.Common;
using Pulse.Math;
using Solrivex.Common.View;

namespace Solrivex.BaseViews {
	public partial class BonusWheelFreeWheelViewBase : Pulse.Scene.Node {
	}
}
