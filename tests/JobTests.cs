/*
 * Starts the example host as a child process, writes its commands to standard input and compares
 * everything it printed with the expected text, either in full or as an ending. The frame count
 * and clock follow the host's rule of one frame per command line and ten frames a second for
 * "wait". The last test calls a component's coroutine directly, without any host or scene.
 */
using System.Collections;
using System.Diagnostics;
using System.Linq;
using UnityEngine;
using Xunit;

public class JobTests
{
	/// <summary>
	/// The expected beginning of every full output, printed during the opening frame that Run
	/// always sends first.
	/// </summary>
	const string Loaded = "LoadLevel minicar\nLoading complete\n";

	// Runs the example host on a frame, then the lines; returns what it printed.
	static string Run(params string[] lines)
	{
		Process host = Process.Start(new ProcessStartInfo("dotnet", "example.dll") { RedirectStandardInput = true, RedirectStandardOutput = true });
		// The opening "wait 0.1" runs exactly one frame at time 0 before the given lines; closing
		// the input ends the host's read loop, so ReadToEnd returns once the host has finished
		// every line.
		host.StandardInput.Write("wait 0.1\n" + string.Join("\n", lines));
		host.StandardInput.Close();
		return host.StandardOutput.ReadToEnd();
	}

	[Fact]
	public void LoadAsksForMinicarThenCompletes() => Assert.Equal(Loaded, Run());

	[Fact]
	public void LogosOpenTheirSites()
	{
		Assert.Equal(Loaded + "OpenURL http://www.studio-home.example\nOpenURL http://www.arcade-partner.example/driving-games?sr_audience=AUDIENCE_ID\n",
			Run("morelogo OnMouseUp", "taldemex OnMouseUp"));
	}

	[Fact]
	public void ButtonsLightUpOnHoverAndActOnClick()
	{
		string hover = "color 1 0 0 1\ncolor 1 1 1 1\n";
		Assert.Equal(Loaded + hover + hover + hover + "OpenURL http://www.studio-home.example\nOpenURL market://details?id=com.example.policecarsimulator\nLoadLevel 0\nQuit\n",
			Run("moresite OnMouseEnter", "moresite OnMouseExit", "rate OnMouseEnter", "rate OnMouseExit", "replay OnMouseEnter", "replay OnMouseExit",
				"moresite OnMouseUp", "rate OnMouseUp", "replay OnMouseUp", "exit OnMouseUp"));
	}

	[Fact]
	public void EscapeQuitsWhileHeldAndLoadsSceneZeroOncePerPress()
	{
		Assert.Equal(Loaded + "LoadLevel 0\nQuit\nQuit\nQuit\nQuit\nQuit\nQuit\n", Run("key Escape", "key Escape", "wait 0.5"));
	}

	[Fact]
	public void ZombiesSpawnEveryTenSecondsAndRunAtTheCar()
	{
		string zombie = "Instantiate zombi(Clone)\ndestination 5 0 5\nPlay run\n";
		// With the opening frame, "wait 11.3" runs 113 more frames, so the last frame runs at time
		// 11.3.
		Assert.Equal(Loaded + zombie + "Instantiate para(Clone)\n" + zombie, Run("wait 11.3"));
	}

	[Fact]
	public void ThreeParasDropAndEachVanishesTenSecondsLater()
	{
		string dropped = "Instantiate para(Clone)", vanished = "Destroy para(Clone)";
		// "wait 60" runs 600 frames; only lines mentioning para are compared, and the host caps
		// the drops at three through maxspawn.
		Assert.Equal(new[] { dropped, dropped, vanished, dropped, vanished, vanished }, Run("wait 60").Split('\n').Where(line => line.Contains("para")));
	}

	[Fact]
	public void PickingUpAParaAddsFiveCoinsAndOtherTriggersNothing()
	{
		// After the "wait 10", the trigger with "rate" passes that object's Collider and must
		// print nothing; only the ending is compared, so output from before this point is not
		// checked.
		Assert.EndsWith("Instantiate para(Clone)\nPlayOneShot Sound\nDestroy para(Clone)\nBox Life : 100\nBox Coins : 5\n",
			Run("wait 10", "Player OnTriggerEnter rate", "Player OnTriggerEnter para(Clone)", "Player OnGUI"));
	}

	[Fact]
	public void ZombieHitCostsFiveLife()
	{
		// The wait lets a zombie clone exist, so the trigger line finds zombi(Clone) by name.
		Assert.EndsWith("PlayOneShot carpmases\nhee\nDestroy zombi(Clone)\nBox Life : 95\nBox Coins : 0\n",
			Run("wait 2", "Player OnTriggerEnter zombi(Clone)", "Player OnGUI"));
	}

	[Fact]
	public void TwentiethHitLoadsGameOver()
	{
		// Each trigger line also runs a frame; Find returns the first live object with that name,
		// and a destroyed clone leaves the scene only at the end of that frame.
		Assert.EndsWith("Destroy zombi(Clone)\nPlayOneShot carpmases\nhee\nLoadLevel gameover\nDestroy zombi(Clone)\n",
			Run(Enumerable.Repeat("Player OnTriggerEnter zombi(Clone)", 20).Prepend("wait 200").ToArray()));
	}

	[Fact]
	public void SpawntestWaitsFiveSecondsOnlyForThePlayer()
	{
		// A GameObject built this way is never added to the scene, so nothing but the returned
		// enumerator runs.
		IEnumerator wait = new spawntest().OnCollisionEnter(new Collision { gameObject = new GameObject("Player") });
		Assert.True(wait.MoveNext());
		Assert.Equal(5, ((WaitForSeconds)wait.Current).seconds);
		Assert.False(new spawntest().OnCollisionEnter(new Collision { gameObject = new GameObject("rate") }).MoveNext());
	}
}
