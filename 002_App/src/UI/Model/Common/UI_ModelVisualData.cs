/*
 * Pairs per-item UI config (CommonUiData) with settings shared by a whole kind of item
 * (UI_GlobalVisualData) to choose sprite names. supportedSizes is indexed by the integer value of
 * eStyleSize. GetIcon first looks for the requested size or the next larger supported one, then
 * the next smaller. GetPileIcon switches between few and many pile sprites by a count threshold.
 */
using ConfigUiTypes;
using Fish2.UI.Common.Style;
using UI.Common;
using UnityEngine;

namespace UI.Model.Common
{
    public class UI_GlobalVisualData
    {
        public UI_GlobalVisualData(bool[] supportedSizes, int stackSize, int stackGroup, int countForFewPile, bool isDelayedAddByFly)
        {
            this.supportedSizes = supportedSizes;
            StackGroup = stackGroup;
            StackSize = stackSize;
            CountForFewPile = countForFewPile;
            IsDelayedAddByFly = isDelayedAddByFly;
        }

        public bool[] SupportedSizes
        {
            get { return supportedSizes; }
        }

        public int StackSize { get; private set; }
        public int StackGroup { get; private set; }
        public int CountForFewPile { get; private set; }
        public bool IsDelayedAddByFly { get; private set; }

        /// <summary>
        /// Scans from the requested index upward and returns the first supported size. Example with
        /// {true, true, false}: index 2 finds nothing and returns false, leaving result at the
        /// input.
        /// </summary>
        public bool GetNextHighSize(eStyleSize size, out eStyleSize result)
        {
            for (int i = (int)size; i < supportedSizes.Length; i++)
            {
                if (supportedSizes[i])
                {
                    result = (eStyleSize)i;
                    return true;
                }
            }
            result = size;
            return false;
        }

        public bool GetNextLowSize(eStyleSize size, out eStyleSize result)
        {
            // The search runs down to index 0, so the lowest size can also be returned
            // when no larger size is supported.
            for (int i = (int)size; i >= 0; i--)
            {
                if (supportedSizes[i])
                {
                    result = (eStyleSize)i;
                    return true;
                }
            }
            result = size;
            return false;
        }

        private bool[] supportedSizes;
    }

    public class UI_ModelVisualData
    {
        public UI_ModelVisualData(CommonUiData uiData, UI_GlobalVisualData globalData)
        {
            UiData = uiData;
            GlobalUiData = globalData;
        }

        public CommonUiData UiData { get; private set; }

        public UI_GlobalVisualData GlobalUiData { get; private set; }

        /// <summary>
        /// With {true, true, false}, a request for index 2 fails upward and falls back to index 1.
        /// "_error" is returned, with a warning, only when neither search finds a supported size.
        /// </summary>
        public string GetIcon(eStyleSize size)
        {
            eStyleSize resultSize = size;

            if (GlobalUiData.GetNextHighSize(size, out resultSize))
                return UI_GlobalData.SpriteName(UiData.UiIcon, resultSize);
            if (GlobalUiData.GetNextLowSize(size, out resultSize))
                return UI_GlobalData.SpriteName(UiData.UiIcon, resultSize);
            Debug.LogWarning(string.Format("Not found size '{0}' for icon '{1}'.", size, UiData.UiIcon));

            return "_error";
        }

        /// <summary>
        /// A negative CountForFewPile turns pile sprites off and returns the plain icon.
        /// </summary>
        public string GetPileIcon(int count, eStyleSize size)
        {
            if (GlobalUiData.CountForFewPile < 0)
                return GetIcon(size);

            return UI_GlobalData.SpriteName(UiData.UiIcon, GetPileSizeType(count), size);
        }

        /// <summary>
        /// Counts up to and including the threshold are Few. Example with 100: 100 gives Few and
        /// 101 gives Many.
        /// </summary>
        public ePileType GetPileSizeType(int count)
        {
            if (count <= GlobalUiData.CountForFewPile)
                return ePileType.Few;
            return ePileType.Many;
        }
    }
}
