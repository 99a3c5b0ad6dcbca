using App.Game.Requesting.Requests;
using System;
using UI.Model.Common;

//------------------------------------------------------------------------
namespace UI.Model.Prices
{
    /// <summary>
    /// Base price: a currency id, visual data, an integer and an exact amount, plus readiness and
    /// exchange operations.
    /// </summary>
    public abstract class UI_ModelPrice
    {
        public static UI_ModelPriceStrategy PriceStrategyInstance = new UI_ModelPriceStrategy();

        // Id цены (вуалюты, идентификатор покупки)
        public abstract string CurrencyId { get; }

        // Визуальные данные
        public abstract UI_ModelVisualData VisualData { get; }

        // Величина цены
        public abstract int Amount { get; }

        // Величина цены
        public abstract decimal AmountExact { get; }

        // Признак готовности цены, если он ложь, то цена недоступна для использования (например, цена игрового продукта, пока не загружены данные о них)
        public abstract bool IsReady { get; }

        // Событие завершения
        public abstract event Action<UI_ModelPrice> WhenPriceReadyEvent;

        // Конвертирует цену в золото
        public abstract int GetPriceInGold(int notEnoughAmount);

        // Получает цену в строковом варианте
        public abstract string GetPriceString(int notEnoughAmount);

        // Конвертирует цену в строку
        public abstract string GetPriceToExchangeString(int notEnoughAmount);

        // Создает запрос на покупку предмета
        public abstract IRequest CreateExchangeRequest(int notEnoughAmount);

        // Клонирует
        public abstract UI_ModelPrice Clone();

        // Добавляет цену к другой цене
        public abstract void Add(UI_ModelPrice other);

        // Подробные данные
        public override string ToString()
        {
            // Calls GetPriceString(0) and VisualData, so subclasses must support both.
            return string.Format("CurrencyId {0} Icon {1} Amount {2} Name {3} IsReady {4}", CurrencyId, VisualData.UiData.UiIcon, GetPriceString(0), VisualData.UiData.UiName, IsReady);
        }
    }
}
