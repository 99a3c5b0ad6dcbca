namespace UI.Model.Rewards
{
    /// <summary>
    /// A reward whose items go to the player's inventory. InvItem is the inventory model of the
    /// same item; subclasses link it when static data links resolve.
    /// </summary>
    public abstract class UI_ModelRewardStockable : UI_ModelReward
    {
        protected UI_ModelRewardStockable(int amount) : base(amount)
        {
        }

        public UI.Model.Inventory.UI_ModelInvItem InvItem { get; protected set; }

        public override UI_ModelRewardStockable GetStockable()
        {
            return this;
        }

        public virtual void AcceptVisitor(Fish2.UI.Lobby.Shop.IUI_ShopStaticDataVisitor visitor)
        {
        }
    }
}
