/*
 * Scene nodes that draw a queue of IconsInfo entries, each an icon node with a position and a draw
 * order, plus a table of sounds by icon id. On every Draw, IconsNode filters and sorts its queue
 * by DrawOrder. It draws entries with order below 1000 before base.Draw and the rest after it,
 * placing and updating each icon against this node's transform. AnimIconsNode turns every queued
 * icon white for the whole draw and puts the colours back afterwards. IconSoundModel fills its
 * id-to-sound table once, when it is constructed.
 */
using System.Collections.Generic;
using System.Linq;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using Pulse;
using Pulse.Graphics;
using Pulse.Graphics.Batching;
using Pulse.Renderers;
using Pulse.Scene;
using ReelEngine.Utils;
using reelengine.pcl.src.GameComponents;

namespace ReelEngine.DefaultGame.GameComponents {
    public class AnimIconsNode : IconsNode {
        public AnimIconsNode(ServiceContainer c, Game game, IGameResourcesProvider gameResourcesProvider, IReelsConfig reelsConfig) : base(c, game, gameResourcesProvider, reelsConfig) {

        }

        public override void Draw(GameTime time, Batcher batcher) {
            // Matches the filter and stable sort that base.Draw repeats, so base.Draw keeps the
            // same order and index i still pairs with colors[i] when colours are restored.
            DrawableIcons = DrawableIcons.Where(i => i.Icon != null).OrderBy(i => i.DrawOrder).ToList();
            var colors = new List<Color>();
            foreach(var drawableIcon in DrawableIcons) {
                 // The colour is saved before it is whitened so the loop below can put it back.
                 colors.Add(drawableIcon.Icon.TransformModel.Color);
                 drawableIcon.Icon.TransformModel.Color = Color.White;
            }

            base.Draw(time, batcher);

            // Restored last to first, so an icon queued twice ends with the colour saved at its
            // first entry, not the white saved at the second.
            for(var i = DrawableIcons.Count - 1; i >= 0; i--) {
                DrawableIcons[i].Icon.TransformModel.Color = colors[i];
            }
        }

    }

    public class IconsNode : Node, IIconsNode {

        protected readonly IGameResourcesProvider _gameResourcesProvider;
        protected readonly IReelsConfig _reelsConfig;
        public bool IsVerticalOrientation { get; set; }

        /// <summary>
        /// Reassigned on every Draw: entries whose Icon is null are dropped from the queue for
        /// good.
        /// </summary>
        protected List<IconsInfo> DrawableIcons = new List<IconsInfo>();
        protected ServiceContainer _container;
        protected ReelsSlotGameParams _slotParams;

        public IconsNode(ServiceContainer c, Game game, IGameResourcesProvider gameResourcesProvider, IReelsConfig reelsConfig) : base(game) {
            _container = c;
            _gameResourcesProvider = gameResourcesProvider;
            _reelsConfig = reelsConfig;
            // The as-cast leaves this null when the registered IGameParams is not a
            // ReelsSlotGameParams.
            _slotParams = c.GetService<IGameParams>() as ReelsSlotGameParams;
        }

        /// <summary>
        /// The stored Position overwrites the icon's own position each frame. This node's
        /// TransformModel and ProcessedCustomModels are passed into the icon's Update before it
        /// draws.
        /// </summary>
        protected virtual void DrawInternal(IconsInfo iconInfo, GameTime time, Batcher batcher) {
            iconInfo.Icon.TransformModel.Position = iconInfo.Position;
            iconInfo.Icon.Update(time, TransformModel, ProcessedCustomModels);
            iconInfo.Icon.Draw(time, batcher);
        }

        public override void Draw(Pulse.GameTime time, Batcher batcher) {
            // OrderBy is stable, so entries with equal DrawOrder keep the order they were added
            // in.
            DrawableIcons = DrawableIcons.Where(i => i.Icon != null).OrderBy(i => i.DrawOrder).ToList();

            // The split is at 1000: DrawOrder 999 draws before base.Draw and 1000 draws after it.
            var drawBefore = DrawableIcons.Where(i => i.Icon != null && i.DrawOrder < 1000).OrderBy(i => i.DrawOrder).ToList();
            var drawAfter = DrawableIcons.Where(i => i.Icon != null && i.DrawOrder >= 1000).OrderBy(i => i.DrawOrder).ToList();
            
            for (var i = 0; i < drawBefore.Count; i++) {
                var icon = drawBefore[i];
                var node = icon.Icon;
                DrawInternal(icon, time, batcher);
            }
            
            base.Draw(time, batcher);

            for (var i = 0; i < drawAfter.Count; i++) {
                var icon = drawAfter[i];
                var node = icon.Icon;
                DrawInternal(icon, time, batcher);
            }
        }

        public virtual void ClearDescriptions() {
            
        }

        /// <summary>
        /// Deinitializing the node empties its draw queue.
        /// </summary>
        protected override void OnDeinitialize() {
            Clear();
        }

        public virtual void Add(IconsInfo icon) {
            DrawableIcons.Add(icon);
        }

        /// <summary>
        /// List.Remove drops only the first equal entry, so an icon added twice stays queued once.
        /// </summary>
        public virtual void Remove(IconsInfo icon) {
            DrawableIcons.Remove(icon);
        }

        public virtual void Clear() {
            DrawableIcons.Clear();
        }

        public virtual int Length {
            get { return DrawableIcons.Count; }
        }
    }
    
    public class IconSoundModel : AbstractSoundModel, IIconsSoundModel {
        private readonly Dictionary<int, ISoundInstance> _sounds = new Dictionary<int, ISoundInstance>();
        
        public IconSoundModel(ServiceContainer container, int maxIconId) : base(container) {
            Init(maxIconId);
        }

        /// <summary>
        /// Two passes: ids 0 to maxIconId, then multiples of 100 up to maxIconId*100. With 60 that
        /// is 0 to 60 and 0, 100, …, 6000.
        /// </summary>
        private void Init(int maxIconId) {
            for (var i = 0; i <= maxIconId; ++i) {
                var iconName = $"icon_{i}";
                if (IsNotEmpty(iconName)) {
                    // Indexer assignment, so the second pass revisiting id 0 overwrites the entry
                    // instead of throwing.
                    _sounds[i] = GetSoundInstance(iconName);
                }
                
            }
            for (var i = 0; i <= maxIconId; ++i) {
                var iconNumberToCreate = i * 100;
                var iconName = $"icon_{iconNumberToCreate}";
                if (IsNotEmpty(iconName)) {
                    _sounds[iconNumberToCreate] = GetSoundInstance(iconName);
                }

            }
        }

        public ISoundInstance GetIconSound(int iconIndex) {
            ISoundInstance sound;
            // An unknown id returns the shared EmptySoundInstance rather than null.
            return _sounds.TryGetValue(iconIndex, out sound) ? sound : EmptySoundInstance.Instance;
        }

        public List<Node> GetIconSoundNodes(int iconIndex) {
            // Searches SoundNode by the id string on every call instead of using the table built
            // in Init.
            return _soundResourceProvider.SoundNode.FindAllById<Node>(string.Format("icon_{0}", iconIndex));
        }

        /// <summary>
        /// True only when the id has an entry holding a non-null instance.
        /// </summary>
        public bool HasSound(int iconIndex) {
            ISoundInstance sound;
            _sounds.TryGetValue(iconIndex, out sound);
            return sound != null;
        }
    }
}
