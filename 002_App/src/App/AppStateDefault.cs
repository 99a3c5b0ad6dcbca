/*
 * Placeholder state whose Load waits one frame and whose IsDone getter returns true at all times.
 */
using System.Collections;
using System.Collections.Generic;

namespace App
{
	public class AppStateDefault : AppStateAbstract
	{
		public AppStateDefault() : base(null)
		{
		}

		public override IEnumerator Load()
		{
			yield return null;
		}

		public override bool? IsDone 
		{
			get{ return true; }
		}
	}
}
