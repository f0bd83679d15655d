/*
 * Detects reels whose visible icons are identical after each spin request and records them as
 * groups in the icon enumerator's ReelsSubstitution dictionary, which this provider shares with
 * the enumerator. When the state machine leaves WaitRequest, it groups the matching reels of the
 * current response's ViewReels, adds each group with a null value and sends a
 * reel_{reel}_back_{group} event per reel to the back_controller node. On entering Stop, it clears
 * the dictionary and sends default_{i} for each of GroupsCount groups.
 */
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Pulse.Events;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using ReelEngine.Utils;
using reelengine.pcl;

namespace ReelEngine.DefaultGame.GameComponentsProviders
{
  public class SameReelsProvider : GameComponentProvider
  {
    private readonly Dictionary<List<int>, int?> _reeelsSubstitute;

    public SameReelsProvider(ServiceContainer container) : base(container)
    {
      GameStateMachine<ISpinResponse> gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
	  Pulse.Scene.Node slotNode = container.GetService<IGameResourcesProvider>().SlotNode;
	  Pulse.Scene.Node reelsBackControllerNode = slotNode.FindById("back_controller");
	  _reeelsSubstitute = container.GetService<IIconsEnumeratorProvider>().IconEnumerator.ReelsSubstitution;

      gameStateMachine.WaitRequest.Exited += () =>
      {
        List<List<int>> viewReels = container.GetService<IGameStateMachineProvider>().GameStateMachine.CurrentResponse.ViewReels;
        Dictionary<int, List<int>> iconSameReels = new Dictionary<int, List<int>>();
        
        for (int i = 0; i < viewReels.Count - 1; ++i)
        {
          // A reel already listed as a match of an earlier reel is skipped, so each reel lands in
          // at most one group, and the last reel can only join one. For example, ViewReels
          // [[1,2],[3,4],[1,2],[1,2]] gives {0: [2, 3]}, and reel 2 is then skipped.
          if (!iconSameReels.Values.Any(x =>  x.Contains(i)))
          {
            for (int j = i + 1; j < viewReels.Count; ++j)
            {
              if (viewReels[i].SequenceEqual(viewReels[j]))
              {
                List<int> sameIcons;
                iconSameReels.TryGetValue(i, out sameIcons);
                sameIcons = sameIcons ?? new List<int>();
                sameIcons.Add(j);
                // Removing and re-adding makes the key map to sameIcons whether or not it was
                // present before.
                iconSameReels.Remove(i);
                iconSameReels.Add(i, sameIcons);
              }
            }
          }
        }
        // The key reel is appended after its matches, so the example group becomes [2, 3, 0]. List
        // keys compare by reference, so each new group is a separate key.
        var sameReelsGroups = iconSameReels.Select(x => new List<int>(x.Value) { x.Key });
        IEnumerableEx.ForEach(sameReelsGroups, x => _reeelsSubstitute.Add(x, null));

        if (reelsBackControllerNode != null && reelsBackControllerNode.StateMachine != null)
        {

          // index counts every key in the dictionary's enumeration order, so if the example group
          // is the only key the events are reel_2_back_0, reel_3_back_0 and reel_0_back_0.
          int index = 0;
          foreach (var d in _reeelsSubstitute.Keys)
          {
            foreach (var y in d)
            {
              reelsBackControllerNode.StateMachine.SendEvent(new ParamEvent<string>(string.Format("reel_{0}_back_{1}", y, index)));
            }
            ++index;
          }
        }
      };
      gameStateMachine.Stop.Entered += () =>
      {
        // Clearing here lets the next WaitRequest exit start from an empty set of groups.
        _reeelsSubstitute.Clear();

        if (reelsBackControllerNode != null && reelsBackControllerNode.StateMachine != null)
        {
          for (int i = 0; i < container.GetService<ISlotGame>().GameParams.GroupsCount; ++i)
          {
            reelsBackControllerNode.StateMachine.SendEvent(new ParamEvent<string>(string.Format("default_{0}", i)));
          }
        }
      };
    }
  }
}
