/// <summary>
/// Exposes a property's name as a read-only string.
/// </summary>
public interface IGenericProperty
{
	string propertyName { get; }
}
