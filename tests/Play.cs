using UnityEngine;
using Xunit;

// The engine stand-in and M are static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test builds the example's scene on an empty engine and runs real frames.
/// </summary>
public abstract class Play {

	protected Play(){
		Engine.Clear();
	}

	// Loads the scene and runs until the first shot is allowed.
	protected static void Start(int missionType, int level){
		Scene.Build(missionType, level);
		Run(12);
	}

	protected static void Run(int frames){
		for(int i = 0; i < frames; i++)
			Engine.Frame();
	}

	protected static Player Player { get { return GameObject.Find("Player").GetComponent<Player>(); } }
	protected static Transform Opponent { get { return GameObject.Find("Opponent").transform; } }
	protected static Transform GamePlayScr(int child){ return GameObject.Find("GamePlayScr").transform.GetChild(child); }

	// The middle of the target's collider.
	protected static Vector3 Center(Transform target){
		return target.position + target.rotation * target.GetComponent<SphereCollider>().center;
	}

	// Turns the aim straight at the point, as a player would have by the time of the shot.
	protected static void Aim(Vector3 point){
		Quaternion look = Quaternion.LookRotation(point - Player.transform.GetChild(1).position);
		Player.rotx = look.eulerAngles.x;
		Player.roty = look.eulerAngles.y;
		Player.transform.rotation = look;
	}

	// LeftControl released, for one frame.
	protected static void Fire(){
		Input.keyUp = KeyCode.LeftControl;
		Engine.Frame();
	}

	protected static void Drag(Vector2 from, Vector2 to){
		Input.touches = new Touch[] { new Touch { phase = TouchPhase.Began, position = from } };
		Engine.Frame();
		Input.touches = new Touch[] { new Touch { phase = TouchPhase.Moved, position = to } };
		Engine.Frame();
	}
}
