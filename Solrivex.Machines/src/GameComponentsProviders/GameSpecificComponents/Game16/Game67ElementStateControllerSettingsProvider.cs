/*
 * Supplies element state-controller settings for free spins. During free-spins recovery each
 * feature item is shown only when the current response carries a matching special symbol group
 * type: syncReels for item 0, nudgesReel for item 1 and randomWilds for item 2. The table and reel
 * background switch to "fs" on recovery, the begin popup and each free spin. The end popup hides
 * all three feature items and resets the backgrounds to "default". Entries are built on first
 * access and cached.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.ElementStateControllers;
using Pulse;
using ReelEngine.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game16
{
 internal class Game67ElementStateControllerSettingsProvider : IElementStateControllerSettingsProvider
 {
  private List<ElementControllingEntry> _stateControllerEntries;
  private Dictionary<string, ItemGameStateDelay> _entryStatesDelays;
  private ServiceContainer _container;


  public Game67ElementStateControllerSettingsProvider(ServiceContainer container)
  {
   _container = container;
  }

  public List<ElementControllingEntry> StateControllerEntries
  {
   get
   {
    // Built once and reused; the condition lambdas inside are evaluated later, each time they are
    // invoked.
    if (_stateControllerEntries == null)
    {
     _stateControllerEntries = CreateEntries();
    }
    return _stateControllerEntries;
   }
  }

  public Dictionary<string, ItemGameStateDelay> EntryStatesDelays
  {
   get
   {
    // CreateStateDelays yields null, so this check succeeds on every access and the property
    // returns null each time.
    if (_entryStatesDelays == null)
    {
     _entryStatesDelays = CreateStateDelays();
    }
    return _entryStatesDelays;
   }
  }

  private List<ElementControllingEntry> CreateEntries()
  {
   // Each condition resolves the state machine service on every call and checks for null
   // SpecialSymbolGroups before Any, so a response without groups leaves the item hidden rather
   // than throwing.
   return new List<ElementControllingEntry>{
    new ElementControllingEntry(new List<string>() { "freeSpinRecovery" },
     new List<string>() { "feature_item_1" },
     null,
     new List<string>() { "show" },
     () => _container.GetService<IGameStateMachineProvider>().GameStateMachine.CurrentResponse.SpecialSymbolGroups != null &&
      _container.GetService<IGameStateMachineProvider>().GameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(x => x.Type == "nudgesReel")),
    new ElementControllingEntry(new List<string>() { "freeSpinRecovery" },
     new List<string>() { "feature_item_0" },
     null,
     new List<string>() { "show" },
     () => _container.GetService<IGameStateMachineProvider>().GameStateMachine.CurrentResponse.SpecialSymbolGroups != null &&
     _container.GetService<IGameStateMachineProvider>().GameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(x => x.Type == "syncReels")),
    new ElementControllingEntry(new List<string>() { "freeSpinRecovery" },
     new List<string>() { "feature_item_2" },
     null,
     new List<string>() { "show" },
     () => _container.GetService<IGameStateMachineProvider>().GameStateMachine.CurrentResponse.SpecialSymbolGroups != null &&
     _container.GetService<IGameStateMachineProvider>().GameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(x => x.Type == "randomWilds")),
    //Change bg for WFS
    new ElementControllingEntry(new List<string>() { "freeSpinRecovery", "beginFreeSpinsPopup", "freeSpin" },
     new List<string>() { "table", "reel_bg" },
     null,
     new List<string>() { "fs" }, null),
    new ElementControllingEntry(new List<string>() { "endFreeSpinsPopup" },
     new List<string>() { "feature_item_0", "feature_item_1", "feature_item_2"},
     new List<string>(){ "hide" }, null, null),
    new ElementControllingEntry(new List<string>() { "endFreeSpinsPopup" },
     new List<string>() { "table", "reel_bg" },
     new List<string>() { "default" }, null, null)};
  }

  /// <summary>
  /// No per-state delays are supplied for these entries.
  /// </summary>
  private Dictionary<string, ItemGameStateDelay> CreateStateDelays()
  {
   return null;
  }
 }
}
