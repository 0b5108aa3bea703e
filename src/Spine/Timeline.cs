/*
 * Each timeline has one Apply method taking a Skeleton, lastTime, time, an event list and alpha.
 */
using System.Collections.Generic;
namespace Spine {
	public interface Timeline {
		void Apply (Skeleton skeleton, float lastTime, float time, List<Event> events, float alpha);
	}
}
