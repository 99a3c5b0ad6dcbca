namespace Fish2.UI.Lobby.Shop
{
  /// <summary>
  /// If you want a lot to be sorted in some way then inherit it from this interface
  /// </summary>
  public interface IUI_ShopLotSortable
  {
    int SortPriority { get; }
  }
}
