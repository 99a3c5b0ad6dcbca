/*
 * Task progress states; NotStarted is zero and the default, while Undefined comes last at four.
 */
namespace UI.Model.Tasks
{
	public enum eProgressState
	{
		NotStarted,
		InProgress,
		Completed,
		Rewarded,
		Undefined
	}
}
