using UnityEngine;

using UI.Model.Common;
using UI.Model.Rewards;



namespace UI.Model.Commercy.Loans {
    /// <summary>
    /// Amount is the balance shown. LendAmount is what was granted before server confirmation.
    /// RepaidAmount is the part of that loan the server has since confirmed. FullAmount, their sum
    /// with Amount, is what is compared with the server value.
    /// </summary>
    public abstract class UI_ModelLoanable {
        
        /// Текущее количество
        int amount;
        
        
        
        /// <summary>
        /// Визуальные данные
        /// </summary>
        public abstract UI_ModelVisualData VisualData { get; }
        
        /// <summary>
        /// Получить ключ локализации кол-ва
        /// </summary>
        public abstract string GetLendAmountLocalizationKey();
        
        /// <summary>
        /// Получить id звука получения
        /// </summary>
        public abstract string GetRecieveSoundId();
        
        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="amount">Количество по умолчанию</param>
        public UI_ModelLoanable(int amount) {
            this.amount = amount;
        }
        
        /// <summary>
        /// Текущее количество
        /// </summary>
        public int Amount {
            get {
                return amount;
            }
            // OnAmountChanged runs only on a real change and receives the old value.
            protected set {
                if (value == amount)
                    return;
                
                var prevAmount = amount;
                amount = value;
                OnAmountChanged(prevAmount);
            }
        }
        
        /// <summary>
        /// Полное текущее количество (Amount + RepaidAmount)
        /// </summary>
        public int FullAmount { get { return Amount + RepaidAmount; } }
        
        /// <summary>
        /// Кол-во, выданное в долг
        /// </summary>
        public int LendAmount { get; private set; }
        
        /// <summary>
        /// Кол-во возвращенное 
        /// </summary>
        public int RepaidAmount { get; protected set; }
        
        /// <summary>
        /// Обновление
        /// </summary>
        /// <param name="amount">Данные сервера текущего значения</param>
        public void UpdateData(int amount) {
            // The server value is compared with FullAmount because the server count already
            // includes the repaid part of the loan.
            if (FullAmount == amount) return;
            
            var change = amount - FullAmount;
            // Example: LendAmount 50, RepaidAmount 0, FullAmount 100, server 130. The change of 30
            // all goes to the debt, so Amount is unchanged and RepaidAmount becomes 30.
            Amount += Repay(change);
        }
        
        /// <summary>
        /// создание лоана
        /// </summary>
        public UI_ModelCommercyLoan CreateLoan(int lendAmount, uint rewardGroupID, bool isSubLoan) {
            // A sub-loan moves lendAmount from Amount to RepaidAmount, so FullAmount stays the
            // same. LendAmount itself is raised only by Lend.
            if (isSubLoan) {
                Amount -= lendAmount;
                RepaidAmount += lendAmount;
            } 
            return new UI_ModelCommercyLoan(this, lendAmount, VisualData, rewardGroupID);
        }
        
        /// <summary>
        /// Получение
        /// </summary>
        public void Lend(int amount) {  LendAmount += amount;  }
        
        /// <summary>
        /// Возврат
        /// </summary>
        private int Repay(int change) {
            // A negative change lowers Amount directly and never touches the debt.
            if (change < 0)
                return change; // Списание со счета
            
            // Example: LendAmount 50, RepaidAmount 20, change 40. The debt is 30, RepaidAmount
            // becomes 50, and 10 goes to Amount.
            var debt = LendAmount - RepaidAmount;
            
            // Долг больше нуля
            if (debt > 0) {
                
                // Долг сильнее или равен пополнения
                if (debt >= change) {
                    RepaidAmount += change;
                    return 0;
                 }
                
                RepaidAmount += debt;
                return change - debt;
            } else {
                return change;
            }
        }
        
        /// <summary>
        /// Списание
        /// </summary>
        public void ChargeOff(int amount) {
            // Only the lent part can be written off. Example: LendAmount 30 and amount 50 gives
            // 30.
            var loanBreaking = Mathf.Min(LendAmount, amount);
            LendAmount -= loanBreaking;
            
            // The written-off part moves from RepaidAmount back to Amount, leaving FullAmount
            // unchanged. If less was repaid, only what was repaid moves.
            if (RepaidAmount >= loanBreaking) {
                RepaidAmount -= loanBreaking;
                Amount += loanBreaking;
            } else {
                Amount += RepaidAmount;
                RepaidAmount = 0;
            }
        }
        
        /// <summary>
        /// Списание суммы данного заёма
        /// </summary>
        public void ChargeOffLend() {  ChargeOff(LendAmount);  }
        
        /// <summary>
        /// [Событие] смена кол-ва
        /// </summary>
        protected virtual void OnAmountChanged(int prevAmount) { }
    }
}
