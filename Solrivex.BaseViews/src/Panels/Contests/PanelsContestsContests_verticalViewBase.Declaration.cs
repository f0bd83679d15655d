    namespace Solrivex.BaseViews.Panels.Contests {
      public partial class PanelsContestsContests_verticalViewBase : Pulse.Scene.Node
      {
      }
    }
