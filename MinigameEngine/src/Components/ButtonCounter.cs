/*
 * ButtonsComponent turns a configured list of unique ids into button entries, finds each id's
 * button in the source scenes, subscribes to its clicks and controls which buttons can be touched.
 * Init builds the entries and leaves every found button untouchable. Enable, Update, Disable and
 * the selection handling in ProcessMessage all read the entry list, so they rely on Init having
 * run first. Round messages drive the state: Init and multi-round Start enable the buttons, and
 * Init, Win and Lose can carry an attempt count and already selected indexes, which lock those
 * buttons and record them as selected. Every processed message gets the current selection written
 * into it under component keys. A click raises Clicked and counts down attempts, and Deinit
 * removes the click handlers and drops the entries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MinigameEngine.Configuration.Elements;
using MinigameEngine.Enums;
using MinigameEngine.Execute;
using MinigameEngine.Execute.Utils;
using MinigameEngine.Messaging;
using MinigameEngine.Resources;
using MinigameEngine.Utils;

namespace MinigameEngine.Components
{
	/// <summary>
	/// Pairs a scene unique id with its logical index, plus the resolved button and the handler
	/// attached to it once the button is found.
	/// </summary>
	public class ButtonEntry
	{
		public ButtonEntry(string uniqueId, int index)
		{
			UniqueId = uniqueId;
			Index = index;
		}
		public ButtonEntry(IButtonEntity button, Action subscription,string uniqueId, int index)
		{
			Button = button;
			Subscription = subscription;
			UniqueId = uniqueId;
			Index = index;
		}

		public IButtonEntity Button { get; set; }
		/// <summary>
		/// Holds the exact delegate added to Button.Clicked, so Deinit can remove that same
		/// instance; a newly created lambda would not match and would not unsubscribe.
		/// </summary>
		public Action Subscription { get; set; }
		public string UniqueId { get; set; }
		public int Index { get; set; }
	}

    public class ButtonsComponent : RoundComponentBase
    {
	    private readonly ButtonSetConfiguration _configuration;

	    [Obsolete("VariablesComponent should be used for handling user attempts")]
	    private int? _attempts;

	    /// <summary>
	    /// Null before Init and after Deinit; SetMessageProperties and UpdateButtonEntry check for
	    /// this.
	    /// </summary>
	    private SelectionInfo _selectionInfo;

	    /// <summary>
	    /// Starts with an empty handler, so raising it with no subscribers does not throw.
	    /// </summary>
	    public event EventHandler<SelectionArgs> Clicked = (e, i) => { };

		public ButtonsComponent(ButtonSetConfiguration configuration, List<IResourceEntity> rootScene) : base(rootScene, configuration.Name)
		{
			this._configuration = configuration;
		}

	    public SelectAction SelectAction => _configuration.SelectAction;

	    /// <summary>
	    /// An empty ServerIndexes list accepts every server index; with {1, 3}, index 2 is
	    /// rejected.
	    /// </summary>
	    private bool IsEnabled(int serverIndex)
	    {
		    return !_configuration.ServerIndexes.Any() || _configuration.ServerIndexes.Contains(serverIndex);
	    }

	    /// <summary>
	    /// Server-index filtering covers only enabling and the selection handling; the Finish
	    /// clearing and the final property write run for every message.
	    /// </summary>
	    public override void ProcessMessage(RoundMessage message)
		{
			MiniGameEngineTestLogger.AddTestLog($"MGE: Buttons Component process message {message.Type}");
			base.ProcessMessage(message);

			int serverIndex = message.ServerIndex();
			if (IsEnabled(serverIndex))
			{
				// && binds tighter than ||, so Init always enables, while Start enables only when
				// MultipleRoundStart holds.
				if (message.Type == RoundMessageType.Init || message.Type == RoundMessageType.Start && message.MultipleRoundStart())
				{
					Enable();
				}

				if (message.Type == RoundMessageType.Init || message.Type == RoundMessageType.Win || message.Type == RoundMessageType.Lose)
				{
					if (message.Properties.ContainsKey("attempts"))
					{
						_attempts = (int) message.Properties["attempts"];
					}

					if (SelectAction == SelectAction.SendIndex || SelectAction == SelectAction.SendValue)
					{
						var selectedIndexes = message.GetPropertyValue("selectedIndexes") as IEnumerable<int>;

						if (selectedIndexes != null)
						{
							// Keeps only indexes that belong to some entry; with entry indexes 0–3
							// and selectedIndexes {2, 7}, the result is {2}.
							var int32s = selectedIndexes.Where(i => _selectionInfo.AllEntries.Any(entry => entry.Index == i)).ToArray();

							if (int32s.Any())
							{
								// First locks the chosen buttons, then records them as selected by
								// unique id.
								this.ApplySelection(int32s);

								this.UpdateContext(int32s);
							}
						}
					}
				}
			}

			if (message.Type == RoundMessageType.Finish)
			{
				ClearMessageProperties(message);
			}

			// The selection state is written again after the Finish clearing, as long as entries
			// exist.
			SetMessageProperties(message);
		}

		/// <summary>
		/// Searches the source scenes in order and stops at the first match; it yields null if no
		/// scene has the id or the node found is not an IButtonEntity.
		/// </summary>
		private IButtonEntity ResolveButton(string uniqueId)
		{
			IButtonEntity btn = null;

			foreach (var scene in Source)
			{
				btn = scene.FindByUniqueId(uniqueId) as IButtonEntity;
				if (btn != null)
				{
					break;
				}
			}

			return btn;
		}

		/// <summary>
		/// Index strings are parsed with int.Parse, so a non-numeric index makes Init throw before
		/// any entry is built.
		/// </summary>
		public override void Init()
		{
			MiniGameEngineTestLogger.AddTestLog("MGE: Buttons Component init");

			var idList = _configuration.Template.Resolve();
			var indexes = _configuration.IndexesTemplate != null ? _configuration.IndexesTemplate.Resolve().Select(int.Parse).ToArray() : null;

			_selectionInfo = new SelectionInfo(
				idList.Select((id, i) => new ButtonEntry(id, (i < indexes?.Length) ? indexes[i] : i)).ToList());

			// _selectionInfo is already assigned here, so UpdateButtonEntry subscribes each found
			// button; the button is then forced untouchable until Enable runs.
			foreach (var entry in _selectionInfo.AllEntries)
			{
				this.UpdateButtonEntry(entry);

				if (entry.Button != null)
				{
					entry.Button.IsTouchable = false;
					MiniGameEngineTestLogger.AddTestLog($"MGE: Button {entry.UniqueId}, button node id {entry.Button.Id} set IsTouchable = false");
				}
			}
		}

		/// <summary>
		/// Returns the closure it attached, so the caller can keep it for a later unsubscribe.
		/// </summary>
		private Action SubscribeToClick(IButtonEntity button)
		{
			Action act = () => OnButtonTouch(button);

			button.Clicked += act;

			return act;
		}

		/// <summary>
		/// Acts only while Button is null, so calling it again does not subscribe twice. A newly
		/// found button is touchable only when entries exist and it is not among the selected ones.
		/// </summary>
		public ButtonEntry UpdateButtonEntry(ButtonEntry entry)
		{
			MiniGameEngineTestLogger.AddTestLog($"MGE: Buttons Component update button entry {entry.UniqueId}, button node id {entry.Button?.Id}");
			if (entry.Button == null)
			{
				entry.Button = ResolveButton(entry.UniqueId);
				if (entry.Button != null)
				{
					MiniGameEngineTestLogger.AddTestLog($"MGE: Button {entry.UniqueId}, button node id {entry.Button.Id} clicked subscribe");
					entry.Subscription = SubscribeToClick(entry.Button);
					var touchable = _selectionInfo != null && !_selectionInfo.SelectedEntries.Contains(entry);
					MiniGameEngineTestLogger.AddTestLog($"MGE: Button {entry.UniqueId}, button node id {entry.Button.Id} set IsTouchable = {touchable}");
					entry.Button.IsTouchable = touchable;
				}
			}

			return entry;
		}

		/// <summary>
		/// Every found button is made untouchable and unsubscribed before the entries are dropped;
		/// a later Init builds new entries.
		/// </summary>
		public override void Deinit()
		{
			MiniGameEngineTestLogger.AddTestLog("MGE: Buttons Component deinit");
			if (_selectionInfo != null)
			{
				foreach (var entry in _selectionInfo.AllEntries)
				{
					if (entry.Button != null)
					{
						entry.Button.IsTouchable = false;
						if (entry.Subscription != null)
						{
							entry.Button.Clicked -= entry.Subscription;
							MiniGameEngineTestLogger.AddTestLog($"MGE: Button {entry.UniqueId}, button node id {entry.Button.Id} clicked unsubscribe");
						}
					}
				}
			}

			_selectionInfo = null;
		}

		/// <summary>
		/// Tries again to resolve entries whose button was not found earlier; newly found buttons
		/// are subscribed and made touchable unless already selected.
		/// </summary>
		public void Update()
		{
			MiniGameEngineTestLogger.AddTestLog("MGE: Buttons Component update");
			foreach (var entry in _selectionInfo.AllEntries)
			{
				if (entry.Button == null)
				{
					this.UpdateButtonEntry(entry);
				}
			}
		}

		/// <summary>
		/// Deinit runs first so old handlers are removed before Init creates new entries. Enable
		/// runs last because Init leaves every button untouchable.
		/// </summary>
		public void Reinit()
		{
			this.Deinit();
			this.Init();
			this.Enable();
		}

		/// <summary>
		/// Method names other than "Reinit" and "Update" are ignored.
		/// </summary>
		public override void Execute(string method, IMessageContext context, Dictionary<string, string> args)
		{
			MiniGameEngineTestLogger.AddTestLog("MGE: Buttons Component execute");
			switch (method)
			{
				case "Reinit":
					this.Reinit();
					break;
				case "Update":
					this.Update();
					break;
			}
		}

		/// <summary>
		/// Selected entries stay untouchable; all other found buttons become touchable.
		/// </summary>
		public void Enable()
		{
			MiniGameEngineTestLogger.AddTestLog("MGE: Buttons Component enable");
			foreach (var entry in _selectionInfo.AllEntries)
			{
				if (entry.Button != null)
				{
					var touchable = !_selectionInfo.SelectedEntries.Contains(entry);
					MiniGameEngineTestLogger.AddTestLog($"MGE: Button {entry.UniqueId}, button node id {entry.Button.Id} set IsTouchable = {touchable}");
					entry.Button.IsTouchable = touchable;
				}
			}
		}

		public void Disable()
		{
			MiniGameEngineTestLogger.AddTestLog("MGE: Buttons Component enable");
			// With InterruptRound, the buttons are left as they are.
			if (SelectAction != SelectAction.InterruptRound)
			{
				foreach (var entry in _selectionInfo.AllEntries.Where(entry => entry.Button != null))
				{
					MiniGameEngineTestLogger.AddTestLog($"MGE: Button {entry.UniqueId}, button node id {entry.Button.Id} set IsTouchable = false");
					entry.Button.IsTouchable = false;
				}
			}
		}

		/// <summary>
		/// allIds and allIndexes are stored as lists, while the other ID and index values are
		/// deferred LINQ queries. Those queries are evaluated when read, so they reflect the
		/// selection at that time.
		/// </summary>
		private void SetMessageProperties(RoundMessage message)
		{
			if (_selectionInfo != null)
			{
				MiniGameEngineTestLogger.AddTestLog($"MGE: Buttons Component set message properties, message type {message.Type}");
				message.SetValue(GetComponentKey("allIds"), _selectionInfo.AllEntries.Select(entry => entry.UniqueId).ToList());
				message.SetValue(GetComponentKey("allIndexes"), _selectionInfo.AllEntries.Select(entry => entry.Index).ToList());
				message.SetValue(GetComponentKey("selectedIds"), _selectionInfo.SelectedEntries.Select(entry => entry.UniqueId));
				message.SetValue(GetComponentKey("allSelectedIds"), _selectionInfo.AllSelectedEntries.Select(entry => entry.UniqueId));
				message.SetValue(GetComponentKey("allSelectedIndexes"), _selectionInfo.AllSelectedEntries.Select(entry => entry.Index));
				message.SetValue(GetComponentKey("notSelectedIds"), _selectionInfo.NotSelectedEntries.Select(entry => entry.UniqueId));
				message.SetValue(GetComponentKey("selectionInfo"), _selectionInfo);
			}
		}

		/// <summary>
		/// The "selectionInfo" key is not reset here.
		/// </summary>
		private void ClearMessageProperties(RoundMessage message)
		{
			MiniGameEngineTestLogger.AddTestLog($"MGE: Buttons Component clear message properties, message type {message.Type}");
			message.SetValue(GetComponentKey("allIds"), null);
			message.SetValue(GetComponentKey("allIndexes"), null);
			message.SetValue(GetComponentKey("selectedIds"), null);
			message.SetValue(GetComponentKey("allSelectedIds"), null);
			message.SetValue(GetComponentKey("allSelectedIndexes"), null);
			message.SetValue(GetComponentKey("notSelectedIds"), null);
		}

		/// <summary>
		/// Only locks buttons; indexes with no matching entry, or entries whose button was not
		/// found, are skipped.
		/// </summary>
		private void ApplySelection(params int[] selectedButtonsIndexes)
		{
			MiniGameEngineTestLogger.AddTestLog("MGE: Buttons Component apply selection");
			foreach (var selectedButtonsIndex in selectedButtonsIndexes)
			{
				var entry = _selectionInfo.AllEntries.FirstOrDefault(x => x.Index == selectedButtonsIndex);
				if (entry != null && entry.Button != null)
				{
					MiniGameEngineTestLogger.AddTestLog($"MGE: Button {entry.UniqueId}, button node id {entry.Button.Id} set IsTouchable = false");
					entry.Button.IsTouchable = false;
				}
			}
		}

		private void UpdateContext(params int[] selectedButtonsIndexes)
		{
			// Maps each index to its entry's unique id by join, in the order of the given indexes;
			// with entry (b, 2), index 2 becomes "b".
			_selectionInfo.Select(selectedButtonsIndexes.Join(_selectionInfo.AllEntries, i => i, entry => entry.Index, (i, entry) => entry.UniqueId).ToList());
		}

		private void OnButtonTouch(IButtonEntity btn)
		{
			MiniGameEngineTestLogger.AddTestLog("MGE: Buttons Component on button touch");
			if (btn != null)
			{
				// The entry is found by reference to the clicked button, which gives the logical
				// index rather than the list position.
				var index = this._selectionInfo.AllEntries.Find(entry => entry.Button == btn).Index;

				if (SelectAction == SelectAction.SendIndex || SelectAction == SelectAction.SendValue)
				{
					ApplySelection(index);
				}

				// Only SendValue attaches the configured SendValue to the event arguments.
				var args = SelectAction != SelectAction.SendValue
					? new SelectionArgs(Name, SelectAction, index)
					: new SelectionArgs(Name, SelectAction, index, _configuration.SendValue);

				Clicked(this, args);

				if (_attempts != null)
				{
					// With attempts at 1, one click brings it to 0, and Disable runs if the touch
					// trigger is Attempts.
					_attempts = _attempts - 1 ?? null;
					if (_attempts <= 0 && _configuration.DisableTouchTrigger == DisableTouchTrigger.Attempts)
					{
						Disable();
					}
				}
			}
		}
    }
}
