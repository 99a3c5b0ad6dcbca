namespace Com.Google.Android.Gms.Games.Stats
{
	/// <summary>
	/// Binding for Google Play Games player stats; many getters return -1 when unknown.
	/// </summary>
	public interface PlayerStats
	{
		// Returns the unbucketized version of the average session length, in minutes, for the player in the last 90 days.
		float getAverageSessionLength();
			
		// Returns the probability that the user will return after 30 days without playing.
		float getChurnProbability();

		// Returns the days since the last session, or -1 if unknown.
		int getDaysSinceLastPlayed();

		// Returns the number of in-app purchases made by the player across all games within the last 90 days, or -1 if unknown.
		int getNumberOfPurchases();

		// Returns the number of sessions for the player in the last 28 days.
		int getNumberOfSessions();

		// Returns the float value representing the session percentile, or -1.0f if unknown.
		float getSessionPercentile();

		// Returns the float value representing the spend percentile, or -1.0f if unknown.
		float getSpendPercentile();

		// Returns the new probability that the user will spend any amount of money after 30 days without playing, or -1 if unknown.
		float getSpendProbability();

		// Returns the new probability that the user is a high spender, or -1 if unknown. 
		float getHighSpenderProbability();

		// Returns the amount the user is expected to spend in the next 28 days, or -1 if unknown.
		float getTotalSpendNext28Days();
	}
}
