/*
 * Drives the example through Program.Main with console input redirected, one line per frame, and
 * checks the status lines and log text it prints. Static state such as Score.points, script.count,
 * PlayerPrefs and Application.hasQuit outlives each run, so tests that depend on it set or clear
 * it first. Some tests call Program.Step after Run to add frames to the scene that Run left
 * loaded.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class JobTests
{
	/// <summary>
	/// Resets hasQuit so Main loops again; Main reads until input ends or quit is called, and later
	/// Step output still goes to the returned writer.
	/// </summary>
	static StringWriter Run(params string[] lines)
	{
		var output = new StringWriter();
		Console.SetOut(output);
		Console.SetIn(new StringReader(string.Join("\n", lines)));
		Application.hasQuit = false;
		Program.Main();
		return output;
	}

	[Fact]
	public void KeysPushTurnSetSpeedAndPause()
	{
		var o = Run("Continue", "w d k", "s a q", "e b", "e l", "p", "escape").ToString();
		foreach (var shown in new[] { "velocity (0.2, 0.2, 0.2) turn 0 speed 1", "velocity (0, 0.2, 0) turn 10 speed 1",
			"turn 0 speed 4", "turn -10 speed 1", "turn -10 speed 0", "scene 2\n" })
			Assert.Contains(shown, o);
	}

	[Theory]
	[InlineData("Cube", "100", "GreenSound plays.*\n")]
	[InlineData("Sphere", "-100", "RedSound plays.*\n")]
	[InlineData("Untagged", "0", "")]
	[InlineData("Terrain", "0", "")]
	public void HitScoresOnHudPlaysAndDestroysAllButTerrain(string tag, string score, string sound)
	{
		Score.points = 0;
		script.count = 0;
		var o = Run("Continue");
		// Added after the scene is built, this is the only untagged object with a Collider, so the
		// Untagged case has a target.
		new GameObject("Rock").AddComponent<Collider>();
		var hit = SceneManager.objects.First(g => g.tag == tag && g.GetComponent<Collider>() != null);
		Program.Step("hit " + tag);
		Assert.Matches($"YOU COLLIDED WITH AN {tag} AT YOUR 0 COLLISION\n{sound}scene 1 .* score {score} count 1 ", o.ToString());
		// Only the Terrain target remains in the scene after the hit.
		Assert.Equal(tag == "Terrain", SceneManager.objects.Contains(hit));
	}

	[Fact]
	public void CameraFollowsPlayer()
	{
		Run("Continue", "w d", "q");
		var camera = Program.Find<followplayer>();
		Assert.Equal(Program.Find<script>().rb.position + camera.offset, camera.transform.position);
	}

	[Fact]
	public void SpawnsTenCubesAndTenSpheresAFrame()
	{
		// The blank line splits into no words, so it only adds one frame with no keys held.
		Run("Continue", " ");
		var at = Program.Find<Instantaite>().objpos.position;
		foreach (var tag in new[] { "Cube", "Sphere" })
			Assert.Equal(20, SceneManager.objects.Count(o => o.tag == tag && o.transform.position.Equals(at)));
	}

	[Theory]
	[InlineData(false, "slider 1 ")]
	[InlineData(true, "slider 0.3 ")]
	public void MenuStartLoadsSavedVolumeOrSeedsFull(bool saved, string shown)
	{
		// PlayerPrefs are static and shared across tests, so each case starts empty.
		PlayerPrefs.DeleteAll();
		if (saved) PlayerPrefs.SetFloat("volume", 0.3f);
		Assert.Contains(shown, Run("start").ToString());
	}

	[Fact]
	public void MenuSetsVolumePlaysAndQuits()
	{
		var o = Run("slider 0.4", "playgame", "quit", "quitgame", "Continue");
		// Anchored at both ends, so exactly four status lines must be printed.
		Assert.Matches("^scene 0 slider 0.4 red 0.4 green 0.4\nscene 1 .*\nscene 0 .*\nscene 0 .*\n$", o.ToString());
		Assert.Equal(0.4f, PlayerPrefs.GetFloat("volume"));
	}

	[Fact]
	public void PauseMenuLoadsScenesAndScoreCarriesOver()
	{
		// Set before the run because Score.points is static and survives the scene reloads.
		Score.points = 300;
		Assert.Matches("scene 1 .*\nscene 2\nscene 1 .* score 300 .*\nscene 0 ", Run("Continue", "pause", "resume", "quit").ToString());
	}

	[Theory]
	[InlineData("playred", "RedSound plays")]
	[InlineData("playgreen", "GreenSound plays")]
	[InlineData("play", "CollisionSound plays")]
	[InlineData("Endgame", "Game Over!")]
	public void ButtonsPlaySoundsAndEndGame(string button, string shown)
	{
		Assert.Contains(shown, Run("Continue", button).ToString());
	}
}
