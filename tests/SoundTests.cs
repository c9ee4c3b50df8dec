using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class SoundTests
{
	[Fact]
	public void KeysOneToSixPlayTheirClipsAndOthersNothing()
	{
		Play.Open("Help");
		GameObject go = new GameObject("Audio");
		go.AddComponent<AudioSource>();
		AudioControllingScript sounds = go.AddComponent<AudioControllingScript>();
		foreach (string clip in new[] { "hit", "enemyFall", "playerFall", "buttonClick", "bikeStart", "changeBike" })
			typeof(AudioControllingScript).GetField(clip).SetValue(sounds, new AudioClip { name = clip });
		Play.Do("wait 0.1");

		for (int key = 1; key <= 7; key++)
			AudioControllingScript.audioControlling.ControllingAudio(key);

		Assert.Equal(new[] { "sound hit", "sound enemyFall", "sound playerFall", "sound buttonClick", "sound bikeStart", "sound changeBike" }, Host.Seen.FindAll(s => s.StartsWith("sound")));
	}
}
