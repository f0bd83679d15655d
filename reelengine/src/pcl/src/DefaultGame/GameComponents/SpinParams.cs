/*
 * Holds a game's spin options; its one setting is whether automatic spinning is on.
 */
using reelengine.pcl.src.GameComponents;

namespace reelengine.pcl.src.DefaultGame.GameComponents
{
      internal class SpinParams : ISpinParams
      {
            public SpinParams()
            {
            }

            public bool AutoSpin { get; set; }
      }
}
