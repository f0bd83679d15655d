/*
 * Keeps per-position lists of animation and sound entities for a grid addressed by reel and line.
 * Storage is an array with one slot per reel, and each slot holds a dictionary from line to an
 * EntityCacheItem. Both the dictionary and the item are created lazily by
 * InitializePositionIfNeeded before any add or replace. Reads, removals and clears go through
 * HasPosition instead, so an unused position returns an empty list or is left alone, and no
 * storage is created for it.
 */
using System.Collections.Generic;
using System.Linq;
using Pulse.Entities;
using reelengine.pcl.src.GameComponents;

namespace reelengine.GameComponents
{
    public class EntityCacheHolder
    {
        /// <summary>
        /// Indexed by reel; each entry stays null until a position on that reel is first
        /// initialized.
        /// </summary>
        private Dictionary<int, EntityCacheItem>[] EntityCache { get; set; }

        public EntityCacheHolder(int reelsCount)
        {
            EntityCache = new Dictionary<int, EntityCacheItem>[reelsCount];
        }

        /// <summary>
        /// Adds the same entities to both the animation and the sound lists of the position, with
        /// one layer choice for both.
        /// </summary>
        public void AddEntity(int reel, int line, bool asForeground, params Entity[] entity)
        {
            AddAnimationEntity(reel, line, asForeground, entity);
            AddSoundEntity(reel, line, asForeground, entity);
        }

        public void ReplaceEntity(int reel, int line, params Entity[] entity)
        {
            InitializePositionIfNeeded(reel, line);
            ReplaceAnimationEntity(reel, line, entity);
            ReplaceSoundEntity(reel, line, entity);
        }

        public void AddAnimationEntity(int reel, int line, bool asForeground, params Entity[] entity)
        {
            InitializePositionIfNeeded(reel, line);
            EntityCache[reel][line].AddAnimationEntities(asForeground, entity);
        }

        /// <summary>
        /// Drops the animation entries already at the position, then adds the new ones with
        /// asForeground false; the sound list is left unchanged.
        /// </summary>
        public void ReplaceAnimationEntity(int reel, int line, params Entity[] entity)
        {
            InitializePositionIfNeeded(reel, line);
            EntityCache[reel][line].ActiveAnimatedEntities.Clear();
            EntityCache[reel][line].AddAnimationEntities(false, entity);
        }

        public void AddSoundEntity(int reel, int line, bool asForeground, params Entity[] entity)
        {
            InitializePositionIfNeeded(reel, line);
            EntityCache[reel][line].AddSoundEntities(asForeground, entity);
        }

        public void ReplaceSoundEntity(int reel, int line, params Entity[] entity)
        {
            InitializePositionIfNeeded(reel, line);
            EntityCache[reel][line].ActiveSoundEntities.Clear();
            EntityCache[reel][line].AddSoundEntities(false, entity);
        }

        public List<Entity> GetAnimationEntities(int reel, int line, bool topLayerOnly = true)
        {
            // With topLayerOnly, returns the item's TopLayerAnimationEntities list; otherwise
            // projects every active entry to its Entity into a new list.
            return HasPosition(reel, line) ? topLayerOnly ? EntityCache[reel][line].TopLayerAnimationEntities : EntityCache[reel][line].ActiveAnimatedEntities.Select(e => e.Entity).ToList() : new List<Entity>();
        }

        public List<Entity> GetSoundEntities(int reel, int line, bool topLayerOnly = true)
        {
            return HasPosition(reel, line) ? topLayerOnly ? EntityCache[reel][line].TopLayerSoundEntities : EntityCache[reel][line].ActiveSoundEntities.Select(e => e.Entity).ToList() : new List<Entity>();
        }

        public void RemoveEntity(int reel, int line, Entity entity)
        {
            if (HasPosition(reel, line))
            {
                EntityCache[reel][line].RemoveEntity(entity);
            }
        }

        /// <summary>
        /// Only empties the reel's dictionary; the slot keeps that empty dictionary, so a later
        /// initialization reuses it.
        /// </summary>
        public void ClearReel(int reel)
        {
            if (HasReel(reel) && EntityCache[reel] != null)
            {
                EntityCache[reel].Clear();
            }
        }

        public void ClearPosition(int reel, int line)
        {
            if (HasPosition(reel, line))
            {
                EntityCache[reel][line].Clear();
            }
        }

        public void InitializePositionIfNeeded(int reel, int line)
        {
            if (!HasReel(reel))
            {
                return;
            }

            if (EntityCache[reel] == null)
            {
                EntityCache[reel] = new Dictionary<int, EntityCacheItem>();
            }

            if (!EntityCache[reel].ContainsKey(line))
            {
                EntityCache[reel].Add(line, new EntityCacheItem());
            }
        }

        /// <summary>
        /// Compares against the array length fixed in the constructor: with five reels, indices 0
        /// to 4 report true and 5 reports false.
        /// </summary>
        public bool HasReel(int reel)
        {
            return EntityCache.Count() > reel;
        }

        public bool HasPosition(int reel, int line)
        {
            return HasReel(reel) && EntityCache[reel] != null && EntityCache[reel].ContainsKey(line);
        }
    }
}
