using UnityEngine;

/// <summary>
/// Grid that lays out the widgets under it (UIGrid's layout, sorting and onCustomSort), leaving out
/// inactive children such as despawned pool items, with a cell size that callers set to fit the
/// widest or tallest item.
/// </summary>
public class UIWidgetFormator : UIGrid
{
    public UIWidgetFormator()
    {
        hideInactive = true;
    }

    public Vector2 Cell
    {
        get { return new Vector2(cellWidth, cellHeight); }
    }

    public void DesirableCellWidth(float width)
    {
        cellWidth = width;
    }

    public void DesirableCellHeight(float height)
    {
        cellHeight = height;
    }
}
