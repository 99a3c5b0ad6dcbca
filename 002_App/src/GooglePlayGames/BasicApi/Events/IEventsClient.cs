namespace GooglePlayGames.BasicApi.Events
{
  using System;
  using System.Collections.Generic;

  /// Interface for the Events client.
  public interface IEventsClient
  {
    /// Fetches all events for the current user.
    /// <param name="source">Data source from which to fetch events.</param>
    /// <param name="callback">The callback invoked when events are loaded.</param>
    void FetchAllEvents(
        DataSource source,
        Action<ResponseStatus, List<IEvent>> callback);

    /// Fetches a single event for the user.
    /// <param name="source">Data source from which to fetch events.</param>
    /// <param name="eventId">ID of event to fetch</param>
    /// <param name="callback">Callback with requested event</param>
    void FetchEvent(
        DataSource source,
        string eventId,
        Action<ResponseStatus, IEvent> callback);

    /// Increments the specified event by the specified number of steps for the current player.
    /// <param name="eventId">The event ID to increment.</param>
    /// <param name="stepsToIncrement">The number of steps to increment the
    ///     event by for the player.</param>
    void IncrementEvent(
        string eventId,
        uint stepsToIncrement);
  }
}
