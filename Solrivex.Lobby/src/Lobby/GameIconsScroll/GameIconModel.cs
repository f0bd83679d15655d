/*
 * Reads a Machine record through extension methods that test its label list and normalize its size
 * type, and wraps it in GameIconModel for an icon. The model copies the label flags once when it
 * is built, so later changes to the Machine's labels don't reach its flags. Its download, lock and
 * contest properties are plain settable state that callers fill in.
 */
using System.Collections.Generic;
using Solrivex.Network.Api.Game.Dto;
using Solrivex.Features.Contests.Services;

namespace Solrivex.Lobby.Lobby.GameIconsScroll{
	public static class MachineExtensions{

		const string LabelNew = "new";

		const string LabelFeatured = "featured";

		const string LabelComingSoon = "coming_soon";

		const string LabelMaintenance = "maintenance";

		const string LabelUpdateRequired = "update_required";

		public static bool IsNew(this Machine machine){
			return machine.HasLabel(LabelNew);
		}

		public static bool IsFeatured(this Machine machine){
			return machine.HasLabel(LabelFeatured);
		}

		public static bool IsComingSoon(this Machine machine){
			return machine.HasLabel(LabelComingSoon);
		}

		public static bool IsMaintenance(this Machine machine){
			return machine.HasLabel(LabelMaintenance);
		}

		public static bool IsUpdateRequired(this Machine machine){
			return machine.HasLabel(LabelUpdateRequired);
		}

		/// <summary>
		/// False when Labels is null, so each Is... method above returns false for a machine with
		/// no label list.
		/// </summary>
		public static bool HasLabel(this Machine machine, string label){
			return machine.Labels != null && machine.Labels.Contains(label);
		}

		public static bool IsEmpty(this Machine machine){
			return machine.Id == "empty";
		}

		/// <summary>
		/// Falls back to "1x1" for any value outside KnownTypes, including null: "3x3" gives "1x1",
		/// while "2x1" is returned as is.
		/// </summary>
		public static string GetSizeType(this Machine machine){
			if (!KnownTypes.Contains(machine.SizeType)){
				return "1x1";
			}
			return machine.SizeType;
		}

		private static readonly HashSet<string> KnownTypes = new HashSet<string>{
			"1x1",
			"1x2",
			"2x1",
			"2x2"
		};
	}

	public class GameIconModel{
		readonly Machine _info;

		public GameIconModel(Machine info){
			_info = info;
			Id = _info.Id;
			// The flags keep their default false when Labels is null, and they are not recomputed
			// after construction.
			if (_info.Labels != null){
				New = _info.IsNew();
				Featured = _info.IsFeatured();
				ComingSoon = _info.IsComingSoon();
				Maintenance = _info.IsMaintenance();
				UpdateRequired = _info.IsUpdateRequired();
			}
		}

		public Machine MachineInfo{
			get { return _info; }
		}

		public string Id { get; private set; }

		public float DownloadProgress { get; set; }

		public bool IsDownloading { get; set; }

		public bool DownloadRequired { get; set; }

		public bool IsPaused { get; set; }

		public RunningContestInfo ContestInfo { get; set; }

		public int LockedLevel { get; set; }

		public bool Locked { get; set; }

		public bool New { get; set; }

		public bool ComingSoon { get; set; }

		public bool Maintenance { get; set; }

		public bool Featured { get; set; }

		public bool UpdateRequired { get; set; }
	}
}
