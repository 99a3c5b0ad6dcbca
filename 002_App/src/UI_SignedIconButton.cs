/*
 * NGUI button wrapper that holds serialized references to its UIButton, an icon sprite and a
 * currency value formatter, and exposes them as read-only properties.
 */
using Fish2.UI.Common.Style.Elements;
using UnityEngine;

[RequireComponent(typeof(UIButton))]
public class UI_SignedIconButton : MonoBehaviour
{
    [SerializeField]
    private UIButton _button;
    [SerializeField]
    private UISprite _icon;
    [SerializeField]
    private UI_CurrencyFormator _valueFormator;

    public UISprite Icon =>
        this._icon;

    public UIButton Button =>
        this._button;

    public UI_CurrencyFormator Value =>
        this._valueFormator;

    private void Awake()
    {
    }
}
