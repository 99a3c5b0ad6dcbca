using UnityEngine;

namespace Spine
{
	/// <summary>
	/// Implementations must accept a null events list when Apply is called.
	/// </summary>
	public interface Timeline
	{
		
		/// <param name="events">
		/// May be null to not collect fired events.
		/// </param>
		void Apply (Skeleton skeleton, float lastTime, float time, ExposedList<Event> events, float alpha);
		
	}
}
