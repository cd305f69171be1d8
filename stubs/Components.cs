// Stand-in for the Unity engine: navigation, animation, sound, canvas and the attributes and yield type that src/ names.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>Walks straight toward its destination at its speed each frame; there is no navmesh.</summary>
	public class NavMeshAgent : Behaviour
	{
		public float speed = 3.5f;
		public float acceleration = 8;
		public float stoppingDistance;
		Vector3 destination;

		public float remainingDistance { get { return Vector3.Distance(transform.position, destination); } }

		public bool SetDestination(Vector3 target)
		{
			destination = target;
			return true;
		}

		internal void Advance(float deltaTime)
		{
			float left = remainingDistance, step = speed * deltaTime;
			transform.position = step >= left ? destination : transform.position + (destination - transform.position) * (step / left);
		}
	}

	public class Animator : Behaviour
	{
		readonly Dictionary<string, bool> parameters = new Dictionary<string, bool>();

		public void SetBool(string name, bool value) { parameters[name] = value; }
		public void SetTrigger(string name) { parameters[name] = true; }
		public bool GetBool(string name) { return parameters.TryGetValue(name, out bool v) && v; }
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1;
		public bool isPlaying { get; private set; }
		/// <summary>For the host: each clip played with PlayOneShot, in order.</summary>
		public readonly List<AudioClip> oneShots = new List<AudioClip>();

		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
		public void PlayOneShot(AudioClip clip) { oneShots.Add(clip); }
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public class Canvas : Behaviour
	{
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class SerializeField : Attribute
	{
	}

	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName) { }
	}
}
