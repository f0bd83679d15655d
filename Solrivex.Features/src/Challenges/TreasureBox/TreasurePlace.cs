/*
 * Holds at most one treasure node inside a container node and moves it in and out of the scene.
 * Each change to the scene graph and to Treasure is queued through the base node's game with
 * MarshalAsync. Callers on any thread return before the change happens, and IsShown reflects the
 * last change processed. With WithMaskEffect set, each node of the treasure has an IMask effect
 * composed in while it sits in Container.
 */
using System;
using System.Linq;
using Solrivex.Common.Util;
using Pulse;
using Pulse.Scene;

namespace Solrivex.Features.Challenges.TreasureBox {
	public class TreasurePlace : ITreasurePlace {
		private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger(typeof(TreasurePlace));
		private readonly Node _baseNode;

		public Node Container { get; }

		public bool WithMaskEffect { get; }

		public TreasureNode Treasure { get; private set; }
		private readonly object _syncLock = new object();
		/// <summary>
		/// Starts with an empty handler so Invoke needs no null check; RemoveTreasure raises it as
		/// soon as the removal is queued, before the removal runs.
		/// </summary>
		public event Action TreasureRemoved = () => {};

		public TreasurePlace(Node baseNode, Node container, TreasurePlaceDescription description, bool withMaskEffect = false) {
			_baseNode = baseNode;
			Container = container;
			WithMaskEffect = withMaskEffect;
			Description = description;
		}

		public TreasurePlaceDescription Description { private set; get; }

		public Vector2D WorldPosition => Container.TransformModel.WorldPosition;

		public bool IsShown => Treasure != null;

	/// <summary>
	/// Any earlier treasure is removed first, so adding replaces a treasure rather than stacking a
	/// second one.
	/// </summary>
	public void AddTreasure(TreasureNode treasureNode) {
			this._baseNode.Game.MarshalAsync(() => {
				Log.Debug($"Adding treasure for {Description}");
				this.InnerRemove();
				this.Treasure = treasureNode;

				if (WithMaskEffect)
					AddMask();

				this.Container.AddChild(treasureNode);
			});
		}

		public void AddMask() {
			var node = this.Treasure;
			node.Traverse(n => n.Effect = this.Treasure.Game.RenderSupport.EffectRegistrator.ComposeEffect(n.Effect, typeof(Pulse.Graphics.IMask)));
		}

		public void RemoveMask() {
			var node = this.Treasure;
			node.RemoveMask();
		}


		public void RemoveTreasure() {
			this._baseNode.Game.MarshalAsync(() => {
				Log.Debug($"Removing treasure for {Description}");
				this.InnerRemove();
			});
			TreasureRemoved.Invoke();
		}

		/// <summary>
		/// Removes the treasure from Container if it is a child there, otherwise from whichever
		/// parent ReplaceParent moved it to.
		/// </summary>
		private void InnerRemove() {
			if (this.Treasure == null) {
				return;
			}

			if (this.Container.Children.Contains(this.Treasure)) {
				this.Container.RemoveChild(this.Treasure, ComponentRemoveMode.Remove);
				this.Treasure = null;
				return;
			}

			if (this.Treasure.Parent != null) {
				this.Treasure.Parent.RemoveChild(this.Treasure, ComponentRemoveMode.Remove);
				this.Treasure = null;
			}
		}

		/// <summary>
		/// Moves the treasure under newParent and drops its mask; RestoreParent reverses both
		/// steps.
		/// </summary>
		public void ReplaceParent(Node newParent) {
			_baseNode.Game.MarshalAsync(() => {
				if (this.Treasure != null) {
					this.Container.RemoveChild(this.Treasure, ComponentRemoveMode.Remove);
					if (WithMaskEffect) {
						RemoveMask();
					}
					newParent.AddChild(this.Treasure);
				}
			});
		}

		public void RestoreParent() {
			_baseNode.Game.MarshalAsync(() => {
				if (this.Treasure != null) {
					this.Treasure.Parent.RemoveChild(this.Treasure, ComponentRemoveMode.Remove);
					this.Container.AddChild(this.Treasure);
					if (WithMaskEffect) {
						AddMask();
					}
				}
			});
		}
	}
}
