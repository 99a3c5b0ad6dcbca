/*
 * Delegate that reports progress for an item by id and passes the outcome to a bool callback.
 */
namespace GooglePlayGames
{
  using System;

  internal delegate void ReportProgress(string id, double progress, Action<bool> callback);
}
