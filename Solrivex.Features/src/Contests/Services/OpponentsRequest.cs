/*
 * Requests opponents for one contest within a given range. ContestIdRequest gives request types
 * value equality based on exact runtime type and contest id. OpponentsRequest adds the range to
 * both equality and hash code.
 */
using System.Threading.Tasks;
using Solrivex.Features.Contests.Network;

namespace Solrivex.Features.Contests.Services
{
	public abstract class ContestIdRequest : ContestRequest
	{
		public long ContestId { get; private set; }

		protected ContestIdRequest(long contestId)
		{
			ContestId = contestId;
		}

		protected bool Equals(ContestIdRequest other)
		{
			return ContestId == other.ContestId;
		}

		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// Exact type match: two different subclasses with the same id are never equal.
			if (obj.GetType() != GetType())
			{
				return false;
			}
			return Equals((ContestIdRequest)obj);
		}

		public override int GetHashCode()
		{
			return ContestId.GetHashCode();
		}
	}

	public class OpponentsRequest : ContestIdRequest
	{
		public int Range { get; private set; }

		public OpponentsRequest(long contestId, int range)
			: base(contestId)
		{
			Range = range;
		}

		/// <summary>
		/// A result for the same contest fetched with an equal or wider range serves this request:
		/// range 10 accepts results of 10 or 20, but not 5.
		/// </summary>
		public override bool NeedRequestResult(ContestRequest request)
		{
			return request is OpponentsRequest && ((OpponentsRequest)request).ContestId == base.ContestId && ((OpponentsRequest)request).Range >= Range;
		}

		protected bool Equals(OpponentsRequest other)
		{
			return base.Equals(other) && Range == other.Range;
		}

		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			if (obj.GetType() != GetType())
			{
				return false;
			}
			return Equals((OpponentsRequest)obj);
		}

		public override int GetHashCode()
		{
			// Mixes in the range: contest 5 with range 10 gives 5 * 397 ^ 10 = 1995.
			return base.GetHashCode() * 397 ^ Range;
		}

		public override async Task<ContestResponse> Execute(IContestService contestService)
		{
			return new OpponentsResponse(this, await contestService.GetOpponents(ContestId, Range).ConfigureAwait(continueOnCapturedContext: false));
		}
	}
}
