/*
 * Holds one player's ladder data and social profile. UpdateData copies a ladder item into the
 * model, and the division, last-week division and weekly score setters raise their private events
 * only when the value changes. Each public When... event stores the handler. All except the social
 * one then call it at once with the current value. The social one answers with loaded data or
 * starts a load. Updates from the bound SocialNetworkUser are passed on as new social data
 * snapshots.
 */
using App;
using App.Net;
using App.Net.Social;
using ConfigLadderDivisions;
using PData;
using System;
using UI.Model.Ladders;
using UnityEngine;

//------------------------------------------------------------------------
namespace UI.Model.Social
{
    public class UI_ModelPlayer
    {
        private event Action<UI_ModelDivision> onDivisionDataReadyEvent;
        private event Action<UI_ModelPlayer, Divisions, Divisions> onDivisionChangedEvent;
        private event Action<Divisions> onDivisionLastWeekChangedEvent;
        private event Action<uint> onMaxWeekScoreChangeEvent;
        private event Action<UI_ModelPlayerSocialData> onSocialDataChangeEvent;

        // Регион
        public Region Region = Region.RU;

        // Статические данные турнира
        private App.Net.SocialNetworkUser socialUser;
        private Divisions division;
        /// <summary>
        /// Division held before the last change; it is passed along with every division change.
        /// </summary>
        private Divisions divisionPrev;
        private Divisions divisionLastWeek;
        private uint scoreMax;
        private uint scoreMaxWeek;

        // Конструктор
        public UI_ModelPlayer(uint userId)
        {
            DataBaseID = userId;
        }

        // Конструктор
        public UI_ModelPlayer()
        {
        }

        // Игрок
        public Ladder.LadderItem StaticData { get; private set; }

        // Признак того, что игрок из топов
        public bool IsFromTops { get; private set; }

        // Признак того, что игрок я сам
        public bool IsMe { get; private set; }

        // Признак того, что игрок в списке друзей
        public bool IsFriend { get; private set; }

        // Идентификатор в базе
        public uint DataBaseID { get; private set; }

        // Данные для аватарки
        public Texture2D Avatar { get { return SocialUser != null ? SocialUser.Image : null; } }

        // Данные для аватарки
        public SocialNetworkUser SocialUser
        {
            get
            {
                return this.socialUser;
            }
            set
            {
                // Binding a user with the same Id as the bound one does nothing.
                if (socialUser != null && value != null && socialUser.Id == value.Id)
                    return;

                // The bound user is detached only when it is not IsPlayer. The player's own user
                // is never unsubscribed here, and assigning null leaves it bound.
                if (socialUser != null && !socialUser.IsPlayer)
                {
                    socialUser.onUpdate -= this.OnSocialUserUpdate;
                    socialUser = null;
                }

                if (value != null)
                {
                    socialUser = value;
                    socialUser.onUpdate += this.OnSocialUserUpdate;
                }
            }
        }

        // Имя
        public string Name
        {
            get
            {
                // Empty until UpdateData gives the player ladder data.
                return StaticData != null ? StaticData.Name : string.Empty;
            }
        }

        // Дивизион
        public Divisions Division
        {
            get
            {
                return this.division;
            }

            set
            {
                if (value == this.division)
                    return;

                // The old value is kept so handlers get both the new and the previous division.
                this.divisionPrev = this.division;
                this.division = value;
                if (this.onDivisionChangedEvent != null)
                    onDivisionChangedEvent(this, division, divisionPrev);
            }
        }

        // Лиги прошлой недели
        private Divisions DivisionLastWeek
        {
            get { return divisionLastWeek; }
            set
            {
                if (value != divisionLastWeek)
                {
                    divisionLastWeek = value;
                    if (onDivisionLastWeekChangedEvent != null)
                        onDivisionLastWeekChangedEvent(value);
                }
            }
        }

        // Лучший достигнутый счет за неделю
        public uint ScoreMaxWeek
        {
            get
            {
                return this.scoreMaxWeek;
            }
            set
            {
                // The value only grows: with 150 stored, setting 120 is ignored, while 180
                // replaces it and raises the event.
                if (value > this.scoreMaxWeek)
                {
                    this.scoreMaxWeek = value;
                    if (this.onMaxWeekScoreChangeEvent != null)
                        onMaxWeekScoreChangeEvent(value);
                }
            }
        }

        // Регистрирует выполнение данных для рейтинга
        public event Action<UI_ModelPlayerSocialData> WhenSocialDataChangeEvent
        {
            add
            {
                this.onSocialDataChangeEvent += value;
                // A loaded user is answered at once with a snapshot. Otherwise a load starts, and
                // the handler is called from OnSocialUserUpdate when the load succeeds.
                if (SocialUser != null && SocialUser.IsUpdated == true)
                    value(new UI_ModelPlayerSocialData(SocialUser));
                else
                    SocialDataUpdate();
            }

            remove
            {
                onSocialDataChangeEvent -= value;
            }
        }

        // Регистрирует изменение дивизиона
        public event Action<UI_ModelPlayer, Divisions, Divisions> WhenDivisionChangedEvent
        {
            add
            {
                this.onDivisionChangedEvent += value;
                // Before any change, both divisions passed here hold the default value.
                value(this, Division, this.divisionPrev);
            }

            remove
            {
                this.onDivisionChangedEvent -= value;
            }
        }

        // Регистрирует изменение дивизиона прошлой недели
        public event Action<Divisions> WhenDivisionLastWeekChangedEvent
        {
            add
            {
                this.onDivisionLastWeekChangedEvent += value;
                value(DivisionLastWeek);
            }

            remove
            {
                this.onDivisionLastWeekChangedEvent -= value;
            }
        }

        // Регистрирует изменения максимального счета
        public event Action<uint> WhenMaxWeekScoreChangeEvent
        {
            add
            {
                this.onMaxWeekScoreChangeEvent += value;
                value(ScoreMaxWeek);
            }

            remove
            {
                this.onMaxWeekScoreChangeEvent -= value;
            }
        }

        // Обновляет данные
        public void UpdateData(Ladder.LadderItem data)
        {
            if (data == null)
                return;

            // StaticData is set first, so Name and the handlers raised by the setters below
            // already see the new item.
            StaticData = data;

            this.DataBaseID = StaticData.DatabaseID;
            ScoreMaxWeek = StaticData.MaxWeeklyScore;
            // May raise the division event, which the ladder model uses to move the player between
            // division lists.
            Division = StaticData.Division;
            this.DivisionLastWeek = StaticData.PrevWeeklyDivision;
            // Replaces the initial RU. Enum.Parse throws ArgumentException when the string names
            // no Region member.
            Region = (App.Region)Enum.Parse(typeof(App.Region), data.Region);
        }

        // Вызывается при обновлении данных пользователя
        private void OnSocialUserUpdate(UserInfoResult result)
        {
            // A failed update raises nothing.
            if (result.IsCompletedSuccess && onSocialDataChangeEvent != null)
                onSocialDataChangeEvent(new UI_ModelPlayerSocialData(SocialUser));
        }

        // Отмечает игрока как мой
        public void MarkAsMe()
        {
            // These flags are only ever set to true, and the player-list strategies read IsMe and
            // IsFriend to decide removals.
            IsMe = true;
        }

        // Отмечает игрока как взятого из тура
        public void MarkAsFromTops()
        {
            IsFromTops = true;
        }

        // Отмечает игрока как друга
        public void MarkAsFriend()
        {
            IsFriend = true;
        }

        // Обновляет данные пользователя
        public void SocialDataUpdate()
        {
            // Rebinding to the Facebook user happens only on Facebook with a non-empty FbID, and
            // only when the bound user's Id differs.
            if (StaticData != null && !String.IsNullOrEmpty(StaticData.FbID) && SocialNetwork.IsFacebook)
            {
                if (SocialUser == null || SocialUser.Id != StaticData.FbID)
                    SocialUser = SocialNetwork.User(StaticData.FbID);
            }

            // User info is requested for any bound user with an Id, including one assigned
            // directly, such as the local player's.
            if (SocialUser != null && !String.IsNullOrEmpty(SocialUser.Id))
                SocialNetwork.UserInfo(SocialUser.Id);
        }
    }
}
