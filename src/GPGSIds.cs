/// <summary>
/// Holds the Google Play Games achievement and leaderboard IDs as compile-time constants, so code
/// that unlocks achievements or posts scores can refer to them by name. The const values are copied
/// into the calling code when it is compiled.
/// </summary>
public static class GPGSIds
{
	public const string achievement_coin_collector__silver = "YOUR_ACHIEVEMENT_COIN_COLLECTOR_SILVER_ID";

	public const string achievement_coin_collector__gold = "YOUR_ACHIEVEMENT_COIN_COLLECTOR_GOLD_ID";

	public const string achievement_unlock_lifebuoy = "YOUR_ACHIEVEMENT_UNLOCK_LIFEBUOY_ID";

	public const string leaderboard_coins_collected = "YOUR_LEADERBOARD_COINS_COLLECTED_ID";

	public const string achievement_unlock_female_character = "YOUR_ACHIEVEMENT_UNLOCK_FEMALE_CHARACTER_ID";

	public const string achievement_coin_collector__bronze = "YOUR_ACHIEVEMENT_COIN_COLLECTOR_BRONZE_ID";

	public const string achievement_unlock_male_character = "YOUR_ACHIEVEMENT_UNLOCK_MALE_CHARACTER_ID";
}
