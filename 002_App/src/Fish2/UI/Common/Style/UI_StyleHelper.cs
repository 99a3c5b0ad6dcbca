/*
 * Holds inspector-set label styles and inventory colors on one component. GetStyleSetting maps
 * style keys to font styles, with DefaultStyle as the fallback. ToColor is a static helper that
 * turns a packed RGB value into an opaque Color32.
 */
using System;
  using UnityEngine;

  namespace Fish2.UI.Common.Style
  {
      public class UI_StyleHelper : MonoBehaviour
      {
          /// <summary>
          /// A label style made of an effect type, a main color, an effect color and an effect
          /// offset, starting with white colors and no offset.
          /// </summary>
          [Serializable]
          public class Style
          {
              public UILabel.Effect effect;
              public Color mainColor = Color.white;
              public Color effectColor = Color.white;
              public Vector2 effectShift = Vector2.zero;
          }

          public Style DefaultStyle = new Style();

          // standard font settings
          public Style FontAquaStyle = new Style();
          public Style FontRedStyle = new Style();
          public Style FontGreenStyle = new Style();
          public Style FontBlueStyle = new Style();
          public Style FontOrangeStyle = new Style();

          // standard font settings
          public Style FontArenaOrange = new Style();
          public Style FontArenaDefaultOutline = new Style();

          // font resources settings
          public Style FontResourcesCommonStyle = new Style();
          public Style FontResourcesRareStyle = new Style();
          public Style FontResourcesLegendaryStyle = new Style();

          // ribbon settings
          public Style RibbonLeagueNoneStyle = new Style();
          /// <summary>
          /// The ribbon and inventory settings are public fields only; GetStyleSetting maps no key
          /// to any of them.
          /// </summary>
          public Style RibbonLeagueBronzeStyle = new Style();
          public Style RibbonLeagueSilverStyle = new Style();
          public Style RibbonLeagueGoldStyle = new Style();
          public Style RibbonLeaguePlatinumStyle = new Style();
          public Style RibbonRedStyle = new Style();

          // item settings
          public Color colorInventorySelected = Color.white;
          public Color colorInventoryUnselected = Color.white;

          // PURE UTILITIES
          public static Color32 ToColor(uint hex)
          {
              // Reads bits 16-23 as red, 8-15 as green and 0-7 as blue, ignores the top byte and
              // forces alpha to 255, so 0x336699 gives (0x33, 0x66, 0x99, 255).
              return new Color32(
                  (byte)((hex & 0x00FF0000) >> 16),
                  (byte)((hex & 0x0000FF00) >> 8),
                  (byte)((hex & 0x000000FF) >> 0),
                  (byte)(0xFF)
                  );
          }

          // SLIGHTLY RELATED
          public Style GetStyleSetting(eStyleKey key)
          {
              // Yellow maps to FontOrangeStyle, and any key without a case of its own falls
              // through to DefaultStyle.
              switch (key)
              {
                  case eStyleKey.Aqua:
                      return FontAquaStyle;
                  case eStyleKey.Red:
                      return FontRedStyle;
                  case eStyleKey.Green:
                      return FontGreenStyle;
                  case eStyleKey.Blue:
                      return FontBlueStyle;
                  case eStyleKey.Yellow:
                      return FontOrangeStyle;
                  case eStyleKey.ResourcesCommon:
                      return FontResourcesCommonStyle;
                  case eStyleKey.ResourcesRare:
                      return FontResourcesRareStyle;
                  case eStyleKey.ResourcesLegendary:
                      return FontResourcesLegendaryStyle;
                  case eStyleKey.ArenaOrange:
                      return FontArenaOrange;
                  case eStyleKey.ArenaDefaultOutline:
                      return FontArenaDefaultOutline;
              }
              return DefaultStyle;
          }
      }
  }
