// Stands in for the Unity engine (UnityEngine): the built-in components and assets that the scripts
// use (animation, cameras, sound, particles, rendering), called members only.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine {

	public class RuntimeAnimatorController : Object { }
	public class Texture : Object { }
	public class Material : Object { public Texture mainTexture; }

	public enum AvatarIKGoal { LeftHand }

	public struct AnimatorStateInfo { public int fullPathHash; }

	public class Animator : Component {
		public float speed = 1;
		public RuntimeAnimatorController runtimeAnimatorController;
		Dictionary<string, bool> bools = new Dictionary<string, bool>();
		Dictionary<AvatarIKGoal, Vector3> ikPositions = new Dictionary<AvatarIKGoal, Vector3>();
		int state;

		public void SetBool(string name, bool value) { bools[name] = value; }
		public bool GetBool(string name) { bools.TryGetValue(name, out bool value); return value; }

		// The state last entered with Play, by its full path, else 0.
		public void Play(string stateName) { state = StringToHash(stateName); }
		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) { return new AnimatorStateInfo { fullPathHash = state }; }

		public static int StringToHash(string name) {
			int hash = unchecked((int)2166136261);
			foreach (char c in name) hash = unchecked((hash ^ c) * 16777619);
			return hash;
		}

		public void SetIKPositionWeight(AvatarIKGoal goal, float value) { }
		public void SetIKRotationWeight(AvatarIKGoal goal, float value) { }
		public void SetIKRotation(AvatarIKGoal goal, Quaternion goalRotation) { }
		public void SetIKPosition(AvatarIKGoal goal, Vector3 goalPosition) { ikPositions[goal] = goalPosition; }
		public Vector3 GetIKPosition(AvatarIKGoal goal) { ikPositions.TryGetValue(goal, out Vector3 p); return p; }

		internal override Component Copy() {
			Animator copy = (Animator)base.Copy();
			copy.bools = new Dictionary<string, bool>(bools);
			copy.ikPositions = new Dictionary<AvatarIKGoal, Vector3>(ikPositions);
			return copy;
		}
	}

	public class Camera : Component {
		public float fieldOfView = 60;
	}

	public class AudioClip : Object {
		internal float length;
	}

	// Plays nothing aloud: it is playing for the length of its clip, in game time.
	public class AudioSource : Component {
		public AudioClip clip;
		float end = -1;
		public void Play() { end = Engine.time + (clip ? clip.length : 0); }
		public bool isPlaying { get { return Engine.time < end; } }
	}

	public static class Resources {
		// A file Resources/<path>.* beside the program, as an AudioClip (a PCM WAV file), else null.
		public static Object Load(string path) {
			string folder = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path));
			if (!Directory.Exists(folder)) return null;
			foreach (string file in Directory.GetFiles(folder, Path.GetFileName(path) + ".*")) {
				byte[] data = File.ReadAllBytes(file);
				return new AudioClip { name = Path.GetFileName(path), length = (data.Length - 44) / (float)BitConverter.ToInt32(data, 28) };
			}
			return null;
		}
	}

	public class ParticleSystem : Component {
		public void Play() { }
	}

	public class Renderer : Component {
		public Material material = new Material();

		internal override Component Copy() {
			Renderer copy = (Renderer)base.Copy();
			copy.material = new Material { mainTexture = material.mainTexture };
			return copy;
		}
	}
}
