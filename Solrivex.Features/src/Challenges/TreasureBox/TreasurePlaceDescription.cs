/*
 * Identifies a place by a type string and an optional parameter, read from JSON and used as a
 * dictionary key, so equality and hashing cover both fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pulse.Json;
using Solrivex.Shared.Utils;

namespace Solrivex.Features.Challenges.TreasureBox {
	public class TreasurePlaceDescription {
		/// <summary>
		/// Maps each Places member's description to the member; two members sharing a description
		/// would make ToDictionary throw when the type initializes.
		/// </summary>
		private static IDictionary<string, Places> _placesLookup = ((Places[])Enum.GetValues(typeof(Places))).ToDictionary(p => p.GetDescription(), p => p);

		public TreasurePlaceDescription() {
		}

		public TreasurePlaceDescription(Places place)
			: this(place.GetDescription()) {
		}

		public TreasurePlaceDescription(Places place, string param) : this(place.GetDescription(), param) {
		}

		public TreasurePlaceDescription(string type)
			: this(type, null) {
		}

		public TreasurePlaceDescription(string type, string param) {
			Type = type;
			Param = param;
		}

		[JsonMember("type")]
		public string Type { get; set; }

		[JsonMember("param")]
		public string Param { get; set; }

		/// <summary>
		/// A Type that matches no description yields Places.None.
		/// </summary>
		public Places Place => _placesLookup.ContainsKey(Type) ? _placesLookup[Type] : Places.None;

		protected bool Equals(TreasurePlaceDescription other) {
			return string.Equals(Type, other.Type) && string.Equals(Param, other.Param);
		}

		public override bool Equals(object obj) {
			if (obj is null) return false;
			if (ReferenceEquals(this, obj)) return true;
			// Runtime types must match exactly, so a subclass instance never equals a base
			// instance.
			if (obj.GetType() != this.GetType()) return false;
			return Equals((TreasurePlaceDescription) obj);
		}

		public override int GetHashCode() {
			unchecked {
				return ((Type != null ? Type.GetHashCode() : 0)*397) ^ (Param != null ? Param.GetHashCode() : 0);
			}
		}

		public override string ToString() {
			return $"{{\"type\": \"{Type ?? "" }\", \"param\":\"{Param ?? "" }\"}}";
		}
	}
}
