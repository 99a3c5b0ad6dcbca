namespace BelteDex {
	/// <summary>
	/// Generic single-result callback with no constraint on T.
	/// </summary>
	public delegate void MSCallback<T> (T result);
}
