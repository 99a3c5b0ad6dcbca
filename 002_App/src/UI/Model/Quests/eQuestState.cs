/*
 * Quest states; InActive is zero, so an unset state reads as InActive.
 */
namespace UI.Model.Quests
{
	public enum eQuestState
	{
		InActive,
		Active,
		Completed,
		RewardReady
	}
}
