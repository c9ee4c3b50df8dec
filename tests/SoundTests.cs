using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class SoundTests
{
	[Fact]
	public void KeysOneToSixPlayTheirClipsAndOthersNothing()
	{
		Host.Reset();
		GameObject go = new GameObject("Audio");
		go.AddComponent<AudioSource>();
		AudioControllingScript sounds = go.AddComponent<AudioControllingScript>();
		sounds.hit = new AudioClip { name = "hit" };
		sounds.enemyFall = new AudioClip { name = "enemyFall" };
		sounds.playerFall = new AudioClip { name = "playerFall" };
		sounds.buttonClick = new AudioClip { name = "buttonClick" };
		sounds.bikeStart = new AudioClip { name = "bikeStart" };
		sounds.changeBike = new AudioClip { name = "changeBike" };
		Host.Frame(1f / 60);

		for (int key = 1; key <= 7; key++)
			AudioControllingScript.audioControlling.ControllingAudio(key);

		Assert.Equal(new[] { "sound hit", "sound enemyFall", "sound playerFall", "sound buttonClick", "sound bikeStart", "sound changeBike" }, Host.Seen);
	}
}
