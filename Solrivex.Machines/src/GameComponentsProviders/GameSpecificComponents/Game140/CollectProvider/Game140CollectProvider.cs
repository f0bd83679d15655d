/*
 * Builds the collect animations for this slot game: a temporary scene is loaded, flown from a reel
 * position or the progress panel to a target node in the HUD or the progress panel, and then
 * removed and disposed. Each public method only assembles an AbstractAction sequence of callbacks,
 * waits and flights; nothing visible happens until the caller runs the returned action. Start and
 * end positions are computed when the method is called, while attaching, sounds and state events
 * happen when the sequence plays. The methods share _upperNode's draw order: some steps raise it
 * above _bottomNode, and FinishCollection restores the value captured at construction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common;
using Solrivex.Common.Util;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Components;
using Pulse.Entities;
using Pulse.Events;
using Pulse.Scene;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using reelengine.pcl;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game140.CollectProvider
{
    /// <summary>
    /// Gets its fly motion from FlyActionHelper and finds the engine, sounds and scene nodes
    /// through the service container given at construction.
    /// </summary>
    public class Game140CollectProvider : FlyActionHelper, IGame140CollectProvider
    {
        private readonly IReelSoundModel _reelsSoundModel;
        private readonly Node _animNode;
        private readonly Node _bottomNode;
        private ServiceContainer _container;
        private readonly MultiSceneReelsEngine _reelEngine;
        private readonly Node _hud;
        private readonly int _originalNodeDrawOrder;
        private readonly Node _root;
        private ITotalWinController _totalWinController;
        private readonly Node _upperNode;
        private readonly Node _winHolder;
        private Node _fsHolder;
        private Node _animFsNode;
        private Node _panelCollection;

        public Game140CollectProvider(ServiceContainer container) : base(container)
        {
            // The cast assumes the slot engine is a MultiSceneReelsEngine; the reel and line
            // lookups and the entity animations below depend on it.
            _reelEngine = (MultiSceneReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
            _reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _hud = (container.GetService<IGameResourcesProvider>() as SolrivexGameResourcesProvider)?.Footer;
            _root = container.GetService<ISlotGame>().GameNode;
            _bottomNode = _root.FindById("hudMovingNode");
            _upperNode = _root.FindById("contestMovingNode");
            // The HUD lookups use ?. so a missing footer leaves these node fields null instead of
            // throwing here.
            _animNode = _hud?.FindById("glowAnimation");
            _animFsNode = _hud?.FindById("glowFSAnimation");
            _fsHolder = _hud?.FindById("FeatureFSHolder");
            _winHolder = _hud?.FindById("TotalWinHolder");

            // Captured once so FinishCollection can undo the temporary draw-order raise made by
            // the collection sequences.
            _originalNodeDrawOrder = _upperNode.DrawOrder;
        }

        /// <summary>
        /// Raised by PrizeCollection with the coin amount when its flying letter reaches the
        /// progress panel's prize text holder.
        /// </summary>
        public event EventHandler<double> WinUpdatedEvent;

        /// <summary>
        /// Flies a letter scene from the icon at pos to the free-spins holder in the HUD, then
        /// plays that holder's glow and restores the draw order.
        /// </summary>
        public AbstractAction ExtraFreeSpinsCollection(int pos, int countOfAdditionalFS)
        {
            var animations = new List<AbstractAction>();

            var prizeScene = LoadSceneToSlot("feature_letter.scene");
            // Positions are resolved now, at build time, so they reflect the layout when this
            // method is called, not when the action plays.
            var startPosition = GetStartMovingScenePosition(pos, GetIconCenterPossitionOffset());
            var endPosition = GetDestinationMovingScenePosition(_fsHolder);

            animations.Add(new FuncIntervalAction(() =>
            {
                const string soundName = "collect";
                // Stopping before playing restarts the sound from the beginning if an earlier
                // collection is still playing it.
                _reelsSoundModel.GetSoundInstance(soundName)?.Stop();
                _reelsSoundModel.GetSoundInstance(soundName)?.Play();
                _root.FindById("contestMovingNode").AddChild(prizeScene);
                // Places the moving layer one above the bottom layer so the flying scene is drawn
                // over the HUD while it travels; FinishCollection puts it back.
                _upperNode.DrawOrder = _bottomNode.DrawOrder + 1;
                prizeScene.Visible = true;
                prizeScene.StateMachine.SendEvent(new ParamEvent<string>("anim"));
            }));

            // The flight lasts a fixed 490 and starts only after the scene has been attached and
            // made visible by the previous step.
            animations.Add(FlyAnimation(prizeScene, startPosition, endPosition, 490));

            animations.Add(new FuncIntervalAction(() =>
            {
                // Uses ?. on both the node and its state machine, so the glow is skipped when the
                // footer or its FS animation node is absent.
                _animFsNode?.StateMachine?.SendEvent(new ParamEvent<string>("anim_FS"));
                _root.FindById("contestMovingNode").RemoveChild(prizeScene);
                prizeScene.StateMachine.SendEvent(new ParamEvent<string>("default"));
                prizeScene.TransformModel.Scale = new Vector2D(1, 1);
                prizeScene.Visible = false;
                // The scene is reset to its default state and unit scale, hidden, and detached
                // before disposal, so nothing disposed stays in the node tree.
                prizeScene.Dispose();
            }));

            // Appended last so the draw order is restored only after the flying scene has been
            // removed.
            animations.Add(FinishCollection());

            return animations.Any() ? new SequenceAction(animations) : new EmptyIntervalAction(0);
        }

        /// <summary>
        /// Returns two sequences: Item1 shows the prize amount at the progress panel and flies it
        /// to the total-win holder; Item2 expands it, plays the HUD glow, removes it and restores
        /// the draw order. Item2 removes the scene that Item1 attaches, so the caller should start
        /// Item2 only after Item1 has run.
        /// </summary>
        public Tuple<AbstractAction, AbstractAction> PrizeCollectionToHud(double win)
        {
            var prizeToHudAnimations = new List<AbstractAction>();
            var prizeScene = LoadSceneToSlot("feature_prize.scene");
            var startPosition = _root.FindById("progress_panel").FindById("prize_text_holder").GetWorldPosition();
            var endPosition = GetDestinationMovingScenePosition(_winHolder);
            prizeToHudAnimations.Add(new FuncIntervalAction(() =>
            {
                // The win is formatted with FormatCoinsOnIcon using 4 as its second argument and
                // written into the scene's prize_txt text before the scene is shown.
                Game140HelperComponent.UpdateTextOnIcon(prizeScene, Game140HelperComponent.FormatCoinsOnIcon(win, 4), "prize_txt");
                _root.FindById("contestMovingNode").AddChild(prizeScene);
                prizeScene.Visible = true;
                prizeScene.TransformModel.Position = startPosition;
                prizeScene.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }));
            // Waits as long as the scene's show state enter action; if that action is not an
            // interval action the wait is 0.
            prizeToHudAnimations.Add(new EmptyIntervalAction((prizeScene.StateMachine.FindStateById("show").EnterAction as AbstractIntervalAction)?.Duration ?? 0));

            // A fixed extra pause keeps the shown prize on screen before it starts to fly.
            prizeToHudAnimations.Add(new EmptyIntervalAction(400));

            prizeToHudAnimations.Add(new FuncIntervalAction(() =>
            {
                const string soundName = "total_prize_collect";
                _reelsSoundModel.GetSoundInstance(soundName)?.Stop();
                _reelsSoundModel.GetSoundInstance(soundName)?.Play();
                _upperNode.DrawOrder = _bottomNode.DrawOrder + 1;
                prizeScene.StateMachine.SendEvent(new ParamEvent<string>("fly"));
            }));

            // The flight length is read from the fly state's enter action, so the move and the
            // scene's own fly animation end together; it falls back to 0 when that action has no
            // interval.
            prizeToHudAnimations.Add(FlyAnimation(prizeScene, startPosition, endPosition, (prizeScene.StateMachine.FindStateById("fly").EnterAction as AbstractIntervalAction)?.Duration ?? 0));

            var hudAnimations = new List<AbstractAction>();
            hudAnimations.Add(new FuncIntervalAction(() =>
            {
                prizeScene.StateMachine.SendEvent(new ParamEvent<string>("expand"));
                // Unlike the free-spins glow, _animNode is used without ?., so this step expects
                // the footer's glowAnimation node to exist.
                _animNode.StateMachine.SendEvent(new ParamEvent<string>("anim"));
            }));
            // Here FindStateById is also guarded, and the fallback is 100: if the scene has no
            // expand state or its enter action is not an interval action, the wait is 100.
            hudAnimations.Add(new EmptyIntervalAction((prizeScene.StateMachine.FindStateById("expand")?.EnterAction as AbstractIntervalAction)?.Duration ?? 100));

            hudAnimations.Add(new FuncIntervalAction(() =>
            {
                const string soundName = "total_prize_collect";
                // Stops the collect sound started when the flight began, so it does not play on
                // after the prize has landed.
                _reelsSoundModel.GetSoundInstance(soundName)?.Stop();
                _root.FindById("contestMovingNode").RemoveChild(prizeScene);
                prizeScene.StateMachine.SendEvent(new ParamEvent<string>("default"));
                prizeScene.TransformModel.Scale = new Vector2D(1, 1);
                prizeScene.Visible = false;
                prizeScene.Dispose();
            }));

            hudAnimations.Add(FinishCollection());

            // Either list being empty gives a pair of zero-length actions, so callers always get
            // two actions they can run.
            if (!prizeToHudAnimations.Any() || !hudAnimations.Any())
            {
                return new Tuple<AbstractAction, AbstractAction>(new EmptyIntervalAction(0), new EmptyIntervalAction(0));
            }

            return new Tuple<AbstractAction, AbstractAction>(new SequenceAction(prizeToHudAnimations), new SequenceAction(hudAnimations));
        }

        /// <summary>
        /// Flies a coloured collect scene from the icon at pos to the matching wild holder on the
        /// progress panel and triggers that holder's win state. When waitDelay is true, the
        /// sequence also waits out that win animation.
        /// </summary>
        public AbstractAction PanelCollection(int pos, int id, bool waitDelay = false)
        {
            var animations = new List<AbstractAction>();

            var prizeScene = LoadSceneToSlot("feature_collect.scene");

            var endHolder = "";
            var animState = "";
            // Only ids 12, 13 and 14 are mapped; each selects the colour's animation state and the
            // panel child of the same colour, whose inner target is that name plus "_holder".
            switch (id)
            {
                case 12:
                    animState = "anim_blu";
                    endHolder = "wild_blu";
                    break;
                case 13:
                    animState = "anim_green";
                    endHolder = "wild_green";
                    break;
                case 14:
                    animState = "anim_red";
                    endHolder = "wild_red";
                    break;
            }

            var currentLine = _reelEngine.GetLineByPosition(pos);
            var currentReel = _reelEngine.GetReelByPosition(pos);
            // FirstOrDefault gives null when no entity is stopped at that reel and line; the same
            // value is passed to both StartAnimation and StopAnimation.
            var stopEntity = _reelEngine.GetReelStopedEntities(currentReel, currentLine).FirstOrDefault();

            var endNode = _root.FindById("progress_panel").FindById(endHolder);

            var startPosition = GetStartMovingScenePosition(pos, GetIconCenterPossitionOffset());
            var endPosition = GetDestinationMovingScenePosition(endNode.FindById(endHolder + "_holder"));

            animations.Add(new FuncIntervalAction(() =>
            {
                const string soundName = "collect";
                _reelsSoundModel.GetSoundInstance(soundName)?.Stop();
                _reelsSoundModel.GetSoundInstance(soundName)?.Play();
                // The source icon plays anticipation2 during the flight and is stopped in the
                // landing step, so the highlight lasts as long as the flight.
                _reelEngine.StartAnimation(stopEntity, "anticipation2");
                _root.FindById("contestMovingNode").AddChild(prizeScene);
                prizeScene.Visible = true;
                prizeScene.StateMachine.SendEvent(new ParamEvent<string>(animState));
            }));

            animations.Add(FlyAnimation(prizeScene, startPosition, endPosition, 490));

            animations.Add(new FuncIntervalAction(() =>
            {
                // The holder's win state is triggered on landing, before the flying scene is
                // cleaned up.
                endNode.StateMachine.SendEvent(new ParamEvent<string>("win"));
                _reelEngine.StopAnimation(stopEntity, "anticipation2");
            }));

            animations.Add(new FuncIntervalAction(() =>
            {
                const string soundName = "collect";
                _reelsSoundModel.GetSoundInstance(soundName)?.Stop();
                _root.FindById("contestMovingNode").RemoveChild(prizeScene);
                prizeScene.StateMachine.SendEvent(new ParamEvent<string>("default"));
                prizeScene.TransformModel.Scale = new Vector2D(1, 1);
                prizeScene.Visible = false;
                prizeScene.Dispose();
            }));

            if (waitDelay)
            {
                // Adds a pause equal to the holder's win enter action (0 if it is not an interval
                // action), so the returned sequence ends only after the holder's win animation.
                animations.Add(new EmptyIntervalAction((endNode.StateMachine.FindStateById("win").EnterAction as AbstractIntervalAction)?.Duration ?? 0));
            }

            return animations.Any() ? new SequenceAction(animations) : new EmptyIntervalAction(0);
        }

        /// <summary>
        /// Flies a letter scene from the icon at pos to the progress panel's prize text holder and
        /// raises WinUpdatedEvent with coinsWin when it lands. This sequence neither raises the
        /// draw order nor calls FinishCollection.
        /// </summary>
        public AbstractAction PrizeCollection(int pos, double coinsWin)
        {
            var animations = new List<AbstractAction>();

            var prizeScene = LoadSceneToSlot("feature_letter.scene");

            var currentLine = _reelEngine.GetLineByPosition(pos);
            var currentReel = _reelEngine.GetReelByPosition(pos);
            var stopEntity = _reelEngine.GetReelStopedEntities(currentReel, currentLine).FirstOrDefault();

            var startPosition = GetStartMovingScenePosition(pos, GetIconCenterPossitionOffset());
            var endPosition = GetDestinationMovingScenePosition(_root.FindById("progress_panel").FindById("prize_text_holder"));

            animations.Add(new FuncIntervalAction(() =>
            {
                const string soundName = "collect";
                _reelsSoundModel.GetSoundInstance(soundName)?.Stop();
                _reelsSoundModel.GetSoundInstance(soundName)?.Play();
                _reelEngine.StartAnimation(stopEntity, "anticipation2");
                _root.FindById("contestMovingNode").AddChild(prizeScene);
                prizeScene.Visible = true;
                prizeScene.StateMachine.SendEvent(new ParamEvent<string>("anim"));
            }));

            animations.Add(FlyAnimation(prizeScene, startPosition, endPosition, 490));

            animations.Add(new FuncIntervalAction(() =>
            {
                // Fires only at this point in the sequence, so subscribers see the amount when the
                // letter arrives, not when the sequence is built.
                WinUpdatedEvent?.Invoke(this, coinsWin);
                _reelEngine.StopAnimation(stopEntity, "anticipation2");
            }));

            animations.Add(new FuncIntervalAction(() =>
            {
                const string soundName = "collect";
                _reelsSoundModel.GetSoundInstance(soundName)?.Stop();
                _root.FindById("contestMovingNode").RemoveChild(prizeScene);
                prizeScene.StateMachine.SendEvent(new ParamEvent<string>("default"));
                prizeScene.TransformModel.Scale = new Vector2D(1, 1);
                prizeScene.Visible = false;
                prizeScene.Dispose();
            }));

            return animations.Any() ? new SequenceAction(animations) : new EmptyIntervalAction(0);
        }

        /// <summary>
        /// Restores _upperNode to the draw order saved in the constructor. It is a separate action
        /// so it can be appended after other sequences, as ExtraFreeSpinsCollection and the HUD
        /// part of PrizeCollectionToHud do.
        /// </summary>
        public AbstractAction FinishCollection()
        {
            var animations = new List<AbstractAction>();

            animations.Add(new FuncIntervalAction(() =>
            {
                _upperNode.DrawOrder = _originalNodeDrawOrder;
            }));

            return new SequenceAction(animations);
        }

        /// <summary>
        /// Flies a letter scene from the icon at pos to a letter slot inside a progress-panel
        /// holder, with the icon playing anticipation2 during the flight.
        /// </summary>
        public AbstractAction JackpotCollection(int pos, string endHolder, int letterId)
        {
            var animations = new List<AbstractAction>();

            var prizeScene = LoadSceneToSlot("feature_letter.scene");

            var currentLine = _reelEngine.GetLineByPosition(pos);
            var currentReel = _reelEngine.GetReelByPosition(pos);
            var stopEntity = _reelEngine.GetReelStopedEntities(currentReel, currentLine).FirstOrDefault();

            var startPosition = GetStartMovingScenePosition(pos, GetIconCenterPossitionOffset());
            // The target is found by three lookups: progress_panel, then endHolder, then endHolder
            // joined to letterId with an underscore; for example, endHolder "X" and letterId 2
            // target "X_2".
            var endPosition = GetDestinationMovingScenePosition(_root.FindById("progress_panel").FindById(endHolder).FindById(endHolder + "_" + letterId));

            animations.Add(new FuncIntervalAction(() =>
            {
                const string soundName = "collect";
                _reelsSoundModel.GetSoundInstance(soundName)?.Stop();
                _reelsSoundModel.GetSoundInstance(soundName)?.Play();
                _reelEngine.StartAnimation(stopEntity, "anticipation2");
                _root.FindById("contestMovingNode").AddChild(prizeScene);
                prizeScene.Visible = true;
                prizeScene.StateMachine.SendEvent(new ParamEvent<string>("anim"));
            }));

            animations.Add(FlyAnimation(prizeScene, startPosition, endPosition, 490));

            // Stopping the sound, ending the icon animation and cleaning up the scene all happen
            // in one step, right after the flight ends.
            animations.Add(new FuncIntervalAction(() =>
            {
                const string soundName = "collect";
                _reelsSoundModel.GetSoundInstance(soundName)?.Stop();
                _reelEngine.StopAnimation(stopEntity, "anticipation2");
                _root.FindById("contestMovingNode").RemoveChild(prizeScene);
                prizeScene.StateMachine.SendEvent(new ParamEvent<string>("default"));
                prizeScene.TransformModel.Scale = new Vector2D(1, 1);
                prizeScene.Visible = false;
                prizeScene.Dispose();
            }));

            return animations.Any() ? new SequenceAction(animations) : new EmptyIntervalAction(0);
        }
    }
}
