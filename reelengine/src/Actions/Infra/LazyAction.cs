using System;

using Pulse.Actions;

namespace ReelEngine.Actions.Infra
{
	/// <summary>
	///    This action creates its inner action from the factory when it begins.
	/// </summary>
	public class LazyAction : BuildAction
	{
		/// <summary>
		/// The factory runs at each Begin, so the action it returns can depend on state at that
		/// moment.
		/// </summary>
		private readonly Func<AbstractAction> _factory;

		public LazyAction(Func<AbstractAction> factory)
		{
			_factory = factory;
		}
		protected override AbstractAction Build()
		{
			return _factory();
		}
	}
}
