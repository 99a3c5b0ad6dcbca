/// <summary>
/// Log levels ordered by severity, from None (0) to Error (3).
/// </summary>
public enum GoLogLevel
{
	None,
	Info,
	Warn,
	Error
}
