/*
 * Entity factory for the login, account and avatar entities, each backed by one model created in
 * the constructor and reused for every matching server entity, so handlers attached to these
 * models keep working when a new entity of that type arrives. The avatar model is flagged as the
 * owner player.
 */
using App.Game.Arena.Model;
using App.Game.Model;
using AppModel;
using BW;
using UnityEngine;

namespace App.Net {
    public class BaseEntityExtensionCreator : EntityExtensionFactory {
        public BaseEntityExtensionCreator() {
            Login = new App.Login.LoginModel();
            Avatar = new App.Game.Arena.Model.AvatarModel(){ OwnerPlayer = true };
            Account = new App.Game.Model.AccountModel();
        }

        public App.Login.LoginModel Login { get; private set; }
        public App.Game.Model.AccountModel Account { get; private set; }
        public App.Game.Arena.Model.AvatarModel Avatar { get;  private set; }

        public override IEntityExtension createForEntity(AppModel.Login entity)
        {
            // Same instance each time: Prepare binds the new entity, then Init runs with a null
            // argument.
            Login.Prepare(entity);
            Login.Init(null);
            return Login;
        }

        public override IEntityExtension createForEntity(AppModel.Avatar entity) {
            Avatar.Prepare(entity);
            Avatar.Init(null);
            return Avatar;
        }

        public override IEntityExtension createForEntity(AppModel.Account entity)
        {
            Account.Prepare(entity);
            Account.Init(null);
            return Account;
        }
    }
}
