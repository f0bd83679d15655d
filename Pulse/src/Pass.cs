/*
 * Defines ordered passes that can be switched on and off, and a collection that runs the active
 * ones in ascending PassOrder. Generic passes hold items that are processed on each run and, in
 * Once mode, cleared afterwards, so items must be re-added for each run. The game passes forward
 * directly to Game.Update and Game.Render. Changing a pass's Active or PassOrder raises an event
 * that makes its PassesCollection rebuild the sorted array before the next run.
 */
using System;
using System.Collections.Generic;

namespace Pulse
{
	public abstract class AbstractPass
	{
		public PassMode Mode;

		private bool _active;
		private int _order;

		public abstract void Do(GameTime time);

		public event Action OrderChanged;
		public event Action ActiveChanged;

		protected AbstractPass()
		{
			// _active defaults to false, so this assignment goes through the setter and raises
			// ActiveChanged, which has no subscribers yet.
			Active = true;
		}

		public int PassOrder
		{
			get
			{
				return _order;
			}

			set
			{
				if (_order != value)
				{
					_order = value;
					if (OrderChanged != null) OrderChanged();
				}
			}
		}

		public bool Active
		{
			get
			{
				return _active;
			}

			set
			{
				if (_active != value)
				{
					_active = value;
					if (ActiveChanged != null) ActiveChanged();
				}
			}
		}
	}

	public abstract class AbstractPass<T> : AbstractPass where T : class
	{
		protected List<T> ItemsInternal;

		protected abstract void DoPass(GameTime time);
		protected AbstractPass(int capacity)
		{
			ItemsInternal = new List<T>(capacity);
		}

		public void Add(T item)
		{
			// Duplicates are not checked, so an item added twice is processed twice per run.
			if (item != null) ItemsInternal.Add(item);
		}

		public void Remove(T item)
		{
			if (item != null) ItemsInternal.Remove(item);
		}

		public override void Do(GameTime time)
		{
			DoPass(time);

			// Mode is read only here, so it has no effect on passes derived directly from
			// AbstractPass, such as the game update and render passes.
			if (Mode == PassMode.Once && ItemsInternal.Count > 0) ItemsInternal.Clear();
		}

		protected IReadOnlyList<T> Items
		{
			get { return ItemsInternal; }
		}
	}

	public class GameUpdatePass : AbstractPass
	{
		private readonly Game _game;

		public GameUpdatePass(Game game)
		{
			_game = game;
		}

		public override void Do(GameTime time)
		{
			_game.Update(time);
		}
	}

	public class GameRenderPass : AbstractPass
	{
		private readonly Game _game;

		public GameRenderPass(Game game)
		{
			_game = game;
		}

		public override void Do(GameTime time)
		{
			_game.Render(time);
		}
	}

	public class PulserPass : AbstractPass<IManualFramePulse>
	{
		public uint FrameUid;

		public PulserPass(int capacity) : base(capacity)
		{
		}

		protected override void DoPass(GameTime time)
		{
			float frameTime = (float)time.ElapsedTime.TotalMilliseconds;

			// Each pulser also gets the frame uid so it can ignore repeated pulses within one
			// frame.
			for (int i = 0; i < ItemsInternal.Count; i++) ItemsInternal[i].Pulsate(FrameUid, frameTime);
		}
	}

	public class UpdatePass : AbstractPass<IUpdateable>
	{
		public UpdatePass(int capacity) : base(capacity)
		{
		}

		protected override void DoPass(GameTime time)
		{
			for (int i = 0; i < ItemsInternal.Count; i++) ItemsInternal[i].Update(time);
		}
	}

	public class RenderTargetPass : AbstractPass<IRenderable>
	{
		public RenderTargetPass(int capacity) : base(capacity)
		{
		}

		protected override void DoPass(GameTime time)
		{
			for (int i = 0; i < ItemsInternal.Count; i++) ItemsInternal[i].Render(time);
		}
	}

	class PassesComparer : IComparer<AbstractPass>
	{
		public int Compare(AbstractPass x, AbstractPass y)
		{
			// Sorts in ascending order. List.Sort is not stable, so passes with equal orders may
			// run in any relative order.
			return x.PassOrder - y.PassOrder;
		}
	}

	public class PassesCollection
	{
		private static readonly PassesComparer Comparer = new PassesComparer();

		private readonly List<AbstractPass> _passes;
		private bool _passesCollectionChanged;

		private AbstractPass[] _sortedPasses;

		public PassesCollection()
		{
			_passes = new List<AbstractPass>();
			_passesCollectionChanged = true;
		}

		public void Add(AbstractPass pass)
		{
			if (pass != null)
			{
				pass.ActiveChanged += OnPassChanged;
				pass.OrderChanged += OnPassChanged;
				_passes.Add(pass);
				_passesCollectionChanged = true;
			}
		}

		public void Remove(AbstractPass pass)
		{
			if (pass != null)
			{
				pass.ActiveChanged -= OnPassChanged;
				pass.OrderChanged -= OnPassChanged;

				_passes.Remove(pass);

				_passesCollectionChanged = true;
			}
		}

		/// <summary>
		/// Rebuilds the sorted array of active passes only after an add, a remove or a flag change,
		/// and returns the same cached array until then. Inactive passes stay subscribed, so
		/// reactivating one triggers a rebuild.
		/// </summary>
		public AbstractPass[] Passes
		{
			get
			{
				if (_passesCollectionChanged)
				{
					var target = new List<AbstractPass>(_passes.Count);

					for (int i = 0; i < _passes.Count; i++)
					{
						AbstractPass pass = _passes[i];
						if (pass.Active) target.Add(pass);
					}

					if (target.Count > 1) target.Sort(Comparer);

					_sortedPasses = target.ToArray();
					_passesCollectionChanged = false;
				}

				return _sortedPasses;
			}
		}

		public void Do(GameTime time)
		{
			var passes = Passes;
			for (int i = 0; i < passes.Length; i++) passes[i].Do(time);
		}

		protected void OnPassChanged()
		{
			_passesCollectionChanged = true;
		}
	}
}
