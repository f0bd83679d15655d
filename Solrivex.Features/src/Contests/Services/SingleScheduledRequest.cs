/*
 * Pairs one request with its update schedule: it offers the request only when the schedule is due,
 * accepts responses the request can use, and records their time on the schedule.
 */
using System;
using System.Collections.Generic;

namespace Solrivex.Features.Contests.Services
{
	internal class SingleScheduledRequest : IScheduledRequest
	{
		public ContestRequest Request { get; private set; }

		public IUpdateSchedule Schedule { get; private set; }

		public SingleScheduledRequest(ContestRequest request, IUpdateSchedule schedule)
		{
			Request = request;
			Schedule = schedule;
		}

		public IEnumerable<ContestRequest> GetRequestsForUpdate()
		{
			// Checked lazily, when the sequence is enumerated.
			if (Schedule.NeedUpdate())
			{
				yield return Request;
			}
		}

		public bool NeedUpdate(ContestRequest request)
		{
			return Request.NeedRequestResult(request) && Schedule.NeedUpdate();
		}

		public bool NeedResponse(ContestResponse response)
		{
			return Request.NeedRequestResult(response.Request);
		}

		/// <summary>
		/// Virtual so subclasses can also keep the response; this class only records the time.
		/// </summary>
		public virtual void SetResponse(DateTime updateTime, ContestResponse response)
		{
			Schedule.SetUpdateTime(updateTime);
		}
	}
}
