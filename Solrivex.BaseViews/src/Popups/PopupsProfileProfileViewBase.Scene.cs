using Solrivex.Common;
using Solrivex.Common.View;
using Pulse.Components;
using Pulse.Scene;



namespace Solrivex.BaseViews.Popups
{
    public partial class PopupsProfileProfileViewBase : Node
    {
    }
}
