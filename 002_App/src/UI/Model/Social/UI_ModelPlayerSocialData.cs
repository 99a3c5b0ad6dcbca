/*
 * Snapshot of a social user's name and avatar, taken at construction; later changes to the user do
 * not reach it. A null user gives null for both values, so IsCorrect is false. Dispose only drops
 * the two references and does not destroy the texture.
 */
using System;
using App.Net;
using UnityEngine;
using Object = UnityEngine.Object;

//------------------------------------------------------------------------
namespace UI.Model.Social
{
    public class UI_ModelPlayerSocialData : IDisposable
    {
        // Конструктор
        public UI_ModelPlayerSocialData(SocialNetworkUser user)
        {
            if (user != null)
            {
                Avatar = user.Image;
                Name = user.Name;
            }
            else
            {
                Avatar = null;
                Name = null;
            }
        }

        // Имя
        public string Name
        {
            get;
            set;
        }

        // Аватар
        public Texture2D Avatar
        {
            get;
            set;
        }

        // Данные корректны?
        public bool IsCorrect { get { return !String.IsNullOrEmpty(Name) && Avatar != null; } }

        // Освобождает ресурсы
        public void Dispose()
        {
            Name = null;
            Avatar = null;
        }
    }
}
