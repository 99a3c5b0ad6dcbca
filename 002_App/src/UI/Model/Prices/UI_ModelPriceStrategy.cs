/*
 * Factory for price models, reached through UI_ModelPrice.PriceStrategyInstance; each method
 * returns a new instance.
 */
using ConfigRewards;
using UI.Model.Common;

namespace UI.Model.Prices
{
    public class UI_ModelPriceStrategy
    {
        // Создает цену с данными набора в игре
        public UI_ModelPriceList CreatePriceListInGame(ConfigPrice.Price price)
        {
            return new UI_ModelPriceListInGame(price);
        }

        public UI_ModelPrice CreatePriceSilver(int amount)
        {
            return new UI_ModelPriceSilver(amount);
        }

        public UI_ModelPrice CreatePriceGold(int amount)
        {
            return new UI_ModelPriceGold(amount);
        }

        public UI_ModelPrice CreatePriceToken(ConfigRewards.Token token)
        {
            // The token count is cast to int to give the amount.
            return new UI_ModelPriceToken(token.TokenTypeID, (int) token.Count);
        }

        // Создает цену для покупки за реальные деньги (например, в магазине)
        public UI_ModelPriceReal CreatePriceReal(string productId)
        {
            // Real-money prices are keyed by a store product id instead of an amount.
            return new UI_ModelPriceReal(productId);
        }
    }
}
