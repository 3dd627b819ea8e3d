/*
 * Runs one frame before looking up Player and MainCamera, so every scene script has already woken
 * and started. It then turns each input line into stubbed input, frames or direct script calls,
 * and prints the state after it. The frame counter counts every frame any command spends,
 * including those that drag and fire use.
 */
using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// The start: does the engine's part. `dotnet run --project example -- MISSIONTYPE LEVEL` (0 primary,
/// 2 multi-kill, 3 wanted) builds the game-play scene, then reads input lines until the input ends,
/// printing one line of state after each.
/// </summary>
public static class Program {

	static int frame;

	public static void Main(string[] args){
		Scene.Build(int.Parse(args[0]), int.Parse(args[1]));
		Run(1);
		Player mPlayer = GameObject.Find("Player").GetComponent<Player>();
		ThirdPersonCamera mTPC = GameObject.Find("MainCamera").GetComponent<ThirdPersonCamera>();
		string line;
		while((line = Console.ReadLine()) != null){
			string[] word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			switch(word.Length == 0 ? "" : word[0]){
			case "wait": Run(int.Parse(word[1])); break;
			case "axis":
				// Axes stay set until the next axis command, because the frame loop clears only
				// the key-up and the touches.
				Input.axes["Horizontal"] = Number(word[1]);
				Input.axes["Vertical"] = Number(word[2]);
				break;
			case "drag": Drag(Number(word[1]), Number(word[2])); break;
			case "fire":
				// A key-up lasts one frame, so fire spends exactly one frame, after which the
				// frame loop clears it.
				Input.keyUp = KeyCode.LeftControl;
				Run(1);
				break;
			case "zoom":
				// The zoom, pause and resume commands run no frame, so the printed state is the
				// one right after these calls.
				mTPC.SouundZoom();
				mTPC.mSlider.value = Number(word[1]);
				break;
			case "pause": mPlayer.PauseScreen(0); break;
			case "resume": mPlayer.PauseScreen(1); break;
			case "list": List(); break;
			default:
				Console.WriteLine("unknown input, skipped: " + line);
				// The continue skips the state line for an unrecognised or empty line.
				continue;
			}
			Console.WriteLine(string.Format(CultureInfo.InvariantCulture,
				"frame {0} player {1} rot {2:F1}/{3:F1} life {4} bullets {5} kills {6}/{7} fov {8:F1} bulletcam {9} screen {10}",
				frame, mPlayer.transform.position, mPlayer.rotx, mPlayer.roty, M.PLAYERLIFE, M.remBullate, M.KillOpponet,
				M.NombureOfOpponetKill, mTPC.GetComponent<Camera>().fieldOfView, mTPC.lookAtPos ? "on" : "off", M.GameScreen));
		}
	}

	static float Number(string word){
		// A point is always the decimal mark, whatever the machine's culture.
		return float.Parse(word, CultureInfo.InvariantCulture);
	}

	static void Run(int frames){
		for(int i = 0; i < frames; i++, frame++)
			Engine.Frame();
	}

	// One touch from the middle of the screen: down, moved by dx, dy pixels, up.
	static void Drag(float dx, float dy){
		// On this host's 1000 by 600 screen the drag starts at (500, 300). For example, drag 100
		// -50 gives Began there, then Moved and Ended at (600, 250), each in its own frame.
		Vector2 start = new Vector2(Screen.width / 2, Screen.height / 2);
		Touch(TouchPhase.Began, start);
		Touch(TouchPhase.Moved, new Vector2(start.x + dx, start.y + dy));
		Touch(TouchPhase.Ended, new Vector2(start.x + dx, start.y + dy));
	}

	static void Touch(TouchPhase phase, Vector2 position){
		// Replaces the touch list with this one touch, and the frame loop empties it after that
		// frame.
		Input.touches = new Touch[] { new Touch { phase = phase, position = position } };
		Run(1);
	}

	static void List(){
		Transform opponent = GameObject.Find("Opponent").transform;
		for(int i = 0; i < opponent.childCount; i++){
			Transform opp = opponent.GetChild(i);
			string line = opp.gameObject.name + " " + opp.tag + " " + opp.position;
			Animator anim = opp.GetComponent<Animator>();
			if(anim != null)
				line += " IsRun=" + anim.GetBool("IsRun") + " IsInjured=" + anim.GetBool("IsInjured") + " isDead=" + anim.GetBool("isDead")
					+ " IsFire=" + anim.GetBool("IsFire") + " speed=" + anim.speed.ToString(CultureInfo.InvariantCulture);
			Car car = opp.GetComponent<Car>();
			if(car != null)
				line += " life=" + car.oppLife;
			Console.WriteLine(line);
		}
	}
}
