/*
 * Calls each NextLevel directly with PlayerPrefs set beforehand. Level rises only when
 * levelConditions equals it (5 and 5 give 6), and stays at 8.
 */
using UnityEngine;
using Xunit;

public class RuleTests : GameTest {

	[Fact]
	public void NextLevelUnlocksOnlyFromTheHighestLevelAndNeverPastEight() {
		Play(2);
		foreach (var unlock in new System.Action[] { Get<DeliveryPointScript>("Truck").NextLevel, Get<BrickBrokenScript>("Wall1").NextLevel }) {
			PlayerPrefs.SetInt("Level", 5);
			PlayerPrefs.SetInt("levelConditions", 5);
			unlock();
			Assert.Equal(6, PlayerPrefs.GetInt("Level"));
			PlayerPrefs.SetInt("levelConditions", 3);
			unlock();
			Assert.Equal(6, PlayerPrefs.GetInt("Level"));
			PlayerPrefs.SetInt("Level", 8);
			PlayerPrefs.SetInt("levelConditions", 8);
			unlock();
			Assert.Equal(8, PlayerPrefs.GetInt("Level"));
		}
	}
}
