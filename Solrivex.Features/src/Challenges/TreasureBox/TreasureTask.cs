/*
 * Wraps a task DTO and resolves which treasure place its current step needs.
 */
using System;
using System.Collections.Generic;
using Solrivex.Network;
using Solrivex.Network.Api.Challenge.Dto;
using Solrivex.Shared.Utils;

namespace Solrivex.Features.Challenges.TreasureBox {
	using Services;

	public class TreasureTask {
		public TreasureTask(TaskConfigDTO task) {
			this.Task = task;
			this.TaskId = task.Id;
			this.CurrentNum = task.CurrentNumberDouble;
			this.RequiredPlace = ReadPlaceDescription(task);
		}

		public TaskConfigDTO Task { get; set; }

		/// <summary>
		/// Deserializes the task's "places" parameter and picks the entry at the current count,
		/// truncated to int: with three places, a count of 2 picks the third entry and a count of 3
		/// gives Places.None. Any exception, such as a missing key or bad JSON, also gives
		/// Places.None.
		/// </summary>
		private TreasurePlaceDescription ReadPlaceDescription(TaskConfigDTO task) {
			try {
				var descriptions = new JsonSerializer().Deserialize<List<TreasurePlaceDescription>>(task.Params.AsDict()["places"]);
				if (task.CurrentNumberDouble < descriptions.Count) {
					return descriptions[(int) task.CurrentNumberDouble];
				}
				return new TreasurePlaceDescription(Places.None.GetDescription());
			} catch (Exception) {
				return new TreasurePlaceDescription(Places.None.GetDescription());
			}
		}

		public long TaskId { get; }

		public double CurrentNum { get; }

		public TreasurePlaceDescription RequiredPlace { get; }

		/// <summary>
		/// Values differing by less than double.Epsilon means the counts must be exactly equal.
		/// </summary>
		protected bool Equals(TreasureTask other) {
			return TaskId == other.TaskId && Math.Abs(CurrentNum - other.CurrentNum) < double.Epsilon;
		}

		public override bool Equals(object obj) {
			if (obj is null) return false;
			if (ReferenceEquals(this, obj)) return true;
			if (obj.GetType() != this.GetType()) return false;
			return Equals((TreasureTask) obj);
		}

		public override int GetHashCode() {
			unchecked {
				return (TaskId.GetHashCode()*397) ^ CurrentNum.GetHashCode();
			}
		}
	}
}
