using UI.Model.Common;

namespace UI.Model.Rewards
{
    /// <summary>
    /// Определяет награду.
    /// </summary>
    public abstract class UI_ModelReward
    {
        public UI_ModelReward(int amount)
        {
            // The amount is stored without checks, so zero or negative values are kept.
            Amount = amount;
        }

        /// <summary>
        /// Количество, выдаваемого вознаграждения.
        /// </summary>
        public int Amount { get; private set; }

        /// <summary>
        /// Возвращает количество в виде строки для вывода в ячейку внешнего вида.
        /// </summary>
        public virtual string GetAmountString()
        {
            // Plain integer text with no group separators, so 1000 becomes "1000".
            return Amount.ToString();
        }

        /// <summary>
        /// Определяет, нужно отображать количество в ячейке или нет.
        /// </summary>
        public virtual bool IsShowAmount()
        {
            // The amount is shown only when it is above 1, so a single item, zero or a negative
            // amount shows no number. For example, 5 shows "5" and 1 shows nothing.
            return Amount > 1;
        }

        /// <summary>
        /// Данные об внешнем виде вознаграждения.
        /// </summary>
        public abstract UI_ModelVisualData VisualData { get; }

        /// <summary>
        /// Вызывается при разрешении ссылок на статические данные.
        /// </summary>
        public virtual void OnStaticDataLinkResolve()
        {
        }

        /// <summary>
        /// Объект вознаграждения, предметы которого могут складироваться.
        /// </summary>
        public virtual UI_ModelRewardStockable GetStockable()
        {
            // Если награда не является классом, предметы которого могут складироваться на склад, вернём null.
            return null;
        }

        /// <summary>
        /// Вознаграждение, если к нему применить активацию.
        /// </summary>
        public virtual UI_ModelRewardStockable GetActivable()
        {
            // Если награда не является классом, предметы которого могут быть активированы, вернём null.
            return null;
        }

        /// <summary>
        /// Возвращает истину, если награда уже есть у игрока.
        /// </summary>
        public virtual bool IsHave()
        {
            // By default the player never already owns a reward.
            return false;
        }

        /// <summary>
        /// Возвращает истину, если уникальная награда уже есть у игрока,
        /// а повторное получение её невозможно.
        /// </summary>
        public virtual bool IsAlreadyHave()
        {
            // By default a reward never blocks being received again. Only a subtype override can
            // mark it as unique and already owned.
            return false;
        }
    }
}
