// The example start, in the Unity editor's and player's place: builds each scene in code, wires
// the fields as the Inspector would, and runs a frame a typed line.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
	public static void Main()
	{
		// Must be set before the first LoadScene, which calls it to fill the new scene and then
		// sends Start to every object.
		SceneManager.build = Build;
		SceneManager.LoadScene(0);
		string line;
		while (!Application.hasQuit && (line = Console.ReadLine()) != null) Step(line);
	}

	/// <summary>
	/// Each input line is one frame: held keys are cleared so a key counts only for its own line,
	/// the words are handled left to right, then a single Engine.Frame runs and one status line is
	/// printed.
	/// </summary>
	public static void Step(string line)
	{
		Input.held.Clear();
		var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		for (int n = 0; n < words.Length; n++)
		{
			var word = words[n];
			// The ++n consumes the tag word, so "hit Cube" collides the player with the first
			// Cube-tagged object that has a Collider.
			if (word == "hit" && ++n < words.Length)
			{
				var other = SceneManager.objects.FirstOrDefault(o => o.tag == words[n] && o.GetComponent<Collider>() != null);
				if (other == null) Console.WriteLine("nothing to hit tagged " + words[n]);
				else Engine.Collide(Find<script>().gameObject, other);
			}
			else if (word == "slider" && ++n < words.Length && Find<MainMenu>() is MainMenu menu)
			{
				menu.volumeslider.value = float.Parse(words[n]);
				menu.volumecontrol();
			}
			else if (SceneManager.objects.FirstOrDefault(o => o.components.Any(c => c is MonoBehaviour && c.GetType().GetMethod(word) != null)) is GameObject button)
				button.SendMessage(word);
			else Input.held.Add(word);
		}
		Engine.Frame();
		Console.Write("scene " + SceneManager.GetActiveScene().buildIndex);
		if (Find<MainMenu>() is MainMenu m)
			Console.Write($" slider {m.volumeslider.value} red {Audio.red.volume} green {Audio2.green.volume}");
		// Player, camera and HUD figures print only when both script and Score exist, which Build
		// gives only scenes other than 0 and 2.
		if (Find<script>() is script p && Find<Score>() is Score hud)
			Console.Write($" player {p.rb.position} velocity {p.rb.velocity} turn {p.transform.eulerAngles.y} speed {p.speed}"
				+ $" camera {Find<followplayer>().transform.position} score {hud.txt.text} count {hud.collcount.text} objects {SceneManager.objects.Count}");
		Console.WriteLine();
	}

	/// <summary>
	/// Returns the first component of type T in scene order, or null when no object has one.
	/// </summary>
	public static T Find<T>() => SceneManager.objects.Select(o => o.GetComponent<T>()).FirstOrDefault(c => c != null);

	/// <summary>
	/// The GameObject constructor already adds the object to SceneManager.objects, so Make only
	/// names, tags and adds T.
	/// </summary>
	static T Make<T>(string name, string tag = "Untagged") where T : Component, new() => new GameObject(name) { tag = tag }.AddComponent<T>();

	/// <summary>
	/// Scene 2 holds only the pause menu; scenes 0 and 1 share the two audio objects, and any index
	/// other than 0 and 2 gets the play scene.
	/// </summary>
	static void Build(int scene)
	{
		if (scene == 2) { Make<ResumeMenu>("PauseMenu"); return; }
		var ad = Make<AudioSource>("RedSound").gameObject.AddComponent<Audio>();
		var ad2 = Make<AudioSource>("GreenSound").gameObject.AddComponent<Audio2>();
		if (scene == 0) { Make<MainMenu>("MainMenu").volumeslider = Make<Slider>("VolumeSlider"); return; }
		var s = Make<Collider>("Player", "Player").gameObject.AddComponent<script>();
		(s.rb, s.ad, s.ad2) = (s.gameObject.AddComponent<Rigidbody>(), ad, ad2);
		var camera = Make<followplayer>("Camera");
		(camera.player, camera.offset) = (s.transform, new Vector3(0f, 3f, -10f));
		var hud = Make<Score>("HUD");
		(hud.player, hud.txt, hud.collcount) = (s.transform, Make<Text>("ScoreText"), Make<Text>("CountText"));
		var spawner = Make<Instantaite>("Spawner");
		spawner.cube = Make<Collider>("Cube", "Cube").gameObject;
		spawner.sphere = Make<Collider>("Sphere", "Sphere").gameObject;
		// Prefabs are assets, not objects of the scene.
		SceneManager.objects.RemoveAll(o => o == spawner.cube || o == spawner.sphere);
		spawner.objpos = new GameObject("SpawnPoint").transform;
		spawner.objpos.position = new Vector3(0f, 0f, 20f);
		Make<Collider>("Terrain", "Terrain");
		Make<AudioSource>("CollisionSound").gameObject.AddComponent<Collision_audio_play>();
		Make<GameManager>("GameManager");
		Make<ResumeMenu>("PauseButton");
	}
}
