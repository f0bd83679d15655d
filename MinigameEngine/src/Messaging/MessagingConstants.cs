/*
 * Gathers the string constants that name values passed between parts of the engine, grouped into
 * regions: selection and card data, round, bonus, buttons, win and bet, random, paytable, free
 * spins and server selection. Code that writes a value and code that reads it both use these
 * fields instead of repeating literals, so they share one spelling. Every value here is distinct,
 * so no two constants collide. Because the fields are const, their values are copied into each
 * assembly that uses them when it is compiled, so changing a string means rebuilding those
 * assemblies.
 */
namespace MinigameEngine.Messaging
{
	public static class MessagingConstants
	{
		#region Selection

		/// <summary>
		/// The Selection region opens here and runs through the history keys; the Types, Views and
		/// Selected values groups below sit outside it.
		/// </summary>
		public const string SelectionInfo = "selectionInfo";

		#region Scene Provider

		public const string SceneProvider = "sceneProvider";

		#endregion

		#region Containers indexes

		public const string AllIndexes = "allIndexes";

		#endregion

		#region Containers ids

		public const string AllIds = "allIds";
		/// <summary>
		/// SelectedIds and AllSelectedIds below hold different strings, so a value stored under one
		/// is not found under the other.
		/// </summary>
		public const string SelectedIds = "selectedIds";

		#endregion

		#region Selected / Not Selected sets in containers

		public const string AllSelectedIds = "allSelectedIds";
		public const string NotSelectedIds = "notSelectedIds";

		#endregion

		#region Indexes of different containers

		/// <summary>
		/// These keys differ from AllSelectedIndexes and NotSelectedIdexes further down; pick the
		/// group that matches the data being passed.
		/// </summary>
		public const string SelectedIndexes = "selectedIndexes";
		public const string FirstSelectedIndex = "firstSelectedIndex";
		public const string LastSelectedIndex = "lastSelectedIndex";

		#endregion

		#region All selected indexes

		public const string AllSelectedIndexes = "allSelectedIndexes";
		/// <summary>
		/// The identifier is spelled NotSelectedIdexes while its value is notSelectedIndexes; code
		/// must use the identifier as written, and the string follows the same pattern as the other
		/// keys.
		/// </summary>
		public const string NotSelectedIdexes = "notSelectedIndexes";
		public const string RandomNotSelectedIndex = "randomNotSelectedIndex";

		#endregion

		#region Extra value in spin items

		public const string SelectedExtraValues = "selectedExtraValues";
		public const string NotSelectedExtraValues = "notSelectedExtraValues";

		#endregion

		#region Cards

		public const string WinIndexes = "winIndexes";
		public const string LoseIndexes = "loseIndexes";
		public const string NotSelectedWinIndexes = "notSelectedWinIndexes";
		public const string NotSelectedLoseIndexes = "notSelectedLoseIndexes";

		public const string DealerCards = "dealerCards";
		public const string SelectedCards = "selectedCards";
		public const string NotSelectedCards = "notSelectedCards";

		#endregion

		#region History selection

		public const string HistoryItemsIds = "historyItemsIds";
		public const string HistoryItemsValues = "historyItemsValues";

		#endregion

		#endregion

		#region Types in containers

		public const string SelectedTypes = "selectedTypes";
		public const string FirstSelectedType = "firstSelectedType";
		public const string LastSelectedType = "lastSelectedType";
		public const string NotSelectedTypes = "notSelectedTypes";

		#endregion

		#region Views in contayners

		public const string SelectedViews = "selectedViews";
		public const string NotSelectedViews = "notSelectedViews";

		#endregion

		#region Selected values

		public const string SelectedValues = "selectedValues";
		public const string SelectedTotalValues = "selectedTotalValues";
		public const string SelectedRoutingIndexes = "selectedRoutingIndexes";
		public const string FirstSelectedValue = "firstSelectedValue";
		public const string LastSelectedValue = "lastSelectedValue";
		public const string LastSelectedView = "lastSelectedView";
		public const string FirstSelectedView = "firstSelectedView";
		public const string FirstSelectedTotalValue = "firstSelectedTotalValue";
		public const string LastSelectedTotalValue = "lastSelectedTotalValue";
		public const string LastSelectedRoutingIndex = "lastSelectedRoutingIndex";

		public const string NotSelectedValues = "notSelectedValues";
		public const string NotSelectedTotalValues = "notSelectedTotalValues";
		public const string NotSelectedRoutingIndexes = "notSelectedRoutingIndexes";

		#endregion

		#region Round

		/// <summary>
		/// RoundNumber's value is serverIndex, not roundNumber, and PreviousRoundNumber's is
		/// previousServerIndex, so a literal built from the constant names would not match.
		/// </summary>
		public const string RoundNumber = "serverIndex";
		public const string RoundType = "roundType";
		public const string PreviousRoundNumber = "previousServerIndex";
		/// <summary>
		/// This is a separate key from serverIndex; nothing here derives one from the other.
		/// </summary>
		public const string UserFriendlyRoundNumber = "userFriendlyRoundNumber";

		#endregion

		#region Bonus game

		public const string BonusRecovery = "bonusRecovery";
		public const string BonusFinished = "bonusFinished";
		public const string BonusStarted = "bonusStarted";
		public const string BonusType = "bonusType";

		#endregion

		#region Win

		public const string WinName = "winName";

		#endregion

		#region Buttons

		/// <summary>
		/// Type holds the bare string type, distinct from roundType and bonusType, so it must not
		/// be confused with those keys.
		/// </summary>
		public const string Type = "type";
		public const string SelectedButtonsSet = "selectedButtonsSet";
		public const string ClickedButtonIndex = "clickedButtonIndex";
		public const string Attempts = "attempts";
		public const string NextAttempts = "nextAttempts";
		public const string AttemptsUsed = "attemptsUsed";

		#endregion

		#region Win and bets

		public const string BonusWin = "bonusWin";
		public const string TotalWin = "totalWin";
		public const string AdditionWin = "additionWin";

		public const string Bet = "bet";
		public const string Lines = "lines";
		public const string TotalBet = "totalBet";
		/// <summary>
		/// TotalBetWithMultiplier is its own key; nothing in this class combines totalBet and
		/// multiplier.
		/// </summary>
		public const string TotalBetWithMultiplier = "totalBetWithMultiplier";
		public const string Multiplier = "multiplier";
		public const string Formula = "formula";

		#endregion

		#region Random

		public const string Random = "random";
		public const string RandomUnused = "randomUnused";

		#endregion

		#region Random component

		/// <summary>
		/// randomComponent is separate from random and randomUnused in the group above.
		/// </summary>
		public const string RandomComponent = "randomComponent";

		#endregion

		#region Paytable

		/// <summary>
		/// Paytable constants carry a Key suffix; PaytableTypeKey is singular in name, but its
		/// value is the plural paytableTypes.
		/// </summary>
		public const string PaytableTypeKey = "paytableTypes";
		public const string PaytableIndexesKey = "paytableIndexes";
		public const string PaytableValuesKey = "paytableValues";
		public const string PaytableTotalValuesKey = "paytableTotalValues";
		public const string SelectedPaytableKey = "selectedPaytable";
		public const string SelectedPaytableIndexesKey = "selectedPaytableIndexes";
		public const string NotSelectedPaytableKey = "notSelectedPaytable";
		public const string NotSelectedPaytableIndexesKey = "notSelectedPaytableIndexes";
		public const string PaytableExtraValuesKey = "paytableExtraValues";

		#endregion

		#region Free spins

		public const string FreeSpinsCount = "freeSpinsCount";
		public const string WonFreeSpins = "wonFreeSpins";

		#endregion

		#region MultipleRound

		public const string MultipleRoundStart = "multipleRoundStart";

		#endregion

		#region Server selection

		/// <summary>
		/// The server-prefixed keys are distinct strings from selectedValues, selectedIndexes,
		/// selectedTypes and selectedViews.
		/// </summary>
		public const string ServerSelectedValues = "serverSelectedValues";
		public const string ServerSelectedIndexes = "serverSelectedIndexes";
		public const string ServerSelectedTypes = "serverSelectedTypes";
		public const string ServerSelectedViews = "serverSelectedViews";

		#endregion
	}
}
