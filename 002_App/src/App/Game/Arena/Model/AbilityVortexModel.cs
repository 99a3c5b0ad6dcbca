namespace App.Game.Arena.Model
{
    /// <summary>
    /// Модель активной способности: Vortex
    /// </summary>
    public sealed class AbilityVortexModel : AbilityPointerClickModel
    {
        /// <summary>
        /// Uses the click-to-target behaviour unchanged.
        /// </summary>
        public AbilityVortexModel() { }
    }
}
