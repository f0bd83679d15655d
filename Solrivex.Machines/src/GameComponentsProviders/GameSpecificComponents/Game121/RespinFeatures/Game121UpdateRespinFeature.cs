/*
 * Animates upgrade special-symbol groups after a respin. For each upgraded position it plays an
 * icon animation, triggers a machine-wide animation on the scene's "upgrade" node, rewrites the
 * icon's value text and then resets both nodes. ProcessFeature runs the groups one after another,
 * ProcessUpgrade runs a group's positions in parallel, and UpgradeFeature builds the timed
 * sequence for one position. The "upgrade" node is looked up once at construction and shared by
 * every sequence.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;
using reelengine.pcl;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game121.RespinFeatures
{
    public class Game121UpdateRespinFeature : Game121IFeatures
    {
        protected ServiceContainer _container;
        protected readonly MultiSceneReelsEngine _reelEngine;
        protected Node _upgradeNode;
        protected readonly IIconsSoundModel _iconsSoundModel;

        public Game121UpdateRespinFeature(ServiceContainer container)
        {
			_container = container;
			_reelEngine = (MultiSceneReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
            var slotGame = container.GetService<ISlotGame>().GameNode;
            _upgradeNode = slotGame.FindById<Node>("upgrade");
            _iconsSoundModel = container.GetService<IIconsSoundModelProvider>().IconsSoundModel;
		}

        /// <summary>
        /// Method having all of the updated symboles calculation, and calls for assigning animations up it
        /// </summary>
        /// <param name="specGroups"></param>
        public AbstractAction ProcessFeature(IList<SpecialSymbolGroup> specGroups)
        {
            var result = new List<AbstractAction>();
            foreach (var specGroup in specGroups)
            {
                // All three types use the same icon animation name "upgrade" and differ only in
                // the machine animation chosen in UpgradeFeature.
                switch (specGroup.Type)
                {
                    case "horizontalUpgrade":
                        result.Add(ProcessUpgrade(specGroup, "upgrade", "horizontalUpgrade"));
                        break;
                    case "verticalUpgrade":
                        result.Add(ProcessUpgrade(specGroup, "upgrade", "verticalUpgrade"));
                        break;
                    case "fullUpgrade":
                        result.Add(ProcessUpgrade(specGroup, "upgrade", "fullUpgrade"));
                        break;
                }
            }
			// Groups of other types are skipped; when none match, a zero-length action keeps the
			// sequence non-empty.
			if(!result.Any()) result.Add(new EmptyIntervalAction(0));
            return new SequenceAction(result);
        }

        private AbstractAction ProcessUpgrade(SpecialSymbolGroup specialSymbolGroup, string upgradeAnim, string upgradeType)
        {
            var result = new List<AbstractAction>();

            // Positions and PositionsWin are paired by index, so PositionsWin needs at least as
            // many entries; the group's single PreviousSymbolId is passed as the animation
            // position for every entry.
            for (int i = 0; i < specialSymbolGroup.Positions.Count; i++)
            {
                result.Add(UpgradeFeature(specialSymbolGroup.Positions[i].GetValueOrDefault(),
                            specialSymbolGroup.PositionsWin[i].GetValueOrDefault(),
                            specialSymbolGroup.PreviousSymbolId.GetValueOrDefault(),
                            upgradeAnim, upgradeType));
            }

            if (!result.Any())
            {
                result.Add(new EmptyIntervalAction(0));
            }

            return new ParallelAction(result);
        }

        protected AbstractAction UpgradeFeature(int position, double newValue, int animPossition, string transformAnim, string upgradeType)
        {
            string machineAnimationType;
            List<AbstractAction> actions = new List<AbstractAction>();
            actions.Add(new EmptyIntervalAction(0));

            // The engine splits the flat position into reel and line; if no stopped entity sits
            // there, the result is just a zero-length sequence.
            var line = _reelEngine.GetLineByPosition(position);
            var reel = _reelEngine.GetReelByPosition(position);
            Entity entity = _reelEngine.GetReelStopedEntities(reel,line,true).FirstOrDefault();
            if (entity == null)
                return new SequenceAction(actions);

            // Both waits come from the icon's "text_anim" child: the enter duration of its "start"
            // state comes before the text changes, and that of its "end" state comes before the
            // reset. Both states must exist and have interval enter actions.
            var animDuration = (entity.Get<Node>(_reelEngine.EntityEngine.GetComponentIndex("IconNode")).FindById("text_anim")
                .StateMachine.FindStateById("start").EnterAction as AbstractIntervalAction).Duration;
            var hideTextDuration = (entity.Get<Node>(_reelEngine.EntityEngine.GetComponentIndex("IconNode")).FindById("text_anim")
                .StateMachine.FindStateById("end").EnterAction as AbstractIntervalAction).Duration;

            machineAnimationType = "";
            var animOnSymbol = InitAnimationOnIcon(animPossition);
            int machineIdleAnimationDuration = 0;

            // Picks the machine event and the lead-in wait. For example, verticalUpgrade at reel 2
            // sends "vertical_2" after 690, and an unrecognised type sends an empty event with no
            // wait.
            switch (upgradeType)
            {                
                case "verticalUpgrade":
                    machineAnimationType = "vertical_" + reel.ToString();
                    machineIdleAnimationDuration = 690;
                    break;
                case "horizontalUpgrade":
                    machineAnimationType = "horizontal_" + line.ToString();
                    machineIdleAnimationDuration = 1000;
                    break;
                case "fullUpgrade":
                    machineAnimationType = "upgrade_all";
                    machineIdleAnimationDuration = 1200;
                    break;
            }            

            // The icon animation and the machine animation start together once the lead-in wait
            // ends.
            actions.Add(new FuncIntervalAction(() =>
            {
                _reelEngine.StartAnimation(entity, transformAnim);
				_upgradeNode.StateMachine.SendEvent(new ParamEvent<string>(machineAnimationType));
            }));
            actions.Add(new EmptyIntervalAction(animDuration));
            actions.Add(new FuncIntervalAction(() =>
            {         
                var node = entity.Get<Node>(_reelEngine.EntityEngine.GetComponentIndex("IconNode"));
                var textNodes = node.FindAllById<BitmapTextNode>("icon_txt");
                if (textNodes != null && textNodes.Any()) {
					foreach (BitmapTextNode textNode in textNodes) {
						// Trailing-zero decimals followed by a space are cut together with that
						// space: if FormatValues gave "12.000 x", the text would become "12x",
						// while "1.50 x" stays unchanged.
						string formattedString = Game121Constants.FormatValues(newValue, 3);
						string formattedStringWithoutZeros = formattedString.Replace(".0 ", "");
						formattedStringWithoutZeros = formattedStringWithoutZeros.Replace(".00 ", "");
						formattedStringWithoutZeros = formattedStringWithoutZeros.Replace(".000 ", "");
						formattedStringWithoutZeros = formattedStringWithoutZeros.Replace(". ", "");
						textNode.Text = formattedStringWithoutZeros;
					}
				}
            }));
            actions.Add(new EmptyIntervalAction(hideTextDuration));
            actions.Add(new FuncIntervalAction(() =>
            {
				// The resets run in this order: the machine node goes back to "default", the icon
				// animation stops, the icon node goes to "default", and then "text_anim" is sent
				// "start".
				_upgradeNode.StateMachine.SendEvent(new ParamEvent<string>("default"));
                _reelEngine.StopAnimation(entity, transformAnim);
                var node = entity.Get<Node>(_reelEngine.EntityEngine.GetComponentIndex("IconNode"));
				node.StateMachine.SendEvent(new ParamEvent<string>("default"));
				node.FindById<Node>("text_anim").StateMachine.SendEvent(new ParamEvent<string>("start"));                
            }));

            // The animation on the PreviousSymbolId position runs from time zero, alongside a wait
            // of the machine lead-in followed by the upgrade steps; for example, a horizontal
            // upgrade starts its steps at 1000.
            return new ParallelAction(new AbstractAction[] {animOnSymbol,
                new SequenceAction(
                    new AbstractAction[] {
                        new EmptyIntervalAction(machineIdleAnimationDuration),
                        new SequenceAction(actions)})});
        }

        protected AbstractAction InitAnimationOnIcon(int position)
        {
            int reel = _reelEngine.GetReelByPosition(position);
            int line = _reelEngine.GetLineByPosition(position);

            // Uses GetStopedEntities without the extra flag passed in UpgradeFeature; a missing
            // entity yields a zero-length action.
            Entity targetEntity = _reelEngine.GetStopedEntities(reel, line).FirstOrDefault();
            if (targetEntity == null)
                return new EmptyIntervalAction(0);
            int drawId = targetEntity.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"));
            List<AbstractAction> actions = new List<AbstractAction>();
            Node node = targetEntity.Get<Node>(_reelEngine.EntityEngine.GetComponentIndex("IconNode"));
            // The wait matches the enter duration of the icon's "anim" state, so the animation
            // stop and the sound cut follow the animation's length.
            var anim1Duration = ((node.StateMachine.FindStateById("anim")?.EnterAction as AbstractIntervalAction).Duration);

            actions.Add(new FuncIntervalAction(() => {
                _reelEngine.StartAnimation(targetEntity, "anim");
                _iconsSoundModel.GetIconSound(drawId).Stop();
                _iconsSoundModel.GetIconSound(drawId).Play();
            }));
            actions.Add(new EmptyIntervalAction(anim1Duration));
            actions.Add(new FuncIntervalAction(() => {
                _reelEngine.StopAnimation(targetEntity, "anim");
                _iconsSoundModel.GetIconSound(drawId).Stop();
            }));


            return new SequenceAction(actions);
        }

        public AbstractAction StopFeature()
        {
            return new EmptyIntervalAction(0);
        }
    }
}
