namespace App.Game.Arena.Model
{
    /// <summary>
    /// Модель активной способности: Vortex back
    /// </summary>
    public sealed class AbilityVortexOutModel : AbilityPointerClickModel
    {
        /// <summary>
        /// Uses the click-to-target behaviour unchanged.
        /// </summary>
        public AbilityVortexOutModel() { }
    }
}
