/*
 * Builds animation actions that fly collected values from a reel position to an on-screen target:
 * multipliers and coins go through CollectSceneOnIconToHud, letters go to their top panel slots,
 * and CollectLetterFake flies a letter to the footer's total-win holder. The methods only build
 * actions, and whoever receives them runs them. Each returned sequence stops the "collect" sound,
 * plays it, runs the fly and fade-out steps, and then stops the sound again. The constructor takes
 * the engine, the root game node, the regular-spin sound model, the top panel and the win holder
 * from the service container, and every method reads them afterwards without changing them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game140;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game144;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game147.TopPanel;
using ReelEngine.Actions;
using ReelEngine.GameComponents;
using ReelEngine.NetAPI;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Components;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Scene;
using Math = System.Math;
using Vector2 = Pulse.Vector2D;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game147.CollectFeature
{
    public class Game147CollectFeature : FlyActionHelper, IGame147CollectFeature
    {
        private readonly MultiSceneReelsEngine _reelEngine;
        private readonly IReelSoundModel _reelSound;

        private readonly Pulse.Scene.Node _root;
        private readonly Pulse.Scene.Node _winHolder;
        private readonly IGame147TopPanel _topPanel;

        public Game147CollectFeature(ServiceContainer container) : base(container)
        {
            // The hard cast throws InvalidCastException if the provider's engine is not a
            // MultiSceneReelsEngine. CollectLetterFake uses this type's GetLineByPosition and
            // GetReelByPosition.
            _reelEngine = (MultiSceneReelsEngine)container.GetService<reelengine.pcl.src.GameComponentsProviders.ISlotGameEngineProvider>().GameEngine;
            _root = container.GetService<reelengine.pcl.ISlotGame>().GameNode;
            _reelSound = container.GetService<ReelEngine.GameComponentsProviders.IReelSoundModelProvider>().RegularSpinsSoundModel;
            _topPanel = container.GetService<IGame147TopPanel>();

            var resource = container.GetService<ReelEngine.GameComponentsProviders.IGameResourcesProvider>() as SolrivexGameResourcesProvider;
            // _winHolder stays null when the resources provider is not a
            // SolrivexGameResourcesProvider, when it has no Footer, or when the footer has no node
            // with this id.
            _winHolder = resource?.Footer?.FindById("TotalWinHolder");
        }

        public AbstractAction CollectMultiplierToHud(int pos, double multiplier)
        {
            // The only differences from CollectCoinsToHud are the scene file and the two boolean
            // flags passed to the helper.
            var (flyAction, fadeOutAction) = CollectSceneOnIconToHud(pos,multiplier,true,true,"feature_multiplier.scene","icon_txt","anim");

            // The stop placed before the play resets the collect sound instance before it starts.
            // The last stop ends it once the fade-out has finished.
            return new SequenceAction(
                new StopSoundAction(_reelSound.GetSoundInstance("collect")),
                new PlaySoundAction(_reelSound.GetSoundInstance("collect")),
                flyAction,
                fadeOutAction,
                new StopSoundAction(_reelSound.GetSoundInstance("collect"))
            );
        }
        public AbstractAction CollectCoinsToHud(int pos, double coins)
        {
            var (flyAction, fadeOutAction) = CollectSceneOnIconToHud(pos,coins,false,false,"feature.scene","icon_txt","anim");

            return new SequenceAction(
                new StopSoundAction(_reelSound.GetSoundInstance("collect")),
                new PlaySoundAction(_reelSound.GetSoundInstance("collect")),
                flyAction,
                fadeOutAction,
                new StopSoundAction(_reelSound.GetSoundInstance("collect"))
            );
        }

        /// <summary>
        /// Each non-null index gets its own fly-then-fade sequence, and all of them run in
        /// parallel. For example, indexes [2, null, 5] start two flights, one to slot 2 and one to
        /// slot 5. A null or empty list returns a zero-length action with no sound.
        /// </summary>
        public AbstractAction CollectLetterToTopPanel(int pos,char letter,List<int?> letterIndexes)
        {
            if (letterIndexes == null || letterIndexes.Count == 0)
                return new EmptyIntervalAction(0);

            var actions = new List<AbstractAction>();

            foreach (var index in letterIndexes)
            {
                if (!index.HasValue)
                    continue;

                // The nullable index is passed to the top panel as it is, because nulls were
                // skipped just above.
                var letterNode = _topPanel.GetTopPanelLetterLocation(index);
                var letterCenter = letterNode.FindById("CenterHolder");
                // The target is the centre of the slot's CenterHolder, offset from the letter
                // node's scene position. For example, a 40x60 holder adds (20, 30).
                var destination = GetDestinationMovingScenePosition(letterNode) + new Vector2(letterCenter.BoundingRect.Width / 2f, letterCenter.BoundingRect.Height / 2f);

                // The letter is written into the scene's "word_txt" text and the numeric value
                // passed is 0.
                var (flyAction, fadeOutAction) = CollectFromIconToMachineHolder(pos, destination,0,true, false,"feature_letter.scene", "word_txt", "anim", letter.ToString());
                actions.Add(new SequenceAction(flyAction,fadeOutAction));

            }

            // The sound plays even when every index was null and the parallel group is empty.
            return new SequenceAction(
                new StopSoundAction(_reelSound.GetSoundInstance("collect")),
                new PlaySoundAction(_reelSound.GetSoundInstance("collect")),
                new ParallelAction(actions),
                new StopSoundAction(_reelSound.GetSoundInstance("collect"))
            );
        }

        /// <summary>
        /// Loads a letter scene and moves it along a quadratic Bezier curve from the icon centre to
        /// the footer's total-win holder. Its last step then detaches the scene, resets it and
        /// disposes it.
        /// </summary>
        public AbstractAction CollectLetterFake(int pos, char letter)
        {
            var actions = new List<AbstractAction>();
            var prizeScene = LoadSceneToSlot("feature_letter.scene",true);

            var line = _reelEngine.GetLineByPosition(pos);
            var reel = _reelEngine.GetReelByPosition(pos);
            var offset = GetIconCenterPossitionOffset();
            var startPosition = GetStartMovingScenePosition(pos, GetIconCenterPossitionOffset());
            var destination = GetDestinationMovingScenePosition(_winHolder);
            // For any reel other than 1 or 3, the Bezier control point stays at (0,0).
            var midlePoint = Vector2.Zero;
            switch (reel)
            {
                case 1:
                    midlePoint = startPosition + new Vector2(offset.X * System.Math.Max(line / 2,2), -offset.Y * System.Math.Max(Math.Abs(0 - line) * 3,2));
                    break;
                case 3:
                    midlePoint = startPosition + new Vector2(-offset.X * System.Math.Max(line / 2,2), -offset.Y * System.Math.Max(Math.Abs(0 - line) * 3,2));
                    break;
            }

            // Deferred, so the text is set and the scene is attached, placed and animated only
            // when the sequence reaches this step, not when the action is built.
            actions.Add(new FuncIntervalAction(() => {
                Game140.Game140HelperComponent.UpdateTextOnIcon(prizeScene,letter.ToString() ,"word_txt");

                // The node "contestMovingNode" is looked up on the root each time this step runs.
                _root.FindById("contestMovingNode").AddChild(prizeScene);
                prizeScene.Visible = true;
                prizeScene.TransformModel.Position = startPosition;
                prizeScene.StateMachine.SendEvent(new ParamEvent<string>("anim"));
            },true));

            // Duration comes from the "anim" state's enter action when that action is an interval
            // action, and is 0 otherwise. The curve ends at destination with midlePoint as its
            // control point.
            var interVector2 = new InterpolateIntervalAction<Vector2>
            {
                Duration = (prizeScene.StateMachine.FindStateById("anim").EnterAction as AbstractIntervalAction)?.Duration?? 0,
                StartValue = startPosition,
                EndValue = destination,
                TimeScale = 0.6f,
                InterpolateFunction = (start, end, value) => Vector2.SquaredBezieInterpolation(start, midlePoint, end, value)
            };

            // Every interpolated value is written straight to the scene's position, so the scene
            // follows the curve.
            interVector2.ValueChange+=(movePos =>
            {
                prizeScene.TransformModel.Position = movePos;
            } );
            
            // The sound starts only after the scene has been shown, immediately before the flight.
            actions.Add(new StopSoundAction(_reelSound.GetSoundInstance("collect")));
            actions.Add(new PlaySoundAction(_reelSound.GetSoundInstance("collect")));
            actions.Add(interVector2);

            // The state and scale are reset to "default" and (1,1) before Dispose, after which the
            // scene cannot be used again.
            actions.Add(new FuncIntervalAction(() => {

                _root.FindById("contestMovingNode").RemoveChild(prizeScene, ComponentRemoveMode.Remove);
                prizeScene.StateMachine.SendEvent(new ParamEvent<string>("default"));
                prizeScene.TransformModel.Scale = new Vector2(1,1);
                prizeScene.Visible = false;
                prizeScene.Dispose();
            },true));
            
            actions.Add(new StopSoundAction(_reelSound.GetSoundInstance("collect")));
            return new SequenceAction(actions);
        }
    }
}
