/*
 * Keeps the player's currencies (silver, gold and one entry per configured token) in a keyed
 * container, fills them from user data and reports their changes as one wallet event.
 * OnStaticDataReady must run first: it creates every entry and subscribes OnCurrencyChange to
 * each, and UpdateData then pushes server amounts into them. While UI_Model.IsUpdating is set,
 * currency changes only raise isChangedFlag, and UpdateData fires OnWalletChangedEvent once at its
 * end; at other times each change fires it at once. It also checks price lists against balances
 * and builds loans from reward lists through each currency's CreateLoan.
 */
using System;
using System.Collections.Generic;

using Debug = UnityEngine.Debug;

using UI.Model.Commercy.Loans;
using UI.Model.Currencies;
using UI.Model.Common;
using UI.Model.Prices;



namespace UI.Model.Commercy {
    
    /// <summary>
    /// Контроллер кошелька
    /// </summary>
    public class UI_ModelWallet : IDisposable {
        
        /// Флаг - данные изменились
        bool isChangedFlag = false;
        
        /// Контейнер валют
        UI_ModelContainer<string, UI_ModelCurrency> currencies = new UI_ModelContainer<string, UI_ModelCurrency>();



        /// <summary>
        /// Конструктор
        /// </summary>
        public UI_ModelWallet() {}
        
        /// <summary>
        /// Контейнер валют
        /// </summary>
        public IUI_ModelContainer<string, UI_ModelCurrency> Currencies { get { return currencies; } }



        public event Action OnWalletChangedEvent;
        public event Action WhenWalletChangedEvent {
            // Subscribing calls the new handler once right away, so a listener can show the
            // current wallet without waiting for the next change.
            add { OnWalletChangedEvent += value; value(); }
            remove { OnWalletChangedEvent -= value; }
        }



        /// Destructor
        ~UI_ModelWallet() { Dispose(); }



        /// <summary>
        /// Прослушивание конфигурации при её готовности
        /// </summary>
        public void OnStaticDataReady() {
            // Silver and gold start at zero under fixed keys, and each entry's change event is
            // wired to OnCurrencyChange, which Dispose unwires.
            currencies.Add("__SILVER__", UI_ModelCurrency.CurrencyCreateStrategyInstance.CreateCurrencySilver(0)).OnCurrencyChangeEvent += OnCurrencyChange;
            currencies.Add("__GOLD__", UI_ModelCurrency.CurrencyCreateStrategyInstance.CreateCurrencyGold(0)).OnCurrencyChangeEvent += OnCurrencyChange;
            
            foreach (var token in ScriptableSingleton<App.Game.GameConfigurator>.Instance.Tokens) {
                // The key comes from GetTokenKey, the same key CreateLoanList uses to find a
                // token, so both lookups must agree.
                currencies.Add(UI_ModelCurrency.CurrencyCreateStrategyInstance.GetTokenKey(token.Key), new UI_ModelCurrencyToken(token.Key, 0)).OnCurrencyChangeEvent += OnCurrencyChange;
            }
            currencies.RiseEvents();
        }
        
        /// Обновление
        public void UpdateData(PData.PData pdata) {
            // Reset here so only changes made during this call decide whether the event below
            // fires.
            isChangedFlag = false;
            
            if (pdata.Stats != null) {
                // Assumes OnStaticDataReady already added these keys; FindValue can return null,
                // as CalcNotEnoughAmount shows. The server values are cast to int.
                currencies.FindValue("__SILVER__").UpdateData((int)pdata.Stats.Silver);
                currencies.FindValue("__GOLD__").UpdateData((int)pdata.Stats.Gold);
            }
            if (pdata.Tokens != null && pdata.Tokens.List != null) {
                currencies.UpdateData(pdata, pdata.Tokens.List, UI_ModelCurrency.CurrencyCreateStrategyInstance);
                // Entries listed in EventedDeletedValues after this update are set to zero through
                // their own UpdateData instead of being dropped from the wallet.
                foreach (var token in currencies.EventedDeletedValues) {
                    token.UpdateData(0);
                }
            }
            
            // One notification covers every change collected during this update.
            if (isChangedFlag && OnWalletChangedEvent != null)
                OnWalletChangedEvent();
        }
        
        #region Model API
        /// <summary>
        /// Получить валюту по ID
        /// </summary>
        /// <param name="id">ID валюты</param>
        public UI_ModelCurrency GetCurrency(string id) {
            return currencies.GetValue(id);
        }
        
        /// <summary>
        /// Returns false at the first price with no currency id or with a shortfall; an empty list
        /// gives true.
        /// </summary>
        public bool IsEnoughMoney(UI_ModelPriceList priceList) {
            foreach (var price in priceList) {
                if (string.IsNullOrEmpty(price.CurrencyId))
                    return false;
                
                if (CalcNotEnoughAmount(price) > 0)
                    return false;
            }
            return true;
        }
        
        /// <summary>
        /// Вычесть кол-во для покупки
        /// </summary>
        public int CalcNotEnoughAmount(UI_ModelPrice price) {
            // A price with no currency id counts as no shortfall here, while IsEnoughMoney treats
            // it as unaffordable by checking it first.
            if (string.IsNullOrEmpty(price.CurrencyId))
                return 0;
            
            return CalcNotEnoughAmount(price.CurrencyId, price.Amount);
        }
        
        /// <summary>
        /// Вычесть кол-во для покупки
        /// </summary>
        public int CalcNotEnoughAmount(string currencyId, int needAmount) {
            // An unknown currency means the whole amount is missing. Example: need 100 with 30
            // held gives 70; with 120 held gives 0.
            var currency = currencies.FindValue(currencyId);
            if (currency == null) {
                return needAmount;
            }
            
            if (currency.Amount >= needAmount) {
                return 0;
            }
            
            return needAmount - currency.Amount;
        }
        
        #endregion
        
        #region Loan
        /// <summary>
        /// Формирование списка долга
        /// </summary>
        /// <param name="rewardList">Список долга</param>
        public void CreateLoanList(UI_ModelLoanList loanList, ConfigRewards.RewardList rewardList, bool isSubLoan) {
            foreach (var reward in rewardList.List)
                CreateLoanList(loanList, reward, isSubLoan);
        }
        
        /// <summary>
        /// Формирование списка долга
        /// </summary>
        /// <param name="reward">Текущий долг</param>
        public void CreateLoanList(UI_ModelLoanList loanList, ConfigRewards.Reward reward, bool isSubLoan) {
            // Silver and gold make a loan only when positive, but every token entry makes one
            // whatever its count; the token lookup has no null check, so the token type must have
            // been registered in OnStaticDataReady.
            var debts = new List<UI_ModelCommercyLoan>();
            
            // Серебро
            if (reward.Silver > 0)
                debts.Add(currencies.FindValue("__SILVER__").CreateLoan(reward.Silver, reward.ChestGroupID, isSubLoan));

            // Золото
            if (reward.Gold > 0)
                debts.Add(currencies.FindValue("__GOLD__").CreateLoan(reward.Gold, reward.ChestGroupID, isSubLoan));

            // Токены
            foreach (var token in reward.Tokens) {
                var currency = currencies.FindValue(UI_ModelCurrency.CurrencyCreateStrategyInstance.GetTokenKey(token.TokenTypeID));
                debts.Add(currency.CreateLoan((int)token.Count, reward.ChestGroupID, isSubLoan));
            }

            // All loans made for one reward go into the list together as one group.
            loanList.Add(debts);
        }
        #endregion
        
        #region Privates
        /// <summary>
        /// [Event] Изменение модели валюты
        /// </summary>
        private void OnCurrencyChange(UI_ModelCurrency currency, int change) {
            // During a model update the change is only recorded, and UpdateData sends the single
            // event.
            if (UI_Model.IsUpdating) {
                isChangedFlag = true;
            } else if(OnWalletChangedEvent != null){
                OnWalletChangedEvent();
            }
        }
        
        /// <summary>
        /// Списание всех долгов
        /// </summary>
        public void ChargeOffAllLoans() {
            foreach (var currency in currencies) {
                // Calls ChargeOff with each currency's full LendAmount.
                currency.ChargeOffLend();
            }
        }
        #endregion
        
        #region IDispose impl
        /// <summary>
        /// Высвобождение внешних ресурсов
        /// </summary>
        public void Dispose() {
            foreach (var currency in currencies) {
                currency.OnCurrencyChangeEvent -= OnCurrencyChange;
            }
        }
        #endregion
    }
}
