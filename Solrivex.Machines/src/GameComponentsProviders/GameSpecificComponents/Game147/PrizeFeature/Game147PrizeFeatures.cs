/*
 * Builds the timed actions that animate prize, mystery, bonus and extra wild effects on reel
 * icons. Most methods take the first stopped entity at a reel position and pass it to
 * ActivateSpecificState. That helper attaches the icon, optionally writes a value or text into it,
 * plays a named animation for its full length and then stops it. Wild transformations go through
 * ProcessExtraWilds, which runs staggered hover transformations in parallel and plays the
 * transform sound once per reel or once per icon. The methods return actions rather than acting at
 * once, so nothing shows until the caller runs the result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game141;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;
using Solrivex.Machines.Slots.GameComponentsProviders.Transform;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game147.PrizeFeature
{
    public class Game147PrizeFeatures : IconTransformProviderBase, IGame147PrizeFeatures
    {
        private IMultiSceneIconResourceProvider _iconResourceProvider;
        private readonly IReelSoundModel _reelSounds;
        
        public Game147PrizeFeatures(ServiceContainer container) : base(container)
        {
            _iconResourceProvider = (container.GetService<IIconResourceProvider>()) as IMultiSceneIconResourceProvider;
            _reelSounds = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
        }

        /// <summary>
        /// A null subtype returns a zero-length action. Otherwise the win amount is shown in
        /// "icon_txt" on the stopped entity at pos, and "Expand" then appends the expand
        /// transformation; other subtypes only get the show animation.
        /// </summary>
        public AbstractAction ProcessPrizeResponse(string subType, int pos, List<int?> affectedPos, int symbolId, double winAmmount)
        {
            if (subType == null)
                return new EmptyIntervalAction(0);

            var seq = new List<AbstractAction>();
            
            var entity = reelEngine.GetReelStopedEntities(pos, true)?.FirstOrDefault();

            seq.Add(ActivateSpecificState(entity, pos,"show",null,"icon_txt",  winAmmount));

            switch (subType)
            {
                case "Expand":
                    seq.Add(ProcessExpandFeature(affectedPos, symbolId));
                    break;
            }
            return new SequenceAction(seq);
        }
        
        public AbstractAction ProcessMystery(int pos,string text)
        {
            var seq = new List<AbstractAction>();
            var entity = reelEngine.GetReelStopedEntities(pos, true)?.FirstOrDefault();
            
            // The text is lower-cased and written into the default "icon_txt" field.
            seq.Add(ActivateSpecificState(entity, pos,"show",text.ToLowerInvariant()));
            return new SequenceAction(seq);
        }
        
        /// <summary>
        /// Runs one sequence per affected position in parallel, each delayed by baseDelay times its
        /// index. With a baseDelay of 166, the first three positions start at 0, 166 and 332 ms.
        /// </summary>
        public AbstractAction ProcessExtraWilds(List<int> affectedPos, int symbolId, int baseDelay, string state, bool soundEachTransorm)
        {
            var par = new List<AbstractAction>();
            var reelsParticipated = new List<int>();
            string soundName = null;
            // Only "show" and "show2" map to a sound; any other state leaves soundName null.
            switch (state)
            {
                case "show":
                    soundName = "transform";
                    break;
    
                case "show2":
                    soundName = "transform2";
                    break;
            }
            for (var i = 0; i < affectedPos.Count; i++)
            {
                var seq = new List<AbstractAction>();
                var pos = affectedPos[i];
                var currentReel = reelEngine.GetReelByPosition(pos);
                seq.Add(new EmptyIntervalAction(baseDelay * i));
                // With per-reel sound, only the first affected position of each reel in list order
                // gets the sound action, at that position's delay.
                if (!reelsParticipated.Contains(currentReel) && !soundEachTransorm)
                {
                    reelsParticipated.Add(currentReel);
                    seq.Add(new FuncIntervalAction(() =>
                    {
                        // Stop followed by Play restarts the sound for each new reel instead of
                        // layering calls.
                        reelsSoundModel.GetSoundInstance(soundName)?.Stop();
                        reelsSoundModel.GetSoundInstance(soundName)?.Play();
                    },true));
                }

                // With per-icon sound, the sound name goes to every transformation; otherwise null
                // is passed because the sound was handled per reel above.
                seq.Add(CreateHoverTransformationIcon(pos, symbolId, null, null, state, "hide", soundEachTransorm ? soundName : null));
                par.Add(new SequenceAction(seq));
            }

            return new ParallelAction(par);
        }
        
        /// <summary>
        /// Writes a bonus prize value on the stopped entity at pos, animating "show" for a win and
        /// "dis_show" otherwise. With no entity there, it returns a zero-length action.
        /// </summary>
        public AbstractAction ProcessBonusPrize(int pos, string type, double value, bool isWin)
        {
            var seq = new List<AbstractAction>();

            var entity = reelEngine.GetReelStopedEntities(pos, true)?.FirstOrDefault();
            if (entity == null)
                return new EmptyIntervalAction(0);
            
            var animName = isWin ? "show" : "dis_show";
            // "multiplier" writes into "mult_txt". "credits", "Wheel" and any unknown type keep
            // "credits_txt".
            string field = "credits_txt";

            switch (type)
            {
                case "credits":
                    field = "credits_txt";
                    break;
                case "multiplier":
                    field = "mult_txt";
                    break;
                
                case "Wheel":
                    
                    break;
                
            }
            
            seq.Add(new FuncIntervalAction(() =>
            {
                Game141HelperComponent.AddIconToEntity(reelEngine.EntityEngine, _iconResourceProvider, entity);    
            }, true));
            
            // Runs after the step above has attached the icon. It reads the IconNode component to
            // reach the "prize" child and sends the type name to its state machine as the event.
            seq.Add(new FuncIntervalAction(() =>
            {
                var n = entity.Get<Node>(reelEngine.EntityEngine.GetComponentIndex("IconNode"));
                var prizeNode = n.FindById("prize");
                prizeNode.StateMachine.SendEvent(new ParamEvent<string>(type));
                
            }, true));
            seq.Add(ActivateSpecificState(entity, pos, animName,null, field, value));
               
            return new SequenceAction(seq);
        }
        
        /// <summary>
        /// Plays "dis_closed" on the stopped entity at pos for that animation's length, then stops
        /// it. With no entity there, it returns a zero-length action.
        /// </summary>
        public AbstractAction ResetBonusPrizeNoWin(int pos)
        {
            var seq = new List<AbstractAction>();
            var entity = reelEngine.GetReelStopedEntities(pos, true)?.FirstOrDefault();

            if (entity == null)
                return new EmptyIntervalAction(0);

            seq.Add(new FuncIntervalAction(() =>
            {
                reelEngine.StartAnimation(entity, "dis_closed");    
            }, true));
            seq.Add(new EmptyIntervalAction(reelEngine.IconAnimationHelper.GetEntityAnimDuration(entity, "dis_closed")));
            seq.Add(new FuncIntervalAction(() =>
            {
                reelEngine.StopAnimation(entity, "dis_closed");
            }, true));
            return new SequenceAction(seq);
        }

        public AbstractAction ProcessExpandFeature(List<int?> affectedPos, int symbolId)
        {
            // Null entries become position 0 through GetValueOrDefault.
            var affectedPosInt = affectedPos?.Select(arg => arg.GetValueOrDefault()).ToList();
            
            // Waits 250 ms, then turns the positions into symbolId with a 166 ms stagger and one
            // transform sound per reel.
            var seq = new List<AbstractAction>
            {
                new EmptyIntervalAction(250 * 1),
                ProcessExtraWilds(affectedPosInt, symbolId, 166,"show", false)
            };
            return new SequenceAction(seq);
        }
        
        
        
        /// <summary>
        /// Collects positions on reels 1 to 3 holding a symbol id from 1 to 11 other than 2, and
        /// transforms them all into symbol 2 with the "show" state. viewReels therefore needs at
        /// least four reel entries.
        /// </summary>
        public AbstractAction ProcessWild123Feature(List<List<int>> viewReels)
        {
            var pos = new List<int>();
            
            for (var reelId = 1; reelId <= 3; reelId++)
            {
                // Reel 2 scans one row fewer than LineCount. With LineCount 3 it checks rows 0 and
                // 1, while reels 1 and 3 check rows 0 to 2.
                var countOfRows = reelId == 2 ? reelEngine.ReelConfig.LineCount - 1 : reelEngine.ReelConfig.LineCount;
                for (var row = 0; row < countOfRows; row++)
                {
                    var symbolId = viewReels[reelId][row];
                    if (symbolId > 0 && symbolId != 2 && symbolId<12)
                        pos.Add(reelEngine.GetPosition(reelId, row));
                }
            }
            
            return ProcessExtraWilds(pos,2, 166,"show", false);
        }

        /// <summary>
        /// Builds a strictly sequential chain: attach the icon, set the value and start the
        /// animation, wait for the animation's length, then stop it.
        /// </summary>
        private AbstractAction ActivateSpecificState(Entity entity, int pos, string animation, string iconValue = null, string iconText="icon_txt", double? valueDouble = null)
        {
            var par = new List<AbstractAction>();
            
            par.Add(new FuncIntervalAction(() => {
                Game141HelperComponent.AddIconToEntity(reelEngine.EntityEngine, _iconResourceProvider, entity);    
            },true));

            par.Add(new FuncIntervalAction(() =>
            {
                MultiSceneIconValueDescription descr = null;
                // When both iconValue and valueDouble are given, the numeric description replaces
                // the text one. With neither, no IconValue component is added and only the
                // animation plays.
                if (iconValue != null)
                    descr = new MultiSceneIconValueDescriptionWithText(iconText, iconValue, pos);
                if (valueDouble != null)
                    descr = new MultiSceneIconValueDescription(iconText, valueDouble, pos);
                if (descr != null)
                {
                    entity.AddComponent("IconValue", descr);
                    entity.AddComponent("NeedUpdate", true);
                }
                reelEngine.StartAnimation(entity, animation);
            },true));

            // The wait length is read when the action is built, not when it runs.
            par.Add(new EmptyIntervalAction(reelEngine.IconAnimationHelper.GetEntityAnimDuration(entity, animation)));
            par.Add(new FuncIntervalAction(() =>
            {
                reelEngine.StopAnimation(entity, animation);
            },true));
            return new SequenceAction(par);

        }

    }
}
