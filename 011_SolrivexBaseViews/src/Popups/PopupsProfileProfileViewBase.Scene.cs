using Solrivex.Common;
using Solrivex.Common.Mem;
using Solrivex.Common.View;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Pulse.Assets;
using Pulse.Components;
using Pulse.Properties;
using Pulse.Scene;
using Pulse.Scene.Audio;



namespace Solrivex.BaseViews.Popups
{
    public partial class PopupsProfileProfileViewBase : Node
    {
    }
}
