/*
 * Wraps the cheat popup's scene node, resolving seven buttons by fixed ids once in the constructor
 * and exposing them as public fields for whoever wires up their clicks; the close button is also
 * returned by a getter.
 */
using Pulse;
using Pulse.Scene;
using Solrivex.Machines.Slots.Common.Popups.Controllers;

namespace Solrivex.Machines.Slots.Common.Popups.Views
{
	internal class CheatPopupView : BaseSlotPopupView<CheatPopupController>
	{
		public AbstractButtonNode _closeButton;
		public AbstractButtonNode _applyButton;
		public AbstractButtonNode _loadButton;
		public AbstractButtonNode _saveButton;
		public AbstractButtonNode _leftButton;
		public AbstractButtonNode _rightButton;
		public AbstractButtonNode _customCheatButton;

		public override string PopupId => SlotPopups.BonusRecovery;

		/// <summary>
		/// The id strings must match the node ids in the scene exactly, because each field is
		/// filled here and nowhere else in this type.
		/// </summary>
		public CheatPopupView(Node parent, Node view) : base(parent, view)
		{
			_closeButton = view.FindById<AbstractButtonNode>("CloseBtn");
			_applyButton = view.FindById<AbstractButtonNode>("ApplyBtn");
			_loadButton = view.FindById<AbstractButtonNode>("LoadBtn");
			_saveButton = view.FindById<AbstractButtonNode>("SaveBtn");
			_leftButton = view.FindById<AbstractButtonNode>("LeftBtn");
			_rightButton = view.FindById<AbstractButtonNode>("RightBtn");
			_customCheatButton = view.FindById<AbstractButtonNode>("CustomCheatBtn");
		}

		public AbstractButtonNode GetCloseBtn()
		{
			return _closeButton;
		}
	}
}
