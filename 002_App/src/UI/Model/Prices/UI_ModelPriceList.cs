/*
 * Defines the common shape of a price made of one or more currency entries. Subclasses supply the
 * entry list, cloning and merging. The base class supplies enumeration, a percent discount against
 * another list and a text dump built from the same enumeration.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace UI.Model.Prices{
    public abstract class UI_ModelPriceList : IEnumerable<UI_ModelPrice>
    {
        public abstract UI_ModelPriceList Clone();
        public abstract void Add(UI_ModelPriceList otherPriceList);
        public abstract IEnumerator<UI_ModelPrice> GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        /// <summary>
        /// Could be only one for price list
        /// </summary>
        public int CalcDiscount(UI_ModelPriceList baseList)
        {
            var otherPrices = Prices;
            var basePrices = baseList.Prices;
            if (otherPrices.Count != basePrices.Count || otherPrices.Count == 0)
            {
                // Returns -101 when the lists are empty or differ in length or currency, a value
                // no real discount can take.
                return -101;
            }

            if (otherPrices[0].CurrencyId != basePrices[0].CurrencyId)
            {
                return -101;
            }

            // Percent saved relative to baseList, using only the first entry of each list and
            // truncated toward zero: a base of 200 and this list at 150 gives (200 - 150) / 200 *
            // 100 = 25.
            return ((int)((basePrices[0].AmountExact - otherPrices[0].AmountExact) / basePrices[0].AmountExact *100));
        }

        public abstract ReadOnlyCollection<UI_ModelPrice> Prices { get; }

        public override string ToString ()
        {
            var ret = string.Empty;
            foreach (var item in this)
            {
                ret += item.ToString ()+ "\n";
            }
            return ret;
        }
    }
}
