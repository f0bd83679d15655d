/*
 * Drives one lobby game icon view from a GameIconModel: badges, lock level, download and update
 * marks, contest timer, video button and the icon image. Machine status events from the controller
 * only change the current model and raise a 0/1 flag. DoUpdatePass, called repeatedly, consumes
 * that flag with Interlocked and redraws through SetDataInternal. The icon image is found by a
 * background task that later passes poll, and the result is either attached under GameIconPlace or
 * replaced by the default icon.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using Autofac;
using Solrivex.Common.Downloading;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Features.Common;
using Solrivex.Features.Common.GameIconsScroll;
using Solrivex.Features.Common.Util;
using Solrivex.Features.Contests.Services;
using Solrivex.Features.FeatureSystem;
using Solrivex.Features.GameIconsScroll;
using Solrivex.Features.MachineVideo.ClientEvents;
using Solrivex.Network.Api.Game.Dto;
using MetroLog;
using Pulse;
using Pulse.Renderers;
using Pulse.Scene;

namespace Solrivex.Lobby.Lobby.GameIconsScroll
{
	public class IconController : IDisposable
	{
		public enum DisplayedIconType
		{
			Loading,
			Empty,
			Precompiled,
			Normal
		}

		private readonly IUserInfoHolder _userInfoHolder;

		private readonly IContestSettings _contestSettings;

		private readonly IIconProvider _iconProvider;

		private readonly IMachineVideoClientEvents _machineVideoClientEvents;

		private readonly IContestManager _contestManager;

		private readonly IMachineController _machineController;

		private readonly IMachineDownloader _machineDownloader;

		private readonly IMachineManager _machineManager;

		private readonly IGameArena _gameArena;

		private readonly IFeatureFactory _featureFactory;

		private readonly ILifetimeScope _lifetimeScope;

		/// <summary>
		/// Describes the icon currently shown or being loaded; null means no lookup result is held,
		/// which makes the next UpdateIconIfNeeded start a new lookup.
		/// </summary>
		private IconInfo _iconInfo;

		private GameIconModel _model;

		private readonly bool _useCoinsShortening;

		private readonly bool _displayContestInfo;

		/// <summary>
		/// Starts at MinValue so the first UpdateVideoBtn call passes the 500 ms throttle at once.
		/// </summary>
		private DateTime _lastVideoCheck = DateTime.MinValue;

		/// <summary>
		/// Video URLs whose download has finished; once a URL is here, UpdateVideoBtn stops
		/// rechecking it.
		/// </summary>
		private readonly HashSet<string> _loadedVideos = new HashSet<string>();

		private Node _icon = null;

		private readonly List<IFeature> _featuresWithBadges;

		/// <summary>
		/// Both flags are 0/1 values changed with Interlocked: _iconUpdating blocks re-entrant icon
		/// updates, and _setDataScheduled asks the next DoUpdatePass to redraw.
		/// </summary>
		private int _iconUpdating = 0;
		private int _setDataScheduled = 0;

		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("IconController");

		/// <summary>
		/// Holds a lookup that is pending, or finished but not yet read; CheckIcon clears it when
		/// it reads the result.
		/// </summary>
		private System.Threading.Tasks.Task<Tuple<Node, IconInfo>> _iconPreparationTask;

		public IGameIconView View { get; set; }

		public IconController(IGameIconView view, IUserInfoHolder userInfoHolder, IContestSettings contestSettings, IIconProvider iconProvider, IMachineVideoClientEvents machineVideoClientEvents, IClientProperties clientProperties, IContestManager contestManager, IMachineController machineController, IMachineDownloader machineDownloader, IMachineManager machineManager, IGameArena gameArena, IFeatureFactory featureFactory, ILifetimeScope lifetimeScope)
		{
			_userInfoHolder = userInfoHolder;
			_contestSettings = contestSettings;
			_iconProvider = iconProvider;
			_machineVideoClientEvents = machineVideoClientEvents;
			_contestManager = contestManager;
			_machineController = machineController;
			_machineDownloader = machineDownloader;
			_machineManager = machineManager;
			_gameArena = gameArena;
			_featureFactory = featureFactory;
			_lifetimeScope = lifetimeScope;
			View = view;
			_useCoinsShortening = clientProperties.Get("contests.useCoinsShortening", true);
			_displayContestInfo = clientProperties.Get("gameScroll.icons.displayContestInfo", true);
			// The list of badge-capable features is taken once here, but ApplyFeatureBadges
			// resolves their configuration objects again on every redraw.
			_featuresWithBadges = _featureFactory.GetFeatures().Where((IFeature f) => f.LobbyIconBadgeConfiguration != null).ToList();
			// Unsubscribed in Dispose; until then, the event keeps this controller reachable from
			// the machine controller.
			_machineController.MachineStatusChange += OnMachineStatusChange;
		}

		private void OnMachineStatusChange(Machine machine, MachineStatus machineStatus)
		{
			// The field is read once so the checks below all use one model; events for any other
			// machine are dropped, and states not listed below, such as NeedUpdate, change
			// nothing.
			GameIconModel model = _model;
			if (model?.Id != machine.Id)
			{
				return;
			}
			if (machineStatus.State == MachineState.Downloading)
			{
				UpdateMachineProgress(machineStatus.DownloadedSize, machineStatus.MachineSize);
			}
			else if (machineStatus.State == MachineState.Paused)
			{
				MachinePaused(machineStatus.DownloadedSize, machineStatus.MachineSize);
			}
			else if (machineStatus.State == MachineState.Downloaded)
			{
				MachineDownloaded();
			}
			else if (machineStatus.State == MachineState.NeedDownload)
			{
				MachineDownloadedFailed();
			}
			else if (machineStatus.State == MachineState.Broken)
			{
				MachineDownloadedBroken();
			}
			else if (machineStatus.State == MachineState.NotEnoughStorage)
			{
				NotEnoughStorageForMachine();
			}
		}

		private void UpdateMachineProgress(int downloaded, int size)
		{
			// Only the model is changed here; the redraw is left to the next DoUpdatePass through
			// the flag.
			GameIconModel model2 = _model;
			model2.IsDownloading = true;
			model2.IsPaused = false;
			// Percentage 0..100, e.g. 30 of 120 gives 25; the float 100f avoids integer
			// division.
			model2.DownloadProgress = 100f * downloaded / size;

			_setDataScheduled = 1;
		}

		private void MachinePaused(int downloaded, int size)
		{
			GameIconModel model2 = _model;
			model2.IsDownloading = true;
			model2.IsPaused = true;
			// IsDownloading stays true alongside IsPaused, so the progress bar keeps the last
			// percentage while the pause mark shows.
			model2.DownloadProgress = 100f * downloaded / size;
			_setDataScheduled = 1;
		}

		private void UpdateDownloadInfo()
		{
			// Recomputes the flags from the downloader's current status rather than from the
			// event, then schedules a redraw.
			GameIconModel model = _model;
			FillDownloadInfo(model);
			_setDataScheduled = 1;
		}

		private void FillDownloadInfo(GameIconModel model)
		{
			Machine machine = model.MachineInfo;
			// Machines with the id "empty", or with no assets location, keep whatever download
			// flags the model already had.
			if (machine.Id == "empty" || string.IsNullOrEmpty(machine.AssetsLocation))
			{
				return;
			}
			MachineStatus status = _machineDownloader.GetMachineStatus(machine);
			// Example: a precompiled machine in state NeedDownload gets neither flag, while a
			// non-precompiled one in NeedUpdate gets UpdateRequired only, never both flags.
			model.DownloadRequired = status.State != MachineState.Downloaded && !_machineManager.IsPrecompiled(machine) && status.State != MachineState.NeedUpdate;
			model.UpdateRequired = !_machineManager.IsPrecompiled(machine) && status.State == MachineState.NeedUpdate;
			// A locked icon never shows as paused or downloading, whatever the downloader reports.
			model.IsPaused = !model.Locked && status.State == MachineState.Paused;
			model.IsDownloading = !model.Locked && _machineDownloader.IsDownloading(machine);
		}

		/// <summary>
		/// The downloaded, failed and broken states all recompute their flags from the downloader,
		/// so the icon ends in whatever state the downloader reports.
		/// </summary>
		private void MachineDownloaded()
		{
			UpdateDownloadInfo();
		}

		private void MachineDownloadedFailed()
		{
			UpdateDownloadInfo();
		}

		private void MachineDownloadedBroken()
		{
			UpdateDownloadInfo();
		}

		private void NotEnoughStorageForMachine()
		{
			GameIconModel model = _model;
			// The download flags are cleared but DownloadProgress is kept; the next redraw hides
			// the progress bar.
			model.IsDownloading = false;
			model.IsPaused = false;

			_setDataScheduled = 1;
		}

		/// <summary>
		/// Schedule this code for the update thread.
		/// Will be applied later.
		/// </summary>
		public void ScheduleSetData(GameIconModel model)
		{
			// Stores the model but leaves the view untouched until the next DoUpdatePass.
			FillDownloadInfo(model);
			_model = model;
			_setDataScheduled = 1;
		}
		/// <summary>
		/// Applies the model at once: a view attached to a parent is updated through
		/// ContextMarshaller on View.Game, and a detached view is updated inline on the caller.
		/// </summary>
		public void SetData(GameIconModel model)
		{
			FillDownloadInfo(model);
			_model = model;
			if (((Node)View).Parent != null)
			{
				ContextMarshaller.Marshal(View.Game, delegate
				{
					SetDataInternal(model);
				});
			}
			else
			{
				SetDataInternal(model);
			}
		}

		private void SetDataInternal(GameIconModel model)
		{
			// Reset runs first, then every visibility is set explicitly, so nothing from the
			// previous model survives.
			View.Reset();
			View.SetVisibility(View.IconBtn, true);
			View.SetVisibility(View.GameIconBtn, true);
			// Precedence: Subscription hides the hot, new, featured and coming-soon marks,
			// ComingSoon hides featured, hot and new, Featured hides hot and new, and Hot hides
			// new. So a model that is hot, new and featured shows only the featured mark.
			View.SetHotVisibility(model.Hot && !model.ComingSoon && !model.Featured && !model.Subscription);
			View.SetNewVisibility(model.New && !model.Hot && !model.ComingSoon && !model.Featured && !model.Subscription);
			View.SetVisibility(View.FeaturedIcon, model.Featured && !model.ComingSoon && !model.Subscription);
			View.SetVisibility(View.ComingSoon, model.ComingSoon && !model.Subscription);
			View.SetVisibility(View.Maintenance, model.Maintenance && !model.Locked && !model.ComingSoon);
			View.SetVisibility(View.Lock, model.Locked);
			View.SetVisibility(View.UncomplitedBG_FS, visible: false);
			View.SetVisibility(View.UncomplitedBG, visible: false);
			View.SetVisibility(View.UncomplitedFS, visible: false);
			View.SetVIPHighLimitVisibility(model.VIPHighLimit);
			View.SetVIPExclusiveVisibility(model.VIPExclusive);
			View.SetVIPFreeSpinsVisibility(model.VIPFreeSpins);
			View.SetWoFIconVisibility(model.WoFIcon);
			View.SetEarlyAccessVisibility(model.EarlyAccess);
			View.SetOneTimeEntryVisibility(model.OneTimeEntry);
			View.SetOpenTodayBadgeVisibility(model.OpenToday);
			// The high roller badge needs both HighRollerRoom and FavoriteGame.
			View.SetHrrBadgeVisibility(model.HighRollerRoom && model.FavoriteGame);
			View.JackpotIndicator.Hidden = true;
			View.JackpotValue.Hidden = true;
			ApplyFeatureBadges(View, model);
			// Only starts or polls the icon lookup; the image may appear on a later pass.
			UpdateIconIfNeeded(model);

			// Refreshes the video button right away on each redraw, without the 500 ms throttle or
			// the loaded-URL check of UpdateVideoBtn.
			if (_model != null
				&& _model.MachineInfo != null
				&& model.MachineInfo.Action == "open_video"
				&& model.MachineInfo.TryGetParam<string>("url", null) != null
			)
			{
				UpdateVideoBtnInner();
			}

			if (_displayContestInfo)
			{
				RunningContestInfo contestInfo = _contestManager
					.GetRunningContestsTracker()
					.GetRunningContestForMachine(_model.MachineInfo);
				UpdateContestInfo(contestInfo);
			}

			// Both branches leave the button in "dis"; DisplayDownloadInfo below switches it to
			// "up" when the icon is not locked, downloading or paused, so that call must stay
			// last.
			if (model.Locked)
			{
				View.LockLevelText.Text = NumberFormatter.Format(model.LockedLevel);
				View.LockLevel2Text.Text = NumberFormatter.Format(model.LockedLevel);
				View.IconBtn.SendEventIfNeeded("dis");
			}

			if (!model.Locked)
			{
				View.LockLevelText.Text = string.Empty;
				View.LockLevel2Text.Text = string.Empty;
				View.IconBtn.SendEventIfNeeded("dis");
			}

			DisplayDownloadInfo(model);
		}

		private void ApplyFeatureBadges(IGameIconView view, GameIconModel model)
		{
			// Configuration objects are resolved from the lifetime scope on every redraw; anything
			// resolved that is not an ILobbyIconBadgeConfiguration is skipped.
			foreach (object context in _featuresWithBadges.Select(delegate (IFeature f)
			{
				return _lifetimeScope.Resolve(f.LobbyIconBadgeConfiguration);
			}))
			{
				ILobbyIconBadgeConfiguration lobbyIconBadgeConfiguration = context as ILobbyIconBadgeConfiguration;
				if (lobbyIconBadgeConfiguration != null)
				{
					lobbyIconBadgeConfiguration.ApplyBadgeIfNeeded(view, model);
				}
			}
		}

		private void DisplayDownloadInfo(GameIconModel model)
		{
			View.SetPauseVisibility(model.IsPaused);
			bool preloaderVisibility = GetPreloaderVisibility(model);
			View.SetVisibility(View.Preloader, preloaderVisibility);
			// UpdateRequired keeps the download and update marks from both showing, and both marks
			// yield to maintenance, lock, coming soon, an active download and a visible preloader.
			View.SetVisibility(View.DownloadIcon, model.DownloadRequired && !model.UpdateRequired && !model.Maintenance && !model.Locked && !model.IsDownloading && !preloaderVisibility && !model.ComingSoon);
			View.SetVisibility(View.UpdateMachine, model.UpdateRequired && !model.Maintenance && !model.Locked && !model.IsDownloading && !preloaderVisibility && !model.ComingSoon);
			if (model.IsDownloading || model.IsPaused)
			{
				// Progress runs from 0 to 100; the text shows it truncated, so 62.9 shows as 62.
				View.Preloader.Numeric.SetValues(0f, model.DownloadProgress, 100f);
				View.PreloaderText.EditedLine.Number = (int)model.DownloadProgress;
				View.IconBtn.SendEventIfNeeded("dis");
			}
			else if (!model.Locked)
			{
				View.IconBtn.SendEventIfNeeded("up");
			}
		}

		private bool GetPreloaderVisibility(GameIconModel model)
		{
			// Example: a downloading, locked icon that is not in maintenance shows the preloader
			// only if the arena will autostart the machine after download. A paused icon shows it
			// only when unlocked and not in maintenance, and maintenance hides it in every case.
			if (model.IsDownloading)
			{
				if (!model.Maintenance)
				{
					if (model.Locked)
					{
						return _gameArena.MachineWillAutostartAfterDownload(model.MachineInfo);
					}
					return true;
				}
				return false;
			}
			if (model.IsPaused && !model.Maintenance)
			{
				return !model.Locked;
			}
			return false;
		}

		private async System.Threading.Tasks.Task<Tuple<Node, IconInfo>> GetIconAsync(GameIconModel model, bool checkPrecompiledIcon)
		{
			// The provider calls below run after awaiting SwitchContext to a new TaskFactory with
			// DenyChildAttach.
			await SwitchContext.To(new System.Threading.Tasks.TaskFactory(), System.Threading.Tasks.TaskCreationOptions.DenyChildAttach);

			// A ready node wins: it is initialized and reported as not loading.
			var icon = _iconProvider.TryGetIconNode(model);
			if (icon != null)
			{
				icon.Initialize();
				return Tuple.Create(icon, new IconInfo(model, false));
			}
			// With no ready node, IsLoading reflects whether the provider has finished the icon
			// download. The precompiled fallback is tried only when requested, and the third
			// IconInfo argument records whether it was found.
			var isLoading = !_iconProvider.DownloadFinished(model);
			if (checkPrecompiledIcon)
			{
				icon = _iconProvider.TryGetPrecompiled(model);
				icon?.Initialize();
				return Tuple.Create(icon, new IconInfo(model, isLoading, icon != null));
			}

			return Tuple.Create((Node)null, new IconInfo(model, isLoading, false));
		}

		private void CheckIcon(GameIconModel model, bool checkPrecompiledIcon)
		{
			// Each call polls the lookup: the first call starts it, calls while it runs keep the
			// loading default icon, and the call that sees it completed consumes it.
			if (_iconPreparationTask == null)
			{
				_iconPreparationTask = System.Threading.Tasks.Task.Run(() => GetIconAsync(model, checkPrecompiledIcon));
				View.ShowDefaultIcon(true);
			}
			else
				if (_iconPreparationTask.IsCompleted)
				{
					var task = _iconPreparationTask;
					// The task is cleared before its result is read, so the next call can start a
					// fresh lookup.
					_iconPreparationTask = null;
					if (task.IsFaulted)
					{
						// After a fault _iconInfo stays null, so the next UpdateIconIfNeeded
						// retries from scratch, including the precompiled check.
						Log.Error("Icon lookup failed", task.Exception);
						View.ShowDefaultIcon(true);
						return;
					}
					var result = task.Result;

					if (result.Item1 != null)
					{
						AddIcon(result.Item1, result.Item2);
					}
					else
					{
						// Storing the info without a node lets UpdateIconIfNeeded retry after 300
						// ms while IsLoading is true, or keep the default icon once loading has
						// ended.
						View.ShowDefaultIcon(result.Item2.IsLoading);
						_iconInfo = result.Item2;
					}
				}
				else
				{
					View.ShowDefaultIcon(true);
				}
		}

		private void UpdateIconIfNeeded(GameIconModel model)
		{
			// A call arriving while another is inside returns at once instead of waiting; the
			// finally block resets the flag even if a step throws.
			if (Interlocked.CompareExchange(ref _iconUpdating, 1, 0) == 0)
			{
				try
				{
					// A result whose machine icon differs from the current model's, for example
					// from a lookup started for a model since replaced, is discarded so that a new
					// lookup starts below.
					if (_iconInfo != null && !_iconProvider.IconEquals(_iconInfo.Model.MachineInfo, model.MachineInfo))
					{
						RemoveIcon();
					}

					if (_iconInfo == null)
					{
						CheckIcon(model, true);
					}
					else
					{
						// Example: info created 450 ms ago and still loading triggers a re-lookup
						// without the precompiled fallback, while at 200 ms the default loading
						// icon just stays.
						if (_iconInfo.IsLoading && (DateTime.Now - _iconInfo.UpdateTime).TotalMilliseconds > 300.0)
						{
							CheckIcon(model, checkPrecompiledIcon: false);
						}
						else if (_icon == null)
						{
							View.ShowDefaultIcon(_iconInfo.IsLoading);
						}
					}
				}
				finally
				{
					_iconUpdating = 0;
				}
			}
		}

		/// <summary>
		/// Turns off stretching on the renderer of a texture or sprite node; other node types are
		/// left as they are.
		/// </summary>
		public static void RemoveStretch(Node icon)
		{
			if (icon is TextureRendererNode)
			{
				((TextureRendererNode)icon).TextureRenderer.StretchMode = StretchMode.None;
			}
			if (icon is SpriteNode)
			{
				((SpriteNode)icon).NormalSpriteRenderer.StretchMode = StretchMode.None;
			}
		}

		/// <summary>
		/// Makes the icon fill the place's bounding rect and sizes its texture or sprite renderer
		/// to match.
		/// </summary>
		public static void UpdateIconSize(Node gameIconPlace, Node icon)
		{
			icon.BoundingRect = gameIconPlace.BoundingRect;
			if (icon is TextureRendererNode)
			{
				((TextureRendererNode)icon).TextureRenderer.Size = icon.BoundingRect.Size;
			}

			if (icon is SpriteNode)
			{
				((SpriteNode)icon).NormalSpriteRenderer.Size = icon.BoundingRect.Size;
			}
		}

		private void AddIcon(Node iconNode, IconInfo iconInfo)
		{
			// Any earlier icon is removed and disposed first, so this controller keeps at most one
			// icon node under GameIconPlace.
			if (_icon != null || _iconInfo != null)
			{
				RemoveIcon();
			}

			_icon = iconNode;
			_iconInfo = iconInfo;
			View.HideDefaultIcon();
			RemoveStretch(_icon);
			
			View.GameIconPlace.AddChild(iconNode);
		}

		private void UpdateContestInfo(RunningContestInfo contestInfo)
		{
			// The timer shows only for a running contest and a user at or above the contest's
			// minimum level.
			bool active = contestInfo != null && _contestSettings.MinLevel <= _userInfoHolder.User.Level;
			View.SetVisibility(View.ContestTimer, active);
			if (!active)
				return;

			var leftTime = contestInfo.LeftTime;
			// An expired contest hides the timer, yet the prize text and state events below are
			// still updated.
			if (leftTime.TotalSeconds <= 0)
			{
				View.SetVisibility(View.ContestTimer, false);
			}
			else
			{
				View.TimerText.Text = TimeUtils.FormatWithDays(leftTime);
			}

			if (contestInfo.Info.IsUsd())
			{
				View.PrizeText.Text = NumberFormatter.FormatMoney(contestInfo.Info.TotalWin);
			}
			else
			{
				// Coin prizes get a "~" prefix and use the short coin format unless
				// contests.useCoinsShortening is false.
				View.PrizeText.Text = "~" + (_useCoinsShortening ? NumberFormatter.FormatCoins(contestInfo.Info.TotalWin) : NumberFormatter.Format(contestInfo.Info.TotalWin));
			}

			string stateSuffix = contestInfo.Info.IncludesCurrentUser.GetValueOrDefault() ? "playing_now" : "default";
			View.PlayingNow.SendEventIfNeeded(stateSuffix);

			// This line is reached only when active is true, so the level test yields "open" here;
			// a non-null contest Type adds the "_group" suffix.
			var state = _contestSettings.MinLevel > _userInfoHolder.User.Level ? "lock" : "open";
			var timerState = contestInfo.Info.Type == null ? state : state + "_group";
			View.ContestTimer.SendEventIfNeeded(timerState);
			// The duration runs from ContestStart to ContestEnd in milliseconds. Example: 45
			// minutes shows "minutes" and 45, and exactly 60 minutes, within a tolerance of
			// 0.00001 hours, shows "hour" and 1. 90 minutes gives 1.5 and "hours".
			var time = TimeSpan.FromMilliseconds(contestInfo.Info.ContestEnd - contestInfo.Info.ContestStart);
			if (time.TotalHours < 1 && Math.Abs(time.TotalHours - 1.0) > 0.00001)
			{
				View.TimeStates.SendEvent("minutes");
				View.ContestDurationText.Text = NumberFormatter.Format(Math.Round(time.TotalMinutes));
			}
			else if (Math.Abs(time.TotalHours - 1.0) < 0.00001)
			{
				View.TimeStates.SendEvent("hour");
				View.ContestDurationText.Text = "1";
			}
			else
			{
				// Hours are rounded to one decimal, halves away from zero; if the formatted text
				// is exactly "1", as when 61 minutes rounds to 1.0, the singular "hour" state is
				// used.
				View.ContestDurationText.Text = NumberFormatter.Format(Math.Round(time.TotalHours * 10.0, MidpointRounding.AwayFromZero) / 10.0);
				View.TimeStates.SendEvent((View.ContestDurationText.Text == "1") ? "hour" : "hours");
			}
		}

		private void RemoveIcon()
		{
			// Clearing the info first makes the next UpdateIconIfNeeded start a fresh lookup even
			// when no node was attached.
			_iconInfo = null;
			if (_icon != null)
			{
				if (_icon.Parent != null)
				{
					_icon.Parent.RemoveChild(_icon);
				}
				_icon.Dispose();
				_icon = null;
			}
		}

		public void DoUpdatePass()
		{
			// CompareExchange consumes the flag atomically, so several schedules between passes
			// cause one redraw, and a schedule raised during the redraw is kept for the next pass.
			if (_model != null && Interlocked.CompareExchange(ref _setDataScheduled, 0, 1) == 1)
				SetDataInternal(_model);

			// Contest info is refreshed on every pass, which keeps the countdown text current.
			if (_displayContestInfo && _model != null)
			{
				RunningContestInfo contestInfo = _contestManager
					.GetRunningContestsTracker()
					.GetRunningContestForMachine(_model.MachineInfo);
				UpdateContestInfo(contestInfo);
			}

			if (_model != null && _model.MachineInfo != null
							   && _model.MachineInfo.Action == "open_video"
							   && _model.MachineInfo.TryGetParam<string>("url", null) != null
			)
			{
				UpdateVideoBtn(_model);
			}

			// Runs on every pass so that the background icon lookup gets polled.
			if (_model != null)
			{
				UpdateIconIfNeeded(_model);
			}
		}

		private void UpdateVideoBtn(GameIconModel model)
		{
			// Checks at most once every 500 ms, and stops once the URL is in _loadedVideos.
			if ((DateTime.Now - _lastVideoCheck).TotalMilliseconds > 500.0 && !_loadedVideos.Contains(model.MachineInfo.TryGetParam("url", "")))
			{
				_lastVideoCheck = DateTime.Now;
				UpdateVideoBtnInner();
			}
		}

		private void UpdateVideoBtnInner()
		{
			// Once the video download has finished, the URL is recorded whether or not the file
			// exists, so later polls stop; the play button is shown and tracked only when the file
			// is present.
			if (_iconProvider.IconProvider.IsVideoDownloadFinished(_model.MachineInfo))
			{
				_loadedVideos.Add(_model.MachineInfo.TryGetParam("url", ""));
				if (_iconProvider.IconProvider.VideoFileExists(_model.MachineInfo))
				{
					_machineVideoClientEvents.TrackPlayButtonDisplayed(_model.MachineInfo);
					View.SetVisibility(View.VideoBtn, true);
					View.VideoBtn.SendEventIfNeeded("up");
				}
				else
				{
					View.SetVisibility(View.VideoBtn, false);
					View.VideoBtn.SendEventIfNeeded("hide");
				}
			}
			else
			{
				View.SetVisibility(View.VideoBtn, false);
				View.VideoBtn.SendEventIfNeeded("hide");
			}
		}

		private static List<BaseNode> ChildrenWithoutSoundNode(Node gameIconPlace)
		{
			// Returns the place's children except sound nodes.
			return gameIconPlace.Children.Where((BaseNode child) => !(child is SoundNode)).ToList();
		}

		public void Dispose()
		{
			_machineController.MachineStatusChange -= OnMachineStatusChange;
		}
	}
}
