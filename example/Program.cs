// The host: plays the Unity engine's part for the scripts in src/ (see README).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public class Program
{
	/// <summary>
	/// Each pending coroutine with the time it may resume, added only by Step; the frame loop
	/// resumes those whose time has come.
	/// </summary>
	static List<(IEnumerator routine, float at)> routines = new();

	/// <summary>
	/// Builds the scene, sends Awake to every live object and then Start, and only then reads
	/// standard input, one command a line, until it closes; every line is followed by at least one
	/// frame of Update, coroutines and destroys.
	/// </summary>
	public static void Main()
	{
		GameObject car = Make("Player");
		car.transform.position = new Vector3 { x = 5, z = 5 };
		car.AddComponent<AudioSource>();
		car.AddComponent<zombi>().carpmases = new AudioClip { name = "carpmases" };
		car.AddComponent<score>().Sound = new AudioClip { name = "Sound" };
		car.AddComponent<quit>();
		GameObject zombie = Make("zombi", false);
		zombie.AddComponent<Animation>();
		zombiyuru walk = zombie.AddComponent<zombiyuru>();
		walk.araba = zombie.AddComponent<NavMeshAgent>();
		walk.hedef = car.transform;
		Make("spawner").AddComponent<spawner>().Enemy = zombie.transform;
		paraspawn drops = Make("paraspawn").AddComponent<paraspawn>();
		drops.SpawnObject = Make("para", false);
		drops.spawnPoint = drops.gameObject;
		drops.maxspawn = 3;
		Make("morelogo").AddComponent<morelogo>();
		Make("moresite").AddComponent<moresite>();
		Make("rate").AddComponent<rate>();
		Make("taldemex").AddComponent<taldemex>();
		Make("replay").AddComponent<replay>();
		Make("exit").AddComponent<replay>().isQuit = true;
		Make("spawntest").AddComponent<spawntest>();
		Make("load").AddComponent<load>();
		SendAll("Awake");
		SendAll("Start");
		int frame = 0;
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			string[] words = line.Split(' ');
			int frames = 1;
			if (words[0] == "key")
			{
				Input.held.Add(Enum.Parse<KeyCode>(words[1]));
			}
			else if (words[0] == "wait")
			{
				// Each frame is a tenth of a second, so "wait 0.5" runs 5 frames and "wait 0.04"
				// rounds to 0 frames, running no Update at all.
				frames = (int)Math.Round(double.Parse(words[1]) * 10);
			}
			else
			{
				// Any other line reads "object message [other]"; OnCollisionEnter receives a
				// Collision that wraps the other object, while other messages receive the other
				// object's Collider, or null when there is no third word or no live object has
				// that name.
				GameObject other = words.Length > 2 ? Find(words[2]) : null;
				Send(Find(words[0]), words[1], words[1] == "OnCollisionEnter" ? new Collision { gameObject = other } : other?.GetComponent<Collider>());
			}
			for (int i = 0; i < frames; i++)
			{
				SendAll("Update");
				// The snapshot keeps routines that Step re-adds during this loop from running
				// again in the same frame, so a plain yield always waits for the next frame.
				foreach (var r in routines.ToArray())
				{
					// Removing first lets Step add the routine back with its next resume time.
					if (r.at <= Time.time && routines.Remove(r))
					{
						Step(r.routine);
					}
				}
				foreach (var d in UnityEngine.Object.destroys.ToArray())
				{
					// Only an object still in the scene prints Destroy, so two destroys of one
					// object print once.
					if (d.at <= Time.time && UnityEngine.Object.destroys.Remove(d) && GameObject.scene.Remove(d.obj))
					{
						Console.WriteLine("Destroy " + d.obj.name);
					}
				}
				// Moving held into before makes GetKeyDown true only on the first frame of a
				// press; a "key" line holds its key for just the one frame it triggers.
				Input.before = Input.held;
				Input.held = new();
				// The first frame runs at time 0; the clock advances only after a frame's work.
				Time.time = ++frame / 10f;
			}
		}
	}

	/// <summary>
	/// Every object gets a Collider and a Renderer; with live false it stays out of the scene and
	/// receives no messages, and it serves only as an Instantiate template.
	/// </summary>
	static GameObject Make(string name, bool live = true)
	{
		GameObject g = new GameObject(name);
		g.AddComponent<Collider>();
		g.AddComponent<Renderer>();
		if (live)
		{
			GameObject.scene.Add(g);
		}
		return g;
	}

	static GameObject Find(string name) => GameObject.scene.Find(g => g.name == name);

	static void SendAll(string message)
	{
		// Objects instantiated while this message is being handled don't receive it in this round.
		foreach (GameObject g in GameObject.scene.ToArray())
		{
			Send(g, message, null);
		}
	}

	// A message that returns IEnumerator runs as a coroutine.
	static void Send(GameObject g, string message, object argument)
	{
		foreach (Component c in g.components.ToArray())
		{
			MethodInfo m = c.GetType().GetMethod(message);
			// Only public methods are found, and the argument is passed only when the method
			// declares a parameter, so a null argument is allowed.
			if (m != null && m.Invoke(c, m.GetParameters().Length > 0 ? new[] { argument } : null) is IEnumerator routine)
			{
				Step(routine);
			}
		}
	}

	// WaitForSeconds holds a coroutine that long, anything else a frame.
	static void Step(IEnumerator routine)
	{
		if (routine.MoveNext())
		{
			// A WaitForSeconds(5) yielded at time 2 resumes on the first frame whose time is at
			// least 7.
			routines.Add((routine, Time.time + (routine.Current is WaitForSeconds w ? w.seconds : 0)));
		}
	}
}
