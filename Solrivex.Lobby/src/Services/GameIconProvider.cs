 /*
  * Supplies lobby game icons, item scenes and machine videos, either as scene nodes loaded from
  * downloaded zip archives, as plain icon nodes, or as copies taken from precompiled icon views.
  * Each public method first builds a download task from the machine's fields, then either returns
  * a resource that is already present (the TryGet methods) or starts a download and loads the
  * result asynchronously (the Get methods). Bulk icon and video downloads go through two queued
  * watchers that a batch downloader works through three at a time, and the same watchers answer
  * whether a task has finished. Outside the tiled scroll view, most icon requests switch to the
  * default "special" icon. If the connection type drops to Unknown and later recovers, bulk icon
  * downloads restart for all rooms' games.
  */
 using System;
 using System.Collections.Generic;
 using System.Linq;
 using System.Threading.Tasks;
 using Solrivex.Common;
 using Solrivex.Common.Downloading;
 using Solrivex.Common.Downloading.Icons;
 using Solrivex.Common.Services;
 using Solrivex.Common.Util;
 using Solrivex.Common.View;
 using Solrivex.Features.Common.Util;
 using Solrivex.Features.MachineVideo.ClientEvents;
 using Solrivex.Lobby.Lobby;
 using Solrivex.Network.Api.Game.Dto;
 using MetroLog;
 using Pulse;
 using Pulse.Scene;

 namespace Solrivex.Lobby.Services
 {
 	/// <summary>
 	/// Downloading, loading of existing resources and batch downloading come from the base class;
 	/// this class decides which task, scene name and watcher each request uses.
 	/// </summary>
 	public class GameIconProvider : IconProviderBase, IGameIconProvider
 	{
 		private readonly Game _game;
 		private readonly ILobbyArenaHolder _lobbyArenaHolder;
 		private readonly IDownloadHistory _downloadHistory;
 		private readonly IViewFactory _viewFactory;
 		private readonly IGamesScrollProvider _gamesScrollProvider;
 	    private readonly IDownloadResourceLoader _downloadResourceLoader;
 	    private readonly IDownloadTaskCreator _taskCreator;
 		private readonly IClientProperties _clientProperties;
 	    private readonly IMachineVideoClientEvents _machineVideoClientEvents;
 	    private readonly IConnectionTypeProvider _connectionTypeProvider;
 	    /// <summary>
 	    /// Created on first use in TryGetPrecompiled for tiled, non-default lookups, and disposed
 	    /// on the game's context in Dispose.
 	    /// </summary>
 	    private PrecompiledIcons _iconsNode;
		/// <summary>
		/// Created on first use and shared by carousel, default and special precompiled lookups.
		/// </summary>
		private CarouselPrecompiledIcons _iconsNodeCarousel;
        /// <summary>
        /// Tracks the bulk icon downloads started by StartIconDownloads, and DownloadFinished
        /// queries it.
        /// </summary>
        private readonly QueuedDownloadWatcher<GameIconDescription> _downloadWatcher;
        /// <summary>
        /// Set when the connection type becomes Unknown and cleared on the next other type, once a
        /// restart of icon downloads has been triggered.
        /// </summary>
        private bool _connectionBroken;
        /// <summary>
        /// Tracks the video downloads started by StartVideoDownloads, and its completion and
        /// failure events are reported to the machine video client events.
        /// </summary>
        private readonly QueuedDownloadWatcher<MachineDownloadDescription> _videoDownloadWatcher;

        private const string TypeItems = "ITEMS";
        private const string TypeIcon = "ICON";
        private const string ZipExt = ".zip";
        private const string SceneExt = ".scene";
        /// <summary>
        /// Serves as the download id type, as the prefix of cached video file names, and as the
        /// type CleanupVideoDownloads uses to find stale downloads.
        /// </summary>
        private const string DownloadTypeGameVideo = "GAME_VIDEO";
        // Icons and videos download in batches of this many at once, as the scroll icons do.
        private const int DownloadQueueSize = 3;

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("GameIconProvider");

        public GameIconProvider(Game game, IDownloadManager downloadManager,
 			ILobbyArenaHolder lobbyArenaHolder, IDownloadHistory downloadHistory, ILocalFileSystem localFileSystem, 
 			IViewFactory viewFactory, IGamesScrollProvider gamesScrollProvider, IDownloadResourceLoader downloadResourceLoader, IDownloadTaskCreator taskCreator, 
 			IClientProperties clientProperties, IMachineVideoClientEvents machineVideoClientEvents, IConnectionTypeProvider connectionTypeProvider) : base(downloadManager, localFileSystem, downloadResourceLoader)
 		{
 			_game = game;
 			_lobbyArenaHolder = lobbyArenaHolder;
 			_downloadHistory = downloadHistory;
 			_viewFactory = viewFactory;
 			_gamesScrollProvider = gamesScrollProvider;
 		    _downloadResourceLoader = downloadResourceLoader;
 		    _taskCreator = taskCreator;
 			_clientProperties = clientProperties;
 		    _machineVideoClientEvents = machineVideoClientEvents;
 		    _connectionTypeProvider = connectionTypeProvider;
 	        _downloadWatcher = new QueuedDownloadWatcher<GameIconDescription>();
 	        _videoDownloadWatcher = new QueuedDownloadWatcher<MachineDownloadDescription>();
            // These three subscriptions are removed again in Dispose.
            _videoDownloadWatcher.DownloadFailed += OnVideoDownloadFailed;
            _videoDownloadWatcher.DownloadCompleted += OnVideoDownloadCompleted;
            connectionTypeProvider.ConnectionTypeChange += OnConnectionTypeChange;
 		}

 	    private void OnVideoDownloadCompleted(MachineDownloadDescription videoDownload, TimeSpan time)
 	    {
            _machineVideoClientEvents.TrackVideoDownloadCompleted(videoDownload.Machine, time);
 	    }

        private void OnVideoDownloadFailed(MachineDownloadDescription videoDownload, TimeSpan time)
        {
            _machineVideoClientEvents.TrackVideoDownloadFailed(videoDownload.Machine, $"Failed");
        }


 		/// <summary>
 		/// Only zip archives are loaded here, and any other URI gives null. The scene name is the
 		/// machine's configured SceneName, or "scene", with "NoMask" appended when noMaskScene is
 		/// set.
 		/// </summary>
 		public Task<Node> GetIconNodeBySize(Machine machineInfo, string sizeType, bool noMaskScene = false)
 		{
 			var downloadTask = CreateDownloadTaskBySizeType(machineInfo, sizeType);

            if (downloadTask == null || !downloadTask.Uri.EndsWith(ZipExt))
 				return Task.FromResult((Node)null);
            
 			return StartDownloading(downloadTask, task => _downloadResourceLoader.LoadScene(task, GetSceneName(machineInfo, false, false, noMaskScene)));
 		}
 		
		public Task<Node> GetIconNodeSpecial(Machine machineInfo)
 		{
 			return GetIconNode(machineInfo, true);
 		}
 		
		/// <summary>
		/// The items archive is loaded with the scene name the caller passes, not one derived from
		/// the machine.
		/// </summary>
		public Task<Node> GetMachineItems(Machine machineInfo, string sceneName)
		{
			var downloadTask = CreateItemsDownloadTask(machineInfo);
			
            if (downloadTask == null || !downloadTask.Uri.EndsWith(ZipExt))
				return Task.FromResult((Node)null);
			
			return StartDownloading(downloadTask, task => _downloadResourceLoader.LoadScene(task, sceneName));
		}

        /// <summary>
        /// Synchronous counterpart of GetIconNodeBySize: a zip is loaded as a scene only if it is
        /// already present, and any other URI falls back to the base plain-icon lookup.
        /// </summary>
        public Node TryGetIconNodeBySize(Machine machineInfo, string sizeType, bool noMaskScene = false)
 		{
 			var downloadTask = CreateDownloadTaskBySizeType(machineInfo, sizeType);

            if (downloadTask == null)
                return null;

            if (downloadTask.Uri.EndsWith(ZipExt))
            {
                return TryGetExistingResource(downloadTask, task => _downloadResourceLoader.LoadScene(task, GetSceneName(machineInfo, false, false, noMaskScene)));
            }

 		    return TryGetIconNode(downloadTask);
        }

 		private DownloadTask CreateDownloadTaskBySizeType(Machine machineInfo, string sizeType)
 		{
 			var task = CreateDownloadTask(machineInfo, false);
 			
 			if (task == null)
 				return null;

 			// Swaps every size token for the requested one in the id, URI and destination. For
 			// example, sizeType "2x1" turns id "42_1x2" into "42_2x1", and the later replacements
 			// then find nothing more to change.
 			task = new DownloadTask(new DownloadId(task.Id.Type, task.Id.Id.Replace("1x2", sizeType).Replace("1x1", sizeType).Replace("2x2", sizeType).Replace("2x1", sizeType)),
                task.Uri.Replace("1x2", sizeType).Replace("2x2", sizeType).Replace("2x1", sizeType).Replace("1x1", sizeType),
                task.Destination.Replace("1x2", sizeType).Replace("2x2", sizeType).Replace("2x1", sizeType).Replace("1x1", sizeType));

 			return task;
 		}

 		private DownloadTask CreateItemsDownloadTask(Machine machineInfo)
 		{
			// Items exist only for machines with an assets location, so without one no task is
			// built and callers return null.
			if (string.IsNullOrEmpty(machineInfo.AssetsLocation))
				return null;
			var uri = GetItemsUri(machineInfo);
			var id = GetItemsDownloadId(machineInfo);
			var destination = GetItemsDestination(machineInfo, uri);
			return new DownloadTask(new DownloadId(TypeItems, id), uri, destination);
 		}
 		
		public Node TryGetIconNode(Machine machineInfo, bool useDefault = false, bool masked = false)
 		{
 			// Carousel view forces the default icon, which also selects the default scene name
 			// below.
 			useDefault = useDefault || IsCarouselView();
 			var downloadTask = CreateDownloadTask(machineInfo, useDefault);

            if (downloadTask == null)
 				return null;
 			
			if (downloadTask.Uri.EndsWith(ZipExt))
 			{
				return TryGetExistingResource(downloadTask, task => _downloadResourceLoader.LoadScene(task, GetSceneName(machineInfo, useDefault, masked, false)));
 			}

 		    return TryGetIconNode(downloadTask);
 		}
		
		public Node TryGetMachineItem(Machine machineInfo, string sceneName)
		{			
			var downloadTask = CreateItemsDownloadTask(machineInfo);
			            
			if (downloadTask == null || !downloadTask.Uri.EndsWith(ZipExt))
 				return null;
			
			return TryGetExistingResource(downloadTask, task => _downloadResourceLoader.LoadScene(task, sceneName));
		}
		
 		public Node TryGetIconNodeSpecial(Machine machineInfo, bool masked = false)
 		{
 			return TryGetIconNode(machineInfo, true, masked);
 		}

	    /// <summary>
	    /// With the default icon, only masked matters: "sceneMasked.scene" or "scene.scene".
	    /// Otherwise a SceneName of "reels" with the no-mask flag gives "reelsNoMask.scene", and an
	    /// empty SceneName gives "scene.scene".
	    /// </summary>
	    private string GetSceneName(Machine machineInfo, bool useDefault, bool masked, bool configuredSceneWithNoMask)
	    {
	        if (useDefault)
	        {
	            return (masked ? "sceneMasked" : "scene") + SceneExt;
	        }
	        var sceneName = string.IsNullOrEmpty(machineInfo.SceneName) ? "scene" : machineInfo.SceneName;
	        if (configuredSceneWithNoMask)
	        {
	            sceneName += "NoMask";
	        }
	        return sceneName + SceneExt;
	    }

 		public bool IsIconReadySpecial(Machine slot)
 		{
 			return IsIconReady(slot, true);
 		}

 		/// <summary>
 		/// In tiled view without the default, the key is the machine id, plus "_" and the size type
 		/// unless the size is 1x1 (for example "42_2x1"). Carousel and default lookups use the bare
 		/// id, and an unknown key returns null.
 		/// </summary>
 		public Node TryGetPrecompiled(Machine machineInfo, bool useDefault = false)
 		{
 			var isCarouselView = IsCarouselView();
 			var id = machineInfo.Id;

 			if (!isCarouselView && !useDefault)
 			{
 				var sizeType = machineInfo.GetSizeType();
 				if (_iconsNode == null)
 				{
 					_iconsNode = _viewFactory.CreateView<PrecompiledIcons>();
 				}

 				if (sizeType != "1x1")
 				{
 					id = id + '_' + sizeType;
 				}

 				if (_iconsNode.Icons.ContainsKey(id))
 				{
 					return _iconsNode.GetIconCopy(_iconsNode.Icons[id]);
 				}
 			}
 			else
 			{
 				if (_iconsNodeCarousel == null)
 				{
 					_iconsNodeCarousel = _viewFactory.CreateView<CarouselPrecompiledIcons>();
 				}
 				if (_iconsNodeCarousel.Icons.ContainsKey(id))
 				{
 					return _iconsNodeCarousel.GetIconCopy(_iconsNodeCarousel.Icons[id]);
 				}
 			}

 			return null;
 		}
 		
 		public Node TryGetPrecompiledSpecial(Machine machineInfo, bool masked = false)
 		{
 			if (_iconsNodeCarousel == null)
 			{
 				_iconsNodeCarousel = _viewFactory.CreateView<CarouselPrecompiledIcons>();
 			}
 			
 			// Masked special icons are stored under the id with "Masked" appended, for example
 			// "42Masked".
 			var id = machineInfo.Id + (masked ? "Masked" : "");
 			if (_iconsNodeCarousel.Icons.ContainsKey(id))
 			{
 			    return _iconsNodeCarousel.GetIconCopy(_iconsNodeCarousel.Icons[id]);
 			}

 			return null;
 		}

 		private bool IsCarouselView()
 		{
 		    return !_gamesScrollProvider.IsTiledView();
 		}

 		/// <summary>
 		/// Asynchronous counterpart of TryGetIconNode. A zip is downloaded and loaded with the
 		/// unmasked scene name, and any other URI goes to the base icon download.
 		/// </summary>
 		public Task<Node> GetIconNode(Machine machineInfo, bool useDefault = false)
 		{
 			useDefault = useDefault || IsCarouselView();
 			var downloadTask = CreateDownloadTask(machineInfo, useDefault);

            if (downloadTask == null)
 				return Task.FromResult((Node)null);

 			if (downloadTask.Uri.EndsWith(ZipExt))
 			{
 				return StartDownloading(downloadTask, task => _downloadResourceLoader.LoadScene(task, GetSceneName(machineInfo, useDefault, false, false)));
 			}
 			return GetIconNode(downloadTask);
 		}

 		/// <summary>
 		/// Returns false when no task can be built. CreateDownloadTask still forces the default
 		/// icon in carousel view even when useDefault is false.
 		/// </summary>
 		public bool IsIconReady(Machine slot, bool useDefault = false)
 		{
 		    var downloadTask = CreateDownloadTask(slot, useDefault);
 		    if (downloadTask == null)
 		        return false;
 			return IsIconReady(downloadTask);
 		}
 		
 		protected override IDownloadHistory DownloadHistory => _downloadHistory;

 		public bool SpecialDownloadFinished(Machine machineInfo)
 		{
 			return DownloadFinished(machineInfo, true);
 		}

 		/// <summary>
 		/// A non-default icon needs an ImageUrl or a SceneUrl, and a default icon needs a
 		/// SpecialIconLocation. Otherwise the result is null, and callers treat null as "no icon".
 		/// </summary>
 		public DownloadTask CreateDownloadTask(Machine machineInfo, bool useDefault)
 		{
 		    useDefault = useDefault || IsCarouselView();

 			if (!useDefault && string.IsNullOrEmpty(machineInfo.ImageUrl) && string.IsNullOrEmpty(machineInfo.SceneUrl))
 				return null;

 			if (useDefault && string.IsNullOrEmpty(machineInfo.SpecialIconLocation))
 				return null;

 			var uri = GetUri(machineInfo, useDefault);
 			var id = GetIconId(machineInfo, useDefault);
 			var destination = GetDestination(machineInfo, id, uri);
 			// For example, machine 42 with SizeType "2x1" gets id "42_2x1" and a destination under
 			// "$ICONS/42" named "42_2x1_" followed by the file name from the URI.
 			return new DownloadTask(new DownloadId(TypeIcon, id), uri, destination);
 		}

	    public DownloadTask CreateDownloadTaskSpecial(Machine machineInfo)
 		{
 			return CreateDownloadTask(machineInfo, true);
 		}

	    /// <summary>
	    /// Ids unknown to the arena holder are ignored. The task goes straight to StartDownloading
	    /// without either watcher, so DownloadFinished does not track it.
	    /// </summary>
	    public void StartIconDownload(string machineId, string sizeType)
 		{
 			var machine = _lobbyArenaHolder.GetMachineById(machineId);
	        if (machine == null)
                return;

	        StartDownloading(CreateDownloadTaskBySizeType(machine, sizeType));
 		}

 		/// <summary>
 		/// Two nulls are equal and a single null is not. Machines with different ids are never
 		/// equal, and the same id still differs when only one side yields a task or when
 		/// DownloadTask.Equals rejects the pair.
 		/// </summary>
 		public bool IconEquals(Machine machine1, Machine machine2, bool useDefault)
 		{
 			if (machine1 == null && machine2 == null)
 			{
 				return true;
 			}

 			if (machine1 == null || machine2 == null)
 			{
 				return false;
 			}

 			if (machine1.Id != machine2.Id)
 			{
 				return false;
 			}

 			var downloadTask1 = CreateDownloadTask(machine1, useDefault);
            var downloadTask2 = CreateDownloadTask(machine2, useDefault);

            if (downloadTask1 == null && downloadTask2 == null)
            {
                return true;
            }

            if (downloadTask1 == null || downloadTask2 == null)
            {
                return false;
            }

 		    return downloadTask1.Equals(downloadTask2);
 		}

 	    public bool SpecialIconEquals(Machine machine1, Machine machine2)
 	    {
 	        return IconEquals(machine1, machine2, true);
 	    }
 	    
 	    public Node TryGetVideo(Machine machine)
 	    {
 	        // Only machines whose Action is "open_video" have a video, and its source is the "url"
 	        // parameter.
 	        if (machine.Action != "open_video")
 	            return null;
            
 	        var downloadTask = CreateVideoDownloadTask(machine, machine.TryGetParam<string>("url"));

 	        if (downloadTask == null)
 	            return null;

 	        // A video archive that is already present is loaded as "scene.scene". No download is
 	        // started here.
 	        return TryGetExistingResource(downloadTask, (t)=>_downloadResourceLoader.LoadScene(t, "scene.scene"));
 	    }

 	    /// <summary>
 	    /// Machines without a video, tasks that can't be built, and downloads never started by the
 	    /// video watcher all count as finished.
 	    /// </summary>
 	    public bool IsVideoDownloadFinished(Machine machine)
 	    {
            if (machine.Action != "open_video")
                return true;

 	        var downloadTask = CreateVideoDownloadTask(machine, machine.TryGetParam<string>("url"));

            if (downloadTask == null)
                return true;

 	        var finished = DownloadFinished(downloadTask, _videoDownloadWatcher);
 	        return finished;
 	    }
        
	    /// <summary>
	    /// Checks for the cached file directly rather than asking the watcher, so it can be true
	    /// for a file left over from an earlier download.
	    /// </summary>
	    public bool VideoFileExists(Machine machine)
	    {
	        if (machine.Action != "open_video")
	            return false;

 	        var downloadTask = CreateVideoDownloadTask(machine, machine.TryGetParam<string>("url"));
            
	        if (downloadTask == null)
	            return false;
            
	        return FileSystem.GetFile(downloadTask.Destination).Exists;
	    }

	    public void StartVideoDownloads(List<Machine> games)
 		{
 		    // Machines whose URL is empty or invalid drop out here, because
 		    // CreateVideoDownloadTask returns null and tracks a failure for them.
 		    var mappedDownloads = games
                .Where(game => game.Action == "open_video")
                .Select(game => new MachineDownloadDescription(game, CreateVideoDownloadTask(game, game.TryGetParam<string>("url"))))
                .Where(dt => dt.Task != null)
                .ToList();

            // Runs even when the list is empty, in which case every download of the video type is
            // removed and its file deleted.
            CleanupVideoDownloads(mappedDownloads.Select(dt => dt.Task).ToList());
            if (mappedDownloads.Count > 0)
            {
                _videoDownloadWatcher.InitDownloads(mappedDownloads);
                var batchDownloader = StartBatchDownloader(_videoDownloadWatcher, _videoDownloadWatcher, DownloadQueueSize);
                batchDownloader.Start();
            }
 		}

        private void CleanupVideoDownloads(List<IDownloadTask> downloadTasks)
        {
            // Membership uses DownloadTaskEqualityComparer, so a freshly built task matches an
            // existing download that the comparer treats as equal.
            var taskHashSet = new HashSet<IDownloadTask>(downloadTasks, new DownloadTaskEqualityComparer());
            foreach (var download in DownloadManager.GetDownloadsByType(DownloadTypeGameVideo))
            {
                if (!taskHashSet.Contains(download.Task))
                {
                    DownloadManager.RemoveDownload(download.Task);
                    // The cached file is deleted as well as the download entry, so stale videos
                    // don't stay in the cache.
                    FileSystem.GetFile(download.Task.Destination).TryToDelete();
                }
            }
        }

        private IDownloadTask CreateVideoDownloadTask(Machine machine, string uri)
 	    {
 	        // Every rejected URL is reported as a tracked failure, with the reason and, for
 	        // invalid URLs, the original value.
 	        if (string.IsNullOrWhiteSpace(uri))
 	        {
 	            _machineVideoClientEvents.TrackVideoDownloadFailed(machine, $"Empty url");
 	            return null;
 	        }
            
            var videoResourceUrl = _taskCreator.SubstituteUrlTemplateForPopupResource(uri);
            if (!IsValidUrl(videoResourceUrl))
            {
                _machineVideoClientEvents.TrackVideoDownloadFailed(machine, $"Invalid url {uri}");
                return null;
            }
            // The file name joins the type, the machine id and the URL's file name, so each
            // machine has its own video file under "$CACHE".
            var destination = System.IO.Path.Combine("$CACHE", DownloadTypeGameVideo + "_" + machine.Id + "_" + System.IO.Path.GetFileName(videoResourceUrl));
            var downloadTask = new DownloadTask(new DownloadId(DownloadTypeGameVideo, machine.Id), videoResourceUrl, destination);
 	        return downloadTask;
 	    }

        private static string GetIconId(Machine machineInfo, bool useDefault)
 		{
 			// 1x1 was the initial implementation so we can still use it for 1x1 everywhere.
 			return machineInfo.Id + "_" + (useDefault ? "special" : machineInfo.SizeType ?? "1x1");
 		}
 		
 		private static string GetItemsDownloadId(Machine machineInfo)
 		{
			return machineInfo.Id + "_" + "items";
 		}
 		
 		private string GetDestination(Machine machineInfo, string iconId, string uri)
 		{
 			return System.IO.Path.Combine("$ICONS", machineInfo.Id , iconId + "_" + System.IO.Path.GetFileName(uri));
 		}
 		
 		private string GetItemsDestination(Machine machineInfo, string uri)
 		{
			return System.IO.Path.Combine("$ICONS", machineInfo.Id, System.IO.Path.GetFileName(uri));
 		}

 		private string GetUri(Machine machineInfo, bool useDefault)
 		{
 			// A non-blank ImageUrl wins over SceneUrl. CreateDownloadTask only checks for empty
 			// strings, so a whitespace-only ImageUrl falls through to SceneUrl here.
 			var iconLocation = useDefault ? machineInfo.SpecialIconLocation : (!string.IsNullOrWhiteSpace(machineInfo.ImageUrl) ? machineInfo.ImageUrl : machineInfo.SceneUrl);
		    var iconResourceUrl = _taskCreator.SubstituteUrlTemplateForPopupResource(iconLocation);
 			// After template substitution, an absolute http(s) URL is used as it is, and anything
 			// else is treated as relative to the lobby's BaseIconURI.
 			return IsValidUrl(iconResourceUrl)
 				? iconResourceUrl
 				: _lobbyArenaHolder.Lobby.BaseIconURI + iconResourceUrl;
 		}
 		
		private string GetItemsUri(Machine machineInfo)
 		{
			// The literal "{type}" template is passed to SubstituteUrlTemplateForPopupResource,
			// and the result is always prefixed with BaseIconURI without an absolute-URL check.
			var iconLocation = machineInfo.AssetsLocation + "/items{type}";
			var iconResourceUrl = _taskCreator.SubstituteUrlTemplateForPopupResource(iconLocation);
 			return _lobbyArenaHolder.Lobby.BaseIconURI + iconResourceUrl;
 		}

        public bool IsValidUrl(string url)
        {
            try
            {
                Uri urlAbsolute;
                // Only absolute URIs with the http or https scheme count, so relative paths and
                // other schemes return false and get the BaseIconURI prefix in GetUri.
                var absoluteUrl = Uri.TryCreate(url, UriKind.Absolute, out urlAbsolute) && (urlAbsolute.Scheme == "http" || urlAbsolute.Scheme == "https");
                return absoluteUrl;
            }
            catch (Exception e)
            {
                Log.Error("Exception checking IsValidUrl", e);
                return false;
            }
        }

        public void StartIconDownloads(List<Machine> games)
 		{
 		    // Machines whose size is not 1x1 (an empty SizeType counts as 1x1) also get a 1x1
 		    // variant of their icon.
 		    var specialGames = games
                .Where(game => (String.IsNullOrEmpty(game.SizeType) ? "1x1" : game.SizeType) != "1x1")
                .Select(game => new GameIconDescription(game, false, CreateDownloadTaskBySizeType(game, "1x1")));
 		    
		    // Regular icons come first, then the 1x1 variants, then special icons, and grouping by
		    // machine Id and SizeType keeps only the first entry of each group. So a machine's
		    // special icon is queued only when its regular icon is already loaded or has no task,
		    // and the 1x1 variant is queued only when the regular icon is not.
		    var taskList = GetIconTasks(games, false).Concat(specialGames)
                .Concat(GetIconTasks(games, true))
                .GroupBy(p => new
                {
                    Id = p.Machine?.Id,
                    SizeType = p.Machine?.SizeType
                })
                .Select(p => p.FirstOrDefault())
                .ToList();

		    if (taskList.Count > 0)
		    {
		        _downloadWatcher.InitDownloads(taskList);
		        var batchDownloader = StartBatchDownloader(_downloadWatcher, _downloadWatcher, DownloadQueueSize);
		        batchDownloader.Start();
		    }
		}

 		/// <summary>
 		/// With no task, or a task the icon watcher never started, the download counts as finished.
 		/// Otherwise the watcher decides.
 		/// </summary>
 		public bool DownloadFinished(Machine machineInfo, bool useDefault = false)
 		{
 			var downloadTask = CreateDownloadTask(machineInfo, useDefault);
 			return DownloadFinished(downloadTask, _downloadWatcher);
 		}

 		private bool DownloadFinished(IDownloadTask downloadTask, IDownloadWatcherInfo watcher)
 		{
 			if (downloadTask == null || !watcher.DownloadStarted(downloadTask))
            {
 				return true;
 			}

 			return watcher.DownloadFinished(downloadTask);
 		}

 	    private IEnumerable<GameIconDescription> GetIconTasks(List<Machine> games, bool useDefault)
 	    {
 	        // Machines without a task, and icons whose resource is already loaded, are left out,
 	        // so repeated calls queue only what is still missing.
 	        return games.Select(machine => new GameIconDescription(machine, useDefault, CreateDownloadTask(machine, useDefault))).Where(icon => icon.Task != null && !IsResourceLoaded(icon.Task));
 	    }
 	    
 	    private IEnumerable<GameIconDescription> GetItemTasks(List<Machine> games)
 	    {
 	        return games.Select(machine => new GameIconDescription(machine, false, CreateItemsDownloadTask(machine))).Where(icon => icon.Task != null && !IsResourceLoaded(icon.Task));
 	    }

 	    private void OnConnectionTypeChange(ConnectionType connection)
 	    {
            // Only a change from Unknown back to a known type restarts downloads, and only while a
            // lobby exists. Repeated known-type changes do nothing.
            if (connection == ConnectionType.Unknown)
            {
                _connectionBroken = true;
            }
            else
            {
                if (_connectionBroken && _lobbyArenaHolder.Lobby != null)
                {
                    // Runs on the thread pool, so the handler returns without waiting for the
                    // tasks to be built.
                    Task.Run(() => StartIconDownloads(_lobbyArenaHolder.AllRoomsGames())).ConfigureAwait(false);
                }
                _connectionBroken = false;
            }
        }

 	    /// <summary>
 	    /// After the base cleanup and the unsubscriptions, the tiled precompiled view is disposed
 	    /// through ContextMarshaller on the game's context.
 	    /// </summary>
 	    public override void Dispose()
 		{
 		    base.Dispose();
 		    _videoDownloadWatcher.DownloadFailed -= OnVideoDownloadFailed;
 		    _videoDownloadWatcher.DownloadCompleted -= OnVideoDownloadCompleted;
 		    _connectionTypeProvider.ConnectionTypeChange -= OnConnectionTypeChange;
 		    ContextMarshaller.MarshalAsync(_game, () =>
 		    {
 		        if (_iconsNode != null)
 		        {
 		            _iconsNode.Dispose();
 		            _iconsNode = null;
 		        }
 		    });
 		}
    }
 }
