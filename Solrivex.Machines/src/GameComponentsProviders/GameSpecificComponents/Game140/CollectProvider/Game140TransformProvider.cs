/*
 * Builds reel animations that turn a stopped icon into another icon: a jackpot letter, a coin
 * value, a collect count, or a reel-tall expanded icon. Each public method takes the first stopped
 * entity at the position and returns an empty action if there is none. Nothing on screen changes
 * when these methods are called; the steps run only when the returned SequenceAction is played.
 * ProcessEntities is the shared step that swaps an entity's icon node and drawable index.
 * CreateLongIcon also rewrites the reel state and win tapes for the whole reel.
 */
using ReelEngine.GameComponents;
using Pulse;
using Pulse.Actions;
using reelengine.pcl;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;
using System;
using System.Collections.Generic;
using System.Linq;
using ReelEngine.DefaultGame.GameComponents;
using Pulse.Actions.Interval;
using ReelEngine.Actions.Infra;
using reelengine.pcl.src.Actions;
using Pulse.Entities;
using reelengine.pcl.src.GameComponentsProviders;
using Pulse.Events;
using reelengine.pcl.EntitySystems;
using Pulse.Scene;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game140.CollectProvider
{
    public class Game140TransformProvider : IGame140TransformProvider
    {
        private readonly IReelSoundModel _reelsSoundModel;
        private readonly ServiceContainer _container;
        private readonly IMultiSceneIconResourceProvider _iconResourceProvider;
        private readonly MultiSceneReelsEngine _reelEngine;
        private readonly IReelsStateProvider _reelsStateProvider;
        private ISlotContentManagerProvider _slotContentManagerProvider;
        private GameResourcesProvider _gameResourceProvider;
        private IIconEnumerator _iconEnumerator;

        /// <summary>
        /// Collaborators are resolved once from the container. The engine uses a direct cast, so an
        /// engine that is not a MultiSceneReelsEngine throws here. The resource and icon providers
        /// use as-casts and stay null when the registered service has another type.
        /// </summary>
        public Game140TransformProvider(ServiceContainer container)
        {
            _container = container;
            _reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _reelEngine = (MultiSceneReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
            _gameResourceProvider = container.GetService<IGameResourcesProvider>() as GameResourcesProvider;
            _slotContentManagerProvider = container.GetService<ISlotContentManagerProvider>();
            _iconResourceProvider = container.GetService<IIconResourceProvider>() as IMultiSceneIconResourceProvider;
            _reelsStateProvider = container.GetService<IReelsStateProvider>();
            _iconEnumerator = container.GetService<IIconsEnumeratorProvider>().IconEnumerator;
        }

        /// <summary>
        /// wildId 15 to 18 selects mini, minor, major or grand, and letterId indexes into the
        /// upper-cased word, so wildId 17 with letterId 2 writes "J". letterId must be below the
        /// word's length, or ElementAt throws.
        /// </summary>
        public AbstractAction TransformJackpot(int pos, int wildId, int letterId)
        {
            var entity = _reelEngine.GetReelStopedEntities(pos).FirstOrDefault();
            if (entity == null)
                return new EmptyIntervalAction(0);
            string wildText = "";
            switch (wildId)
            {
                case 15:
                    wildText = "mini";
                    break;
                case 16:
                    wildText = "minor";
                    break;
                case 17:
                    wildText = "major";
                    break;
                case 18:
                    wildText = "grand";
                    break;
            }
            var letter = wildText.ToUpper().ToCharArray().ElementAt(letterId).ToString();
            return TransformOneIconToAnother(entity, wildId, letter);
        }

        /// <summary>
        /// The swap is the same as in TransformJackpot, but the text on the new icon is coinsWin
        /// formatted by FormatCoinsOnIcon(3).
        /// </summary>
        public AbstractAction TransformCoins(int pos, int wildId, double coinsWin)
        {
            var entity = _reelEngine.GetReelStopedEntities(pos).FirstOrDefault();
            if (entity == null)
                return new EmptyIntervalAction(0);
            return TransformOneIconToAnother(entity, wildId, coinsWin.FormatCoinsOnIcon(3));
        }

        /// <summary>
        /// Both halves are wrapped in LazyAction, so each is built only when it is reached.
        /// CreateLongIcon writes the view reels and reads entities as soon as it is called, so
        /// building it here would change the reel before the first transform and the 300 pause had
        /// played.
        /// </summary>
        public AbstractAction TransformExpand(int pos, IList<int> newPos, int wildId)
        {
            var entity = _reelEngine.GetReelStopedEntities(pos).FirstOrDefault();
            if (entity == null)
                return new EmptyIntervalAction(0);
            var result = new List<AbstractAction>();
            result.Add(new LazyAction(() => TransformOneIconToAnother(entity, wildId)));
            result.Add(new EmptyIntervalAction(300));
            result.Add(new LazyAction(() => CreateLongIcon(pos, newPos, wildId)));

            return new SequenceAction(result);
        }

        private AbstractAction CreateLongIcon(int pos, IList<int> newPos, int wildId)
        {
            var actions = new List<AbstractAction>();

            int reelIndex = _reelEngine.GetReelByPosition(pos);
            int lineIndex = _reelEngine.GetLineByPosition(pos);
            var resultViewReels = _reelsStateProvider.ReelsState.ViewReels;
            int expandId = 2200;
            var stoppedEnumerator = _iconEnumerator as LongStoppingIconEnumerator;
            // This runs at build time and gives every view cell of the reel expandId plus its row,
            // so a three-row reel reads 2200, 2201, 2202.
            for (int i = 0; i < _reelsStateProvider.ReelsState.ViewReels[reelIndex].Count; i++)
                _reelsStateProvider.ReelsState.ViewReels[reelIndex][i] = expandId + i;
            // entity is the stopped icon at the triggering row, and entityTop is the stopped icon
            // in row 0 of the same reel.
            var entity = _reelEngine.GetReelStopedEntities(reelIndex, lineIndex).First();
            var entityTop = _reelEngine.GetReelStopedEntities(reelIndex, 0).First();


            actions.Add(new FuncIntervalAction(() =>
            {
                var soundName = "expand";
                _reelsSoundModel.GetSoundInstance(soundName)?.Stop();
                _reelsSoundModel.GetSoundInstance(soundName)?.Play();
                _reelEngine.StartAnimation(entity, "transform_" + lineIndex);
            }));

            // The wait uses the transform_<row> duration read when the sequence is built, with
            // negative values clamped to 0.
            actions.Add(new EmptyIntervalAction(Math.Max(_reelEngine.IconAnimationHelper.GetEntityAnimDuration(entity, "transform_" + lineIndex), 0)));

            actions.Add(new FuncIntervalAction(() =>
            {
                // The top entity receives the icon for expandId in the "default" state rather than
                // ProcessEntities' usual "hidden".
                ProcessEntities(expandId, entityTop, "default");
            }));
            actions.Add(new FuncIntervalAction(() =>
            {
                _reelEngine.StopAnimation(entity, "transform_" + lineIndex);
                var soundName = "expand";
                _reelsSoundModel.GetSoundInstance(soundName)?.Stop();
                // Rows 1 and 2 keep their nodes and only get DrawableIndex 2201 and 2202, matching
                // the ids written into the view reels.
                for (int i = 1; i <= 2; i++)
                {
                    var target = _reelEngine.GetStopedEntities(reelIndex, i).FirstOrDefault();
                    if (target != null)
                    {
                        target.Set(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"), expandId + i);
                    }
                }

                for (int i = 0; i < resultViewReels[reelIndex].Count; i++)
                {
                    resultViewReels[reelIndex][i] = expandId + i;
                }
                // The ids are written again and passed to SetWinTapes, so the enumerator's win
                // tapes for this reel carry the expanded ids.
                _reelEngine.IconsEnumerator.SetWinTapes(reelIndex, resultViewReels[reelIndex]);
            }));

            actions.Add(new FuncIntervalAction(() =>
            {
                // Only a LongStoppingIconEnumerator has mapped icons to clear; with any other
                // enumerator this step does nothing.
                if (stoppedEnumerator != null)
                {
                    stoppedEnumerator.CleareMapedIcons(reelIndex);
                }
            }));

            // Both changed entities are re-cached in Replace mode before ReplaceEntity registers
            // them under the triggering icon's reel and row.
            actions.Add(new UpdateEntityCacheAction(_container, entityTop, UpdateEntityCacheMode.Replace, UpdateEntityCacheMode.Replace));

            actions.Add(new UpdateEntityCacheAction(_container, entity, UpdateEntityCacheMode.Replace, UpdateEntityCacheMode.Replace));

            actions.Add(new FuncIntervalAction(() =>
            {
                _reelEngine.EntityCacheHolder.ReplaceEntity(reelIndex, lineIndex, entity);
                _reelEngine.EntityCacheHolder.ReplaceEntity(reelIndex, lineIndex, entityTop);
            }));

            return new SequenceAction(actions);
        }

        /// <summary>
        /// Sequence: play transform with its sound, wait its length, then stop it and swap the
        /// node. Refresh the cache, play show and write the text, wait, then stop show and the
        /// sound and refresh the cache again. A null text leaves the icon text untouched.
        /// </summary>
        private AbstractAction TransformOneIconToAnother(Entity entity, int wildId, string text = null)
        {
            // The closure below runs after ProcessEntities has stored a new node under this index,
            // so node is the replacement and not the original.
            var iconNodeIndex = _reelEngine.EntityEngine.GetComponentIndex("IconNode");
            var actions = new List<AbstractAction>();
            actions.Add(new FuncIntervalAction(() =>
            {
                _reelEngine.StartAnimation(entity, "transform");
                var soundName = "transform";
                // Stopping before playing restarts the sound if an earlier transform is still
                // playing it.
                _reelsSoundModel.GetSoundInstance(soundName)?.Stop();
                _reelsSoundModel.GetSoundInstance(soundName)?.Play();
            }));
            actions.Add(new EmptyIntervalAction(Math.Max(_reelEngine.IconAnimationHelper.GetEntityAnimDuration(entity, "transform"), 0)));
            actions.Add(new FuncIntervalAction(() =>
            {
                _reelEngine.StopAnimation(entity, "transform");
                ProcessEntities(wildId, entity);
            }));
            actions.Add(new UpdateEntityCacheAction(_container, entity, UpdateEntityCacheMode.Replace, UpdateEntityCacheMode.Replace));
            actions.Add(new FuncIntervalAction(() =>
            {
                _reelEngine.StartAnimation(entity, "show");
                var node = entity.Get<Node>(iconNodeIndex);
                if (text != null)
                {
                    Game140HelperComponent.UpdateTextOnIcon(node, text, "icon_txt");
                }
            }));
            // LazyAction defers reading the show duration until this step is reached, after the
            // swap; at build time the entity still holds its old node.
            actions.Add(new LazyAction(() => new EmptyIntervalAction(Math.Max(_reelEngine.IconAnimationHelper.GetEntityAnimDuration(entity, "show"), 0))));
            actions.Add(new FuncIntervalAction(() =>
            {
                _reelEngine.StopAnimation(entity, "show");
                var soundName = "transform";
                _reelsSoundModel.GetSoundInstance(soundName)?.Stop();
            }));
            actions.Add(new UpdateEntityCacheAction(_container, entity, UpdateEntityCacheMode.Replace, UpdateEntityCacheMode.Replace));

            return new SequenceAction(actions);
        }

        /// <summary>
        /// Icons whose current DrawableIndex is 30 to 40 have their icon_txt text cleared first. An
        /// entity without LoadSingleScene gets the UnloadSingleScene and LoadSingleScene flags; one
        /// that already has it returns its current node to the resource provider instead. If no
        /// node exists for "icon_"+wildId, IconNode becomes null.
        /// </summary>
        private void ProcessEntities(int wildId, Entity entity, string defaultState = "hidden")
        {
            var currentIconIndex = entity.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"));
            var nodeEntity = entity.Get<Node>(_reelEngine.EntityEngine.GetComponentIndex("IconNode"));
            if (currentIconIndex >= 30 && currentIconIndex <= 40)
            {
                Game140HelperComponent.UpdateTextOnIcon(nodeEntity, "", "icon_txt");
            }
            if (!entity.HasComponent<bool>(_reelEngine.EntityEngine.GetComponentIndex("LoadSingleScene")))
            {
                entity.AddComponent("UnloadSingleScene", true);
                entity.AddComponent("LoadSingleScene", true);
            }
            else
            {
                _iconResourceProvider.ReturnIcon(new List<Node>
                {
                    entity.Get<Node>(_reelEngine.EntityEngine.GetComponentIndex("IconNode"))
                });
            }

            var node = _iconResourceProvider.GetIconNodes("icon_" + wildId).FirstOrDefault();

            node?.StateMachine.SendEvent(new ParamEvent<string>(defaultState));

            entity.AddComponent("IconNode", node);
            entity.AddComponent("DrawableIndex", wildId); }

        /// <summary>
        /// This is the same as TransformCoins, with collectCount written on the icon as plain text.
        /// </summary>
        public AbstractAction TransformExtraFS(int pos, int collectCount, int wildId)
        {
            var entity = _reelEngine.GetReelStopedEntities(pos).FirstOrDefault();
            if (entity == null)
                return new EmptyIntervalAction(0);

            return TransformOneIconToAnother(entity, wildId, collectCount.ToString());
        }



    }
}
