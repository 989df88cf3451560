/*
 * Serializable record of saved player counters, settings and progress values, holding only plain
 * fields.
 */
using System;

[Serializable]
class GameData
{
	public int appOpens;
	public float showAdCounter;
	public int plays;
	public float bank;

	public int totalSpins;
	public int totalJackpots;

	public int sounds;

	public int shownFBShareHelp;

	public int featureBoardDifficulty;
}
