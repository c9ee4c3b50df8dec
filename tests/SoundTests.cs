/*
 * Sound keys 1 to 6 play their clips in order, and key 7 plays nothing; the tests run one at a
 * time because they share static state.
 */
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class SoundTests
{
	[Fact]
	public void KeysOneToSixPlayTheirClipsAndOthersNothing()
	{
		Play.Open("FirstScreen");
		Host.Seen.Clear();

		for (int key = 1; key <= 7; key++)
			AudioControllingScript.audioControlling.ControllingAudio(key);

		Assert.Equal(new[] { "sound hit", "sound enemyFall", "sound playerFall", "sound buttonClick", "sound bikeStart", "sound changeBike" }, Host.Seen.FindAll(s => s.StartsWith("sound")));
	}
}
