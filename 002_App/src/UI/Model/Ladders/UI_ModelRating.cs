/*
 * Holds the local player's rating data and the division model of the previous week. UpdateData
 * swaps in new data and resolves the previous-week division through the ladder model only when
 * that division changed. It raises the data event only when the new data's hash code differs from
 * the old one. Both public When... events replay the current state to a new subscriber, so a view
 * gets a value right away.
 */
using App;
using System;
using UI.Model.Ladders;
using UI.Model.Social;
using UnityEngine;

//------------------------------------------------------------------------
namespace UI.Model.Ladders
{
    public class UI_ModelRating
    {
        // Устанавливает новые данные о рейтинге
        public event Action<UI_ModelRating> OnRatingDataChangedEvent;

        // Устанавливает новые данные о рейтинге
        public event Action<UI_ModelRating> WhenRatingDataChangedEvent
        {
            add
            {
                this.OnRatingDataChangedEvent += value;
                // Every new subscriber is called at once with this model, even before any
                // UpdateData.
                value(this);
            }

            remove
            {
                this.OnRatingDataChangedEvent -= value;
            }
        }

        // Данные рейтинга
        public PData.Rating RatingData { get { return ratingData; } }

        // Позиция игрока в рейтинге на предыдущей неделе
        public int PrevWeekDivisionPosition { get; private set; }

        // Лига прошлой недели
        public UI_ModelDivision PrevWeekDivision
        {
            get
            {
                return this.prevWeekDivision;
            }

            private set
            {
                // Assigning the same division again raises nothing.
                if (value == this.prevWeekDivision)
                    return;

                this.prevWeekDivision = value;
                if (OnPrevDivisionChangedEvent != null)
                    OnPrevDivisionChangedEvent(prevWeekDivision);
            }
        }

        // Событие на обновление модели предыдущей лиги 
        public event Action<UI_ModelDivision> OnPrevDivisionChangedEvent;

        // Событие на обновление модели предыдущей лиги 
        public event Action<UI_ModelDivision> WhenPrevDivisionChangedEvent
        {
            add
            {
                this.OnPrevDivisionChangedEvent += value;
                // The current value is replayed only when a previous-week division model exists.
                if (prevWeekDivision != null)
                    value(prevWeekDivision);
            }

            remove
            {
                this.OnPrevDivisionChangedEvent -= value;
            }
        }

        // Есть ли результат прошедшей недели
        public bool IsHavePrevWeekResult { get { return this.PrevWeekDivision != null; } }

        // Готова ли награда за недавний сезон
        public bool IsLastWeekRewardReady { get { return !IsHavePrevWeekResult && RatingData.IsLastWeekRewardReady; } }

        // Лига на предыдущей неделе
        private UI_ModelDivision prevWeekDivision;

        // Модель игрока
        private PData.Rating ratingData = new PData.Rating();

        // Конструктор
        public UI_ModelRating()
        {
        }

        // Обновляет данные
        public void UpdateData(PData.Rating rating)
        {
            // Null input is logged and ignored, and the previous data stays in place.
            if (rating == null)
            {
                Debug.LogError("TODO: Rating is nulled...");
                return;
            }

            // The hash and the previous-week division are read before ratingData is replaced,
            // because GetPrevWeekDivison reads the current field.
            var prevHashCode = ratingData.GetHashCode();
            var division = GetPrevWeekDivison();

            ratingData = rating;

            // FindDivision gives null for None or for a division without a model, which leaves
            // IsHavePrevWeekResult false and lets IsLastWeekRewardReady follow the data flag.
            if (division != GetPrevWeekDivison())
                PrevWeekDivision = UI_Model.Ladders.FindDivision(GetPrevWeekDivison());

            // Written on every call, without raising an event.
            this.PrevWeekDivisionPosition = (int)rating.PositionInPrevWeeklyDivision;

            if (OnRatingDataChangedEvent != null && prevHashCode != ratingData.GetHashCode())
                OnRatingDataChangedEvent(this);
        }

        // Возвращает лигу прошлой недели
        public ConfigLadderDivisions.Divisions GetPrevWeekDivison()
        {
            return ratingData.PrevWeeklyDivision;
        }
    }
}
