/*
 * Freezes wild symbols on the reels during free spins. It hooks into the game state machine so
 * that, on free-spins recovery and on accelerate, the wild replacement runs before whatever enter
 * action was already set, and the marked entities are cleared when the end-of-free-spins popup
 * exits. WildAction places one overlay entity per drawable animation index and special symbol
 * position. For each one it plays the old symbol's transform, reveals the overlay, then stops both
 * animations. Cells that already hold a marked entity are skipped, so frozen wilds persist across
 * spins without stacking.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.WildFeatures;
using Solrivex.Machines.Slots.ReelsEngine;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using ReelEngine.Actions.Infra;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game100
{
 using FrozenWildAnimationProvider = Solrivex.Machines.Slots.GameComponentsProviders.WildFeatures.FrozenWildAnimationProvider;
 public class Game100FrozenWildAnimationProvider : FrozenWildAnimationProvider
 {
  public Game100FrozenWildAnimationProvider(ServiceContainer container, List<int> drawableAnimationIndexes, string marker = "FrozenWild", bool animateIcon = true, int preFrozenActionDuration = 0, string iconShowState = "anim", bool pauseBgSound = false)
   : base(container, drawableAnimationIndexes, marker, animateIcon, preFrozenActionDuration, iconShowState, pauseBgSound)
  {
  }

  /// <summary>
  /// The current EnterAction is read when the new SequenceAction is built, so each call wraps it
  /// once more; the wild step always runs before the earlier action.
  /// </summary>
  protected override void AttachActionsToGameStateMachine()
  {
   //Clear on end fs
   _gameStateMachine.EndFreeSpinsPopup.Exited += () => _reelEngine.RemoveEntitiesByFilter(_marker);

   // LazyAction builds the wild action only when the state is entered, so it sees the response
   // current at that moment; recovery shows wilds without the icon animation.
   _gameStateMachine.FreeSpinsRecovery.EnterAction = new SequenceAction(
    //       Replace symbols with wilds with different game icon
    new LazyAction(() => WildAction(_gameStateMachine.CurrentResponse, false)),
    //       Perform received animation
    _gameStateMachine.FreeSpinsRecovery.EnterAction ?? new EmptyIntervalAction(0)
   );

   // The pre-frozen marking and the wild replacement run in parallel, but WildAction itself waits
   // _preFrozenActionDuration when animated, so the overlays appear after the marking.
   _gameStateMachine.Accelerate.EnterAction = new SequenceAction(
    new LazyAction(() => new ParallelAction(
      //           Play pre-frozen animation to mark symbols that going to transform
      PreFrozenAntion(_gameStateMachine.CurrentResponse),
      //           Replace symbols with wilds with different game icon
      WildAction(_gameStateMachine.CurrentResponse, _animateIcon)
     ))
    //       Perform received animation
    , _gameStateMachine.Accelerate.EnterAction ?? new EmptyIntervalAction(0)
   );
  }

  protected override AbstractAction WildAction(ISpinResponse response, bool animated)
  {
   IEnumerable<SpecialSymbolGroup> symbols;
   // GetSymbols is called only for a free spin whose event is not "finished"; a null or empty
   // result falls through to a zero-length action.
   if (response.IsFreeSpins && response.FreeSpinsInfo.Event != "finished" &&
    (symbols = GetSymbols(response)) != null && symbols.Any())
   {
    //Build action for move
    var actions = new List<AbstractAction>();

    // Deferred query, re-enumerated once per drawable animation index.
    var reelPositions = symbols.SelectMany(s => s.Positions);

    foreach (var index in _drawableAnimationIndexes)
    {
     foreach (var position in reelPositions)
     {
      // Positions are flat, row-major indices; with 5 reels, position 7 gives reel 2, row 1.
      int reelIndex = (int)(position % _reelEngine.ReelConfig.ReelCount);
      int symbolPosition = (int)(position / _reelEngine.ReelConfig.ReelCount);
      var drawableAnimationIndex = index;
      // An existing entity with the same cell, index and markers means the wild is already frozen
      // there, so nothing is added.
      var existingEntity = _reelEngine.GetEntity(reelIndex, symbolPosition, drawableAnimationIndex, _marker, FrozenWildClientMarker);
      if (existingEntity == null)
      {
       //Build entity to hide symbol
       var entity = _reelEngine.CreateEntity(reelIndex, symbolPosition, drawableAnimationIndex, _marker, FrozenWildClientMarker);

       // The stopped symbol currently in that cell is the one whose transform animation plays
       // under the new overlay.
       var oldEntity = _reelEngine.GetStopedEntities(reelIndex, symbolPosition, true).FirstOrDefault();
       var reelOffset = _reelEngine.InternalConfig.ReelsOffset[reelIndex];
       // Pixel placement, e.g. symbol width 200, reel 2, reel offset X 10 gives X = 410.
       entity.AddComponent("Position",
        new Pulse.Vector2D(_reelEngine.ReelConfig.SymbolSize.X * reelIndex + reelOffset.X,
         _reelEngine.ReelConfig.SymbolSize.Y * symbolPosition + reelOffset.Y));

       // Kept hidden until the reveal step, so the old symbol's transform is seen first.
       entity.AddComponent("Visible", false);

       var entityActions = new List<AbstractAction>();
       entityActions.Add(new FuncIntervalAction(() => _reelEngine.StartAnimation(oldEntity, "transformWild"), true));
       var oldEntityAnimDuration = _reelEngine.IconAnimationHelper.GetEntityAnimDuration(oldEntity, "transformWild");
       if (oldEntityAnimDuration > 0)
       {
        // Waits one unit less than the transform length (800 gives 799) before the overlay is
        // revealed.
        entityActions.Add(new EmptyIntervalAction(oldEntityAnimDuration - 1));
       }
       entityActions.Add(new SequenceAction(
        //New symbol show
        new FuncIntervalAction(() =>
        {
         // Registration happens at reveal time, not when the entity is created above.
         entity.Register();
         entity.AddComponent("Visible", true);
         // Without animation, the overlay just appears; the following wait is then zero and no
         // icon sound plays.
         if (animated)
         {
          if (_pauseBgSound)
          {
           _slotSoundController.PauseBackgroundSound();
          }
          _reelEngine.StartAnimation(entity, _iconShowState);
          _iconSoundModel.GetIconSound(drawableAnimationIndex).Play("");
         }
        }, true),
        new EmptyIntervalAction(animated ? _iconAnimationHelper.GetEntityAnimDuration(entity, _iconShowState) : 0),
        new FuncIntervalAction(() =>
        {
         // Runs after the show-state duration; background sound resumes here only if it was paused
         // at reveal.
         _reelEngine.StopAnimation(entity, _iconShowState);
         if (_pauseBgSound)
         {
          _slotSoundController.PlayBackgroundSound();
         }
        }, true))
       );
       // The old symbol's transform is stopped only after the overlay's whole show sequence
       // completes.
       entityActions.Add(new FuncIntervalAction(() => _reelEngine.StopAnimation(oldEntity, "transformWild"), true));
       actions.Add(new SequenceAction(entityActions.ToArray()));
      }
     }
    }

    // All per-cell sequences run in parallel after an optional lead-in delay; if every cell was
    // already frozen, a zero-length action is returned.
    return actions.Any() ?
     new SequenceAction(new EmptyIntervalAction(animated ? _preFrozenActionDuration : 0),
      new ParallelAction(actions)) : new EmptyIntervalAction(0);
   }
   else
   {
    return new EmptyIntervalAction(0);
   }
  }
 }
}
