/*
 * Integer identity with a public setter, shared by entity models and views.
 */
namespace App.Game
{
    public interface IHasID
    {
        int ID { get; set; }
    }
}
