/*
 * Runs the album scratch-card popup. Setup must store the scratch result and the updated user
 * before initialization, which fills the jackpot labels and shows the popup. The one scratch
 * button does two steps. The first press fills a 3x3 grid with random prizes, makes exactly three
 * cells show the server's prize, plays the scratch animation and highlights those cells. The
 * second press shows the win, animates the balance when coins were gained, hides the popup and
 * completes the operation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Autofac;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using System.Net.Http;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.AlbumHl;
using Solrivex.FeaturePlugins.AlbumHlV6.ClientEvents;
using Solrivex.FeaturePlugins.AlbumHlV6.Services;
using Solrivex.FeaturePlugins.AlbumHlV6.UI;
using Solrivex.Features;
using Solrivex.Features.TopPanel;
using Solrivex.Network;
using Solrivex.Network.Api.Album;
using Solrivex.Network.Api.Album.Dto;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Shared.Utils;
using MetroLog;
using Newtonsoft.Json;
using Pulse;
using Pulse.Components;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.AlbumHlV6.UI
{
    public class AlbumV6ScratchCardController : OperationControllerBase<AlbumV6ScratchCardOperation, AlbumV6ScratchCardView>
    {
	const string WinGrandState = "win_grand";
	const string WinMinorState = "win_minor";
	const string WinMajorState = "win_major";
	const string WinCoinsState = "win_coins";
	const string WinPackStateFormat = "cell_pack_{0}";

	private readonly IAlbumV6ClientEvents _albumClientEvents;
	private readonly DynamicBalancePanelHelper _dynamicBalancePanelHelper;
	private ScratchGameInfoDTO _scratchInfo;
	private readonly IBalanceUpdater _balanceUpdater;
	/// <summary>
	/// May be null; CollectPrize then skips the win display and the balance animation.
	/// </summary>
	private UpdatedUserDTO _updatedUser;

	public AlbumV6ScratchCardController(AlbumV6ScratchCardView view, AlbumV6ScratchCardOperation operation, IBalanceUpdater balanceUpdater, IAlbumV6ClientEvents albumClientEvents, DynamicBalancePanelHelper dynamicBalancePanelHelper) : base(view, operation)
	{
	    _balanceUpdater = balanceUpdater;
	    _albumClientEvents = albumClientEvents;
	    _dynamicBalancePanelHelper = dynamicBalancePanelHelper;
	}

	public void Setup(ScratchGameInfoDTO scratchInfo, UpdatedUserDTO updatedUser)
	{
	    _scratchInfo = scratchInfo;
	    _updatedUser = updatedUser;
	}

	protected override void OnInitialize()
	{
	    _albumClientEvents.PopupEvent(AlbumV6PopupName.ScratchCard, AlbumV6PopupEventValue.Displayed);
	    base.OnInitialize();

	    SetupEventHandler(h => View.scratchBtnClicked += h, h => View.scratchBtnClicked -= h, ScratchClicked);
	    // JackpotsWins is read by position: 0 fills the minor label, 1 the major and 2 the grand,
	    // so it needs at least three entries; a null entry shows as zero.
	    View.MinorJpPrizeTxt.Text = NumberFormatter.FormatCoinsShort(_scratchInfo.JackpotsWins[0].GetValueOrDefault());
	    View.MajorJpPrizeTxt.Text = NumberFormatter.FormatCoinsShort(_scratchInfo.JackpotsWins[1].GetValueOrDefault());
	    View.GrandJpPrizeTxt.Text = NumberFormatter.FormatCoinsShort(_scratchInfo.JackpotsWins[2].GetValueOrDefault());
	    View.Modes_show();
	}

	private async Task ScratchClicked()
	{
	    // With no active scratch_anim state on the scratch node the card is scratched; once that
	    // state is active the same button collects.
	    if (!View.Scratch.AnyActiveStateMarshal("scratch_anim"))
	    {
		await ScratchCard().ConfigureAwait(false);
	    }
	    else
	    {
		await CollectPrize().ConfigureAwait(false);
	    }
	}

	private async Task ScratchCard()
	{
	    var winState = GetWinState(_scratchInfo.PrizeType, _scratchInfo.PackType);
	    Random random = new Random();
	    var rewards = new List<string>
	    {
		WinGrandState,
		WinMinorState,
		WinMajorState,
		WinCoinsState,
		string.Format(WinPackStateFormat, 0),
		string.Format(WinPackStateFormat, 1),
		string.Format(WinPackStateFormat, 2),
		string.Format(WinPackStateFormat, 3),
		string.Format(WinPackStateFormat, 4)
	    };
	    // Counts how often each reward is shown; a reward already placed twice is redrawn, and
	    // with nine rewards and nine cells a free one always exists.
	    var occurrences = new Dictionary<string, int>();
	    var winCells = new List<int>();
	    for (int i = 0; i < 9; i++)
	    {
		int rewardIndex = random.Next(rewards.Count);
		var reward = rewards[rewardIndex];
		while (occurrences.ContainsKey(reward) && occurrences[reward] == 2)
		{
		    rewardIndex = random.Next(rewards.Count);
		    reward = rewards[rewardIndex];
		}
		// Cells map row-major onto the grid: i / 3 is the row and i % 3 the column, so i = 5
		// addresses prizeCell_1_2.
		var cell = View.FindById(string.Format("prizeCell_{0}_{1}", i / 3, i % 3));
		cell.FindById("cell").MarshalEvent(reward);
		if (occurrences.ContainsKey(reward))
		{
		    occurrences[reward]++;
		}
		else
		{
		    occurrences[reward] = 1;
		}
		if (reward == winState)
		{
		    winCells.Add(i);
		}
	    }
	    // The cap allows at most two real-prize cells, so this always overwrites random other
	    // cells up to exactly three. Example: prize drawn only at cell 4, then cells 0 and 7 are
	    // switched to it; overwriting only removes decoys, so no other reward exceeds two.
	    while (winCells.Count < 3)
	    {
		int index = random.Next(9);
		if (winCells.Contains(index))
		{
		    continue;
		}
		var cell = View.FindById(string.Format("prizeCell_{0}_{1}", index / 3, index % 3));
		cell.FindById("cell").MarshalEvent(winState);
		winCells.Add(index);
	    }

	    await View.Scratch.SendEventAndWait("scratch_anim").ConfigureAwait(false);
	    View.scratchBtn_up2_Sync();
	    foreach (var winCell in winCells)
	    {
		View.FindById(string.Format("prizeCell_{0}_{1}", winCell / 3, winCell % 3)).MarshalEvent("win");
	    }
	    View.glowAnimation_glow_show_Sync();
	}

	/// <summary>
	/// Compares the prize type against each enum description; a pack uses its pack type's numeric
	/// value, so value 2 gives cell_pack_2, and any unmatched type falls back to coins.
	/// </summary>
	private string GetWinState(string prizeType, string packType)
	{
	    if (prizeType == AlbumV6ScratchWinType.Pack.GetDescription())
	    {
		return string.Format(WinPackStateFormat, (int)packType.GetValueFromDescription<AlbumV6PackType>());
	    }
	    else if (prizeType == AlbumV6ScratchWinType.GrandJp.GetDescription())
	    {
		return WinGrandState;
	    }
	    else if (prizeType == AlbumV6ScratchWinType.MajorJp.GetDescription())
	    {
		return WinMajorState;
	    }
	    else if (prizeType == AlbumV6ScratchWinType.MiniJp.GetDescription())
	    {
		return WinMinorState;
	    }
	    else
	    {
		return WinCoinsState;
	    }
	}

	private async Task CollectPrize()
	{
	    // Without an updated user or a positive balance change the popup closes straight away.
	    if (_updatedUser != null && _updatedUser.BalanceDelta > 0)
	    {
		var winState = GetWinState(_scratchInfo.PrizeType, _scratchInfo.PackType);
		View.WinElement.MarshalEvent(winState);
		View.TotalWinTxt.Text = NumberFormatter.FormatCoinsShort(_updatedUser.BalanceDelta.GetValueOrDefault());
		View.winPopup_winPopup_anim();

		await GameTimer.Wait(500).ConfigureAwait(false);
		await _dynamicBalancePanelHelper.Show(View.Parent, View.Holder.GetNodeCenter(), _updatedUser.BalanceDelta.GetValueOrDefault(), 500);
		_balanceUpdater.ResumeUpdate(false);
		await GameTimer.Wait(800).ConfigureAwait(false);
	    }

	    _albumClientEvents.PopupEvent(AlbumV6PopupName.ScratchCard, AlbumV6PopupEventValue.Collected);
	    // Completion waits for the hide animation, so whoever awaits the operation resumes with
	    // the popup gone.
	    await View.Modes.SendEventAndWait("hide", false).ConfigureAwait(false);
	    Operation.Complete(VoidType.Value);
	}
    }
}
