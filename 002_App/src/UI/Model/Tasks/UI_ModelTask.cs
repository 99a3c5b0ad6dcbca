namespace UI.Model.Tasks
{
    /// <summary>
    /// Base of the task models; each subclass holds the progress model of its kind.
    /// </summary>
    public abstract class UI_ModelTask
    {
    }
}
