/*
 * Raises chosen scene nodes (logo, HUD, bonus, contest view) above others for specific game
 * moments and restores their original draw orders when Accelerate is entered. Each Show method
 * acts only when its constructor flag is true. `ChangeDrawOrder` records the original `DrawOrder`
 * of both nodes the first time each is touched, then sets the upper node one above the lower.
 * `NormalizeDrawOrders` writes those saved values back. Nodes are found by id under the game node
 * taken from `ISlotGame`, and contest views come from the `CompositeContestController` child of
 * the `GameOperation` controller.
 */
using System.Collections.Generic;
using Solrivex.Machines.Contests.Controllers;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponentsProviders;
using Pulse.Actions;
using Pulse.Components;
using Pulse.Scene;
using ReelEngine.NetAPI;
using reelengine.pcl;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
  public class DynamicDrawOrdersProvider : StateMachineListener
  {
    #region Class members

    private readonly Pulse.ServiceContainer _container;
    /// <summary>
    /// Original draw order per node, recorded on the first `ChangeDrawOrder` that touches the node.
    /// Entries are never removed or overwritten, so a restore always returns to the value seen
    /// before the first change.
    /// </summary>
    private readonly Dictionary<Node, int> _savedDrawOrders;
    private readonly bool _isLogoUnderMachine;
    private readonly bool _isLogoUnderBonus;
    private readonly bool _isLogoUnderScatter;
    private readonly bool _isLogoUnderGamble;
    private readonly bool _isHudUnderCharacter;
    private readonly bool _isHudUnderBonus;
    private readonly bool _isHudUnderScatter;
    private readonly bool _isHudUnderGamble;
    private readonly bool _isBonusUnderMachine;
    private readonly bool _isBonusUnderContest;
    private readonly bool _isContestUnderBonus;
    private Node _gameNode;

    #endregion Class members

    #region .ctor

    public DynamicDrawOrdersProvider(Pulse.ServiceContainer container, bool isLogoUnderMachine = false,
      bool isLogoUnderBonus = false, bool isLogoUnderScatter = false, bool isLogoUnderGamble = false,
      bool isHudUnderCharacter = false, bool isHudUnderBonus = false, bool isHudUnderScatter = false, bool isHudUnderGamble = false,
      bool isBonusUnderMachine = false, bool isBonusUnderContest = false, bool isContestUnderBonus = false)
      : base(container)
    {
      _container = container;

      _isLogoUnderMachine = isLogoUnderMachine;
      _isLogoUnderBonus = isLogoUnderBonus;
      _isLogoUnderScatter = isLogoUnderScatter;
      _isLogoUnderGamble = isLogoUnderGamble;

      _isHudUnderCharacter = isHudUnderCharacter;
      _isHudUnderBonus = isHudUnderBonus;
      _isHudUnderScatter = isHudUnderScatter;
      _isHudUnderGamble = isHudUnderGamble;

      _isBonusUnderMachine = isBonusUnderMachine;
      _isBonusUnderContest = isBonusUnderContest;
      _isContestUnderBonus = isContestUnderBonus;

      _savedDrawOrders = new Dictionary<Node, int>();

      // Cached once at construction; `FindById` lookups under it happen on every Show call.
      _gameNode = container.GetService<reelengine.pcl.ISlotGame>().GameNode;
    }

    #endregion .ctor

    #region Public methods

    /// <summary>
    /// Restores the layering before the base handling, so each new spin starts from the original
    /// draw orders.
    /// </summary>
    public override void OnAccelerateEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
    {
      NormalizeDrawOrders();

      base.OnAccelerateEntered(currentResponse, previousResponse);
    }

    /// <summary>
    /// Writes back every saved value; calling it repeatedly gives the same result because the
    /// dictionary is never cleared.
    /// </summary>
    public void NormalizeDrawOrders()
    {
      foreach (var item in _savedDrawOrders)
      {
        item.Key.DrawOrder = item.Value;
      }
    }

    // Метод для сохранения изначальных приоритетов и изменения узлов местами
    public void ChangeDrawOrder(Node upperNode, Node bottomNode)
    {
      // The guard matters when a node is changed twice: saving again would capture the altered
      // value, and a restore would not return to the original.
      if (!_savedDrawOrders.ContainsKey(upperNode))
      {
        _savedDrawOrders[upperNode] = upperNode.DrawOrder;
      }

      if (!_savedDrawOrders.ContainsKey(bottomNode))
      {
        _savedDrawOrders[bottomNode] = bottomNode.DrawOrder;
      }

      // Example: lower node at 10 and upper node at 3, so the upper node becomes 11 and the lower
      // keeps 10. An upper node already far above is still set to exactly lower plus one, which
      // can lower it.
      upperNode.DrawOrder = bottomNode.DrawOrder + 1;
    }

    /// <summary>
    /// Puts "contestMovingNode" one above the free-spins logo node from `FreeSpinsLogoProvider`.
    /// </summary>
    public void ShowLogoUnderMachine()
    {
      if (_isLogoUnderMachine)
      {
        var logoNode = _container.GetService<FreeSpinsLogoProvider>().LogoNode;
        var machineNode = _gameNode.FindById("contestMovingNode");
        ChangeDrawOrder(machineNode, logoNode);
      }
    }

    /// <summary>
    /// Puts "bonusMovingNode" one above the free-spins logo node.
    /// </summary>
    public void ShowLogoUnderBonus()
    {
      if (_isLogoUnderBonus)
      {
        var logoNode = _container.GetService<FreeSpinsLogoProvider>().LogoNode;
        var bonusNode = _gameNode.FindById("bonusMovingNode");
        ChangeDrawOrder(bonusNode, logoNode);
      }
    }

    public void ShowLogoUnderScatter()
    {
      if (_isLogoUnderScatter)
      {
        var logoNode = _container.GetService<FreeSpinsLogoProvider>().LogoNode;
        var bonusNode = _gameNode.FindById("bonusMovingNode");
        ChangeDrawOrder(bonusNode, logoNode);
      }
    }

    public void ShowLogoUnderGamble()
    {
      if (_isLogoUnderGamble)
      {
        var logoNode = _container.GetService<FreeSpinsLogoProvider>().LogoNode;
        var bonusNode = _gameNode.FindById("bonusMovingNode");
        ChangeDrawOrder(bonusNode, logoNode);
      }
    }

    /// <summary>
    /// Puts "contestMovingNode" one above "hudMovingNode".
    /// </summary>
    public void ShowHudUnderCharacter(string characterId)
    {
      if (_isHudUnderCharacter)
      {
        var hudNode = _gameNode.FindById("hudMovingNode");
        var machineNode = _gameNode.FindById("contestMovingNode");
        ChangeDrawOrder(machineNode, hudNode);
      }
    }

    /// <summary>
    /// Puts "bonusMovingNode" one above "hudMovingNode"; the scatter and gamble variants below do
    /// the same under their own flags.
    /// </summary>
    public void ShowHudUnderBonus()
    {
      if (_isHudUnderBonus)
      {
        var hudNode = _gameNode.FindById("hudMovingNode");
        var bonusNode = _gameNode.FindById("bonusMovingNode");
        ChangeDrawOrder(bonusNode, hudNode);
      }
    }

    public void ShowHudUnderScatter()
    {
      if (_isHudUnderScatter)
      {
        var hudNode = _gameNode.FindById("hudMovingNode");
        var bonusNode = _gameNode.FindById("bonusMovingNode");
        ChangeDrawOrder(bonusNode, hudNode);
      }
    }

    public void ShowHudUnderGamble()
    {
      if (_isHudUnderGamble)
      {
        var hudNode = _gameNode.FindById("hudMovingNode");
        var bonusNode = _gameNode.FindById("bonusMovingNode");
        ChangeDrawOrder(bonusNode, hudNode);
      }
    }

    /// <summary>
    /// Puts "contestMovingNode" one above "bonusMovingNode".
    /// </summary>
    public void ShowBonusUnderMachine()
    {
      if (_isBonusUnderMachine)
      {
        var bonusNode = _gameNode.FindById("bonusMovingNode");
        var machineNode = _gameNode.FindById("contestMovingNode");
        ChangeDrawOrder(machineNode, bonusNode);
      }
    }

    /// <summary>
    /// Looks up the contest controller on each call; if there is none, nothing is changed and
    /// nothing is saved.
    /// </summary>
    public void ShowBonusUnderContests()
    {
      if (_isBonusUnderContest)
      {
        var contestController = _container.GetService<GameOperation>().Controller
                                          .GetChild<CompositeContestController>();

        if (contestController != null)
        {
          var bonusNode = _gameNode.FindById("bonusMovingNode");
          var machineNode = contestController.View;
          ChangeDrawOrder(machineNode, bonusNode);
        }
      }
    }

    /// <summary>
    /// Reverse of `ShowBonusUnderContests`: "bonusMovingNode" is raised above the contest view.
    /// </summary>
    public void ShowContestsUnderBonus()
    {
      if (_isContestUnderBonus)
      {
        var contestController = _container.GetService<GameOperation>().Controller
                                          .GetChild<CompositeContestController>();

        if (contestController != null)
        {
          var bonusNode = _gameNode.FindById("bonusMovingNode");
          var machineNode = contestController.View;
          ChangeDrawOrder(bonusNode, machineNode);
        }
      }
    }

    public void ShowScatterUnderContests()
    {
      if (_isBonusUnderContest)
      {
        var contestController =_container.GetService<GameOperation>().Controller
                                         .GetChild<CompositeContestController>();

        if (contestController != null)
        {
          var bonusNode = _gameNode.FindById("bonusMovingNode");
          var machineNode = contestController.View;
          ChangeDrawOrder(machineNode, bonusNode);
        }
      }
    }

    #endregion Public methods
  }
}
