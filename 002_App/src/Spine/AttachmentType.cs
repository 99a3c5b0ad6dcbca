namespace Spine
{
	/// <summary>Determines the format of an attachment.</summary>
	public enum AttachmentType
	{
		/// <summary>A simple image or portion of an image.</summary>
		region,
		/// <summary>An arbitrary polygon.</summary>
		boundingbox,
		/// <summary>A mesh that does not use weighted vertices and supports hull and edges.</summary>
		mesh,
		/// <summary>A mesh that uses weighted vertices</summary>
		weightedmesh
	}
}
