/*
 * Server entry described by a string Id and an integer Rtt.
 */
namespace App.Net
{
    public interface IServerEntryInfo
    {
        string Id { get; }
        int Rtt { get; }
    }
}
