using UnityEngine.Rendering;

namespace Spine
{
	/// <summary>Determines how images are blended with existing pixels when drawn.</summary>
	public enum BlendMode
	{
		/// <summary>Existing pixels are not replaced by zero alpha pixels.</summary>
		normal,
		/// <summary>RGB channels = add source and destination<br/>Alpha channel = multiply source and destination</summary>
		additive,
		/// <summary>RGB channels = multiply source and destination<br/>Alpha channel = multiply source and destination</summary>
		multiply,
		/// <summary>RGB channels = 1 minus ((1 - source) * (1 - destination))<br/>Alpha channel = multiply source and destination</summary>
		screen
	}
}
