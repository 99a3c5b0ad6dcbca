/*
 * Central singleton that colours NGUI labels and assigns sprites for buttons, ladder divisions,
 * ribbons and crowns. Style records come from a UI_StyleHelper that is loaded on first use. Button
 * and ribbon colours are chosen by keywords in the sprite name. The ribbon names returned by
 * GetRibbonSpriteForDivision contain those keywords, so the sprite set by one call drives the
 * styling done by the next.
 */
using Fish2.UI.Common.Style;
using Fish2.UI.Lobby.Common;
using System;
using System.Linq;
using UI.Common;
using UI.Model;
using UI.Model.Ladders;
using UnityEngine;
using Facebook.Unity;
using System.Xml.Serialization;

namespace Fish2.UI.Common.Style
{
    public class UI_Styles : UI_Singleton<UI_Styles>
    {
        /// <summary>
        /// When a button is styled, labels under it that carry this tag keep their own colours.
        /// </summary>
        public const string cTagSpecialLabel = "UI Label Special";

        [SerializeField]
        private UI_StyleHelper helper;

        internal UI_StyleHelper Helper {
            get {
                // When no helper is assigned in the inspector, the helper prefab is spawned from
                // Resources. DontDestroyOnLoad keeps the cached reference valid after a scene
                // change.
                if (helper == null) {
                    GameObject spawnedObject = Instantiate(Resources.Load("Prefabs/StyleHelper", typeof(GameObject))) as GameObject;
                    helper = spawnedObject.GetComponent<UI_StyleHelper>();
                    DontDestroyOnLoad(spawnedObject);
                }

                return helper;
            }
        }

        #region TEXT & BUTTONS

        public void SetupLabelWithStyle(UILabel label, UI_StyleHelper.Style setting) {
            // Each guard returns silently. A null label, a label tagged to opt out, or a missing
            // style leaves the label unchanged.
            if (label == null) return;
            if (label.CompareTag("UI Ignore Style")) return;
            if (setting == null) return;

            label.color = setting.mainColor;
            label.effectStyle = setting.effect;
            label.effectColor = setting.effectColor;
            label.effectDistance = setting.effectShift;
        }

        public void SetupLabelWithStyleKey(UILabel label, eStyleKey key) {
            SetupLabelWithStyle(label, Helper.GetStyleSetting(key));
        }

        public eStyleKey GetFontStyleForButton(string input) {
            // Order matters: "small" is checked before the colours, so "_button_small_yellow"
            // yields Default, not Yellow. Names matching no keyword also fall back to Default.
            if (input.Contains("small")) return eStyleKey.Default;

            if (input.Contains("yellow")) return eStyleKey.Yellow;
            if (input.Contains("blue")) return eStyleKey.Blue;
            if (input.Contains("green")) return eStyleKey.Green;

            return eStyleKey.Default;
        }

        public void SetupButton(UIButton button) {
            // Buttons without a sprite name, and small buttons, are left untouched, so their
            // labels keep whatever styling they had.
            if (button.normalSprite == null || button.normalSprite.Length < 1) return;
            if (button.normalSprite.Contains("small")) return;

            eStyleKey styleKey = GetFontStyleForButton(button.normalSprite);

            // Set for all
            UILabel[] labelArray = button.GetComponentsInChildren<UILabel>(true);
            // Inactive children are included, so labels shown later are already coloured. Labels
            // tagged as special are skipped.
            if (labelArray != null && labelArray.Length > 0) {
                labelArray.ToList().ForEach(x => {
                    if (!x.CompareTag(cTagSpecialLabel)) UI_Styles.Instance.SetupLabelWithStyleKey(x, styleKey);
                });
            }
            UI_CurrencyCost[] currencyCostArray = button.GetComponentsInChildren<UI_CurrencyCost>(true);
            if (currencyCostArray != null && currencyCostArray.Length > 0) {
                currencyCostArray.ToList().ForEach(x => { x.SetDefaultStyle(styleKey); });
            }
        }

        public void SetupButton(UIButton button, eStyleKey style, eStyleSize size) {
            // Builds the sprite name from enum names in lower case: size Small and style Yellow
            // give "_button_small_yellow", which the normal and disabled states share. That name
            // contains "small", so the SetupButton call below leaves the labels as they were.
            string name = string.Format("_button_{0}_{1}", size, style).ToLower();
            button.normalSprite = name;
            button.disabledSprite = name;

            SetupButton(button);
        }
        #endregion

        // _DIVISION
        #region DIVISION

        public void SetupDivisionSprite(UISprite divisionSprite, int divisionRank) {
            SetupDivisionSprite(divisionSprite, (ConfigLadderDivisions.Divisions)divisionRank);
        }

        public void SetupDivisionSprite(UISprite divisionSprite, ConfigLadderDivisions.Divisions divisionProtoRank) {
            UI_ModelDivision divisionModel = UI_Model.Ladders.FindDivision(divisionProtoRank);
            // With no model for that division, the sprite is hidden and its name is left
            // unchanged.
            if (divisionModel != null) {
                SetupDivisionSprite(divisionSprite, divisionModel);
            } else {
                divisionSprite.gameObject.SetActive(false);
            }
        }

        public void SetupDivisionSprite(UISprite divisionSprite, UI_ModelDivision model, eStyleSize size = eStyleSize.Small) {
            ConfigLadderDivisions.Divisions modelDivision = model.StaticData.Division;
            // Wood1 and None get no visible badge. The sprite name below is still assigned either
            // way.
            divisionSprite.gameObject.SetActive(modelDivision != ConfigLadderDivisions.Divisions.Wood1 && modelDivision != ConfigLadderDivisions.Divisions.None);
            divisionSprite.spriteName = UI_GlobalData.SpriteName(model.UiData.UiIcon, size);
            divisionSprite.MakePixelPerfect();
        }

        #endregion

        // _RIBBON
        #region RIBBON

        public void SetupRibbon(UISprite sprite, int rank) {
            // The rank is cast to the division enum. Values not mapped in
            // GetRibbonSpriteForDivision get the "none" ribbon.
            SetupRibbon(sprite, Instance.GetRibbonSpriteForDivision((ConfigLadderDivisions.Divisions)rank));
        }

        public void SetupRibbon(UISprite sprite, UI_ModelDivision model) {
            SetupRibbon(sprite, Instance.GetRibbonSpriteForDivision(model.StaticData.Division));
        }

        public void SetupRibbon(UISprite sprite, string spriteName) {
            // The sprite is assigned first because the overload below derives the label style from
            // the sprite name.
            sprite.spriteName = spriteName;
            SetupRibbon(sprite);
        }

        public void SetupRibbon(UISprite sprite) {
            UI_StyleHelper.Style fontStyle = GetFontStyleForRibbon(sprite.spriteName);

            UILabel[] labelArray = sprite.GetComponentsInChildren<UILabel>(true);
            if (labelArray != null) {
                labelArray.ToList().ForEach(x => {
                    SetupLabelWithStyle(x, fontStyle);
                });
            }
        }

        public UI_StyleHelper.Style GetFontStyleForRibbon(string input) {
            // Checks run in this order, so a name containing both "none" and a metal resolves to
            // the None style. "gold" and "yellow" share the gold style, and unmatched names fall
            // back to None.
            if (input.Contains("none")) return Helper.RibbonLeagueNoneStyle;

            if (input.Contains("bronze")) return Helper.RibbonLeagueBronzeStyle;
            if (input.Contains("silver")) return Helper.RibbonLeagueSilverStyle;
            if (input.Contains("gold") || input.Contains("yellow")) return Helper.RibbonLeagueGoldStyle;
            if (input.Contains("platinum")) return Helper.RibbonLeaguePlatinumStyle;
            if (input.Contains("red")) return Helper.RibbonRedStyle;

            return Helper.RibbonLeagueNoneStyle;
        }

        public string GetRibbonSpriteForDivision(ConfigLadderDivisions.Divisions division) {
            // Only Bronze1, Silver1, Gold1 and Diamond1 have a ribbon; every other value falls
            // through to "none". Diamond1 maps to the platinum sprite, which GetFontStyleForRibbon
            // styles as platinum.
            switch (division) {
                case ConfigLadderDivisions.Divisions.Bronze1: { return "_ribbon_league_bronze"; }
                case ConfigLadderDivisions.Divisions.Silver1: { return "_ribbon_league_silver"; }
                case ConfigLadderDivisions.Divisions.Gold1: { return "_ribbon_league_gold"; }
                case ConfigLadderDivisions.Divisions.Diamond1: { return "_ribbon_league_platinum"; }
            }

            return "_ribbon_league_none";
        }
        #endregion

        // _DIVISION_CROWN
        #region DIVISION_CROWN

        public void SetupPrestigeSprite(UISprite crownSprite, int rank) {
            // Three ranks share one crown level, clamped to 1..10. Rank 7 gives ceil(2.33) = 3 and
            // "_crown_3". Rank 0 gives level 1. Rank 40 gives ceil(13.33) = 14, clamped to 10.
            int prestigeLevel = Mathf.Clamp(Mathf.CeilToInt(rank / 3f), 1, 10);
            string spriteName = "_crown_" + prestigeLevel;
            crownSprite.spriteName = spriteName;
            crownSprite.MakePixelPerfect();
        }

        #endregion
    }
}
