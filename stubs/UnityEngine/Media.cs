// Stand-in for the Unity engine's animation and audio (UnityEngine): not the engine. There is no
// sound device or drawing: a played clip and a fired trigger are printed.
using System;

namespace UnityEngine
{
	public struct AnimatorStateInfo
	{
		public int fullPathHash { get; internal set; }
	}

	public class Animator : Behaviour
	{
		int stateHash;

		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
		{
			return new AnimatorStateInfo { fullPathHash = stateHash };
		}

		public void Play(int stateNameHash, int layer, float normalizedTime)
		{
			stateHash = stateNameHash;
			Debug.Log("Animator " + name + ": play " + stateNameHash + " from " + normalizedTime);
		}

		public void SetTrigger(string triggerName)
		{
			stateHash = triggerName.GetHashCode();
			Debug.Log("Animator " + name + ": trigger " + triggerName);
		}
	}

	public class AnimationClip : Object
	{
		public float length;
	}

	public class AudioClip : Object
	{
		public AudioClip(string name) { this.name = name; }
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f;
		public bool loop;
		/// <summary>
		/// Stays true after Play until Stop, even for a non-looping clip, unlike Unity, where it
		/// turns false once the clip ends.
		/// </summary>
		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = clip != null;
			Debug.Log("♪ " + name + " plays " + clip + (loop ? " (loop)" : "") + " at volume " + volume.ToString("0.##"));
		}

		public void Stop() { isPlaying = false; }

		public void PlayOneShot(AudioClip oneShot, float volumeScale)
		{
			Debug.Log("♪ " + name + " plays " + oneShot + " at volume " + (volume * volumeScale).ToString("0.##"));
		}
	}
}
