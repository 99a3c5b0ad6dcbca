/*
 * Base for prices held as a plain integer amount. Such a price is always ready, and a ready-event
 * subscriber is called at once but not kept.
 */
using System;

//------------------------------------------------------------------------
namespace UI.Model.Prices
{
    public abstract class UI_ModelPriceInGame : UI_ModelPrice
    {
        protected int amount;

        public override int Amount { get { return this.amount; } }

        public override decimal AmountExact { get { return amount; } }

        public override bool IsReady { get { return true; } }

        // Событие завершения
        public override event Action<UI_ModelPrice> WhenPriceReadyEvent
        {
            add
            {
                // The handler is not stored, so removing it does nothing.
                value(this);
            }

            remove
            {
            }
        }

        public override void Add(UI_ModelPrice other)
        {
            // Changes this price in place; call Clone first when the original must stay as it is.
            amount += other.Amount;
        }
    }
}
