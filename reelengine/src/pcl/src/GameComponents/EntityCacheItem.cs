/*
 * Tracks which animation and sound entities are active, giving each an integer layer. Adding with
 * asForeground puts the entities one layer above the current highest; otherwise they join the
 * highest layer. The TopLayer getters return the entities on the highest layer, and RemoveEntity
 * and Clear drop entries.
 */
using Pulse.Entities;
using System;
using System.Collections.Generic;
using System.Linq;

namespace reelengine.pcl.src.GameComponents
{
      public class EntityCacheItem
      {
            public List<CachedEntity> ActiveAnimatedEntities { get; private set; }
            public List<CachedEntity> ActiveSoundEntities { get; private set; }
            public CacheItemType Type;

            public EntityCacheItem()
            {
                  ActiveAnimatedEntities = new List<CachedEntity>();
                  ActiveSoundEntities = new List<CachedEntity>();
            }

            public void RemoveEntity(params Entity[] entity)
            {
                  foreach (Entity e in entity)
                  {
                        // Matches are copied with ToList before removal, because removing from the
                        // list while a query over it is still enumerating would throw.
                        List<CachedEntity> animations = ActiveAnimatedEntities.Where(ce => ce.Entity == e).ToList();
                        foreach (CachedEntity cachedEntity in animations)
                        {
                              ActiveAnimatedEntities.Remove(cachedEntity);
                        }

                        List<CachedEntity> sounds = ActiveSoundEntities.Where(ce => ce.Entity == e).ToList();
                        foreach (CachedEntity cachedEntity in sounds)
                        {
                              ActiveSoundEntities.Remove(cachedEntity);
                        }
                  }
            }

            public void AddSoundEntities(bool asForeground, params Entity[] entity)
            {
                  // Layer starts at the current maximum, or 0 when the list is empty; with layers
                  // {0, 1} it becomes 2 with asForeground and 1 without, and an empty list gives 0
                  // either way.
                  int layer = ActiveSoundEntities.Count > 0 ? ActiveSoundEntities.Select(e => e.Layer).Max() : 0;
                  if (ActiveSoundEntities.Count > 0 & asForeground) layer++;

                  foreach (Entity e in entity)
                  {
                        // An entity that is already present is not added twice but moved to the
                        // new layer, so adding it again as foreground brings it to the top.
                        if (!ActiveSoundEntities.Select(ce => ce.Entity).Contains(e))
                              ActiveSoundEntities.Add(new CachedEntity()
                              {
                                    Entity = e,
                                    Layer = layer
                              });
                        else
                        {
                              ActiveSoundEntities.FirstOrDefault(ce => ce.Entity == e).Layer = layer;
                        }
                  }
            }

            /// <summary>
            /// Same layering rules as AddSoundEntities, applied to the animation list.
            /// </summary>
            public void AddAnimationEntities(bool asForeground, params Entity[] entity)
            {
                  int layer = ActiveAnimatedEntities.Count > 0 ? ActiveAnimatedEntities.Select(e => e.Layer).Max() : 0;
                  if (ActiveAnimatedEntities.Count > 0 & asForeground) layer++;

                  foreach (Entity e in entity)
                  {
                        if (!ActiveAnimatedEntities.Select(ce => ce.Entity).Contains(e))
                              ActiveAnimatedEntities.Add(new CachedEntity()
                        {
                              Entity = e,
                              Layer = layer
                        });
                        else
                        {
                              ActiveAnimatedEntities.FirstOrDefault(ce => ce.Entity == e).Layer = layer;
                        }
                  }
            }

            public List<Entity> TopLayerAnimationEntities
            {
                  get
                  {
                        // Max throws InvalidOperationException on an empty list, so callers must
                        // make sure ActiveAnimatedEntities has entries first.
                        var layer = ActiveAnimatedEntities.Select(e => e.Layer).Max();
                        return ActiveAnimatedEntities.Where(e => e.Layer == layer).Select(e => e.Entity).ToList();
                  }
            }

            public List<Entity> TopLayerSoundEntities
            {
                  get
                  {
                        // Same empty-list precondition as TopLayerAnimationEntities, here for
                        // ActiveSoundEntities.
                        var layer = ActiveSoundEntities.Select(e => e.Layer).Max();
                        return ActiveSoundEntities.Where(e => e.Layer == layer).Select(e => e.Entity).ToList();
                  }
            }

            public void Clear()
            {
                  ActiveAnimatedEntities.Clear();
                  ActiveSoundEntities.Clear();
            }
      }
}
