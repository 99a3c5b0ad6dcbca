/*
 * Kinds of inbox message action; UNKNOWN comes first, so it is the zero default.
 */
namespace Helpshift
{
	public enum HelpshiftInboxMessageActionType
	{
		UNKNOWN,
		OPEN_DEEP_LINK,
		SHOW_FAQS,
		SHOW_FAQ_SECTION,
		SHOW_CONVERSATION,
		SHOW_SINGLE_FAQ,
		SHOW_ALERT_TO_RATE_APP
	}
}
