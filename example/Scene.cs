/*
 * Creates each object by hand through Child and Models, so a child's index is its place in
 * creation order under its parent, and wires the public fields the scripts read. Templates sit
 * under the inactive Prefabs holder, where the frame loop neither wakes nor updates them and
 * GameObject.Find does not see them.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the game-play scene as Unity would load it, with blank placeholders for the art: every
/// object and child index that the scripts look up, and their public fields wired. Player comes
/// first and Opponent last, so that the level table places the player after Player.Awake.
/// </summary>
public static class Scene {

	public static void Build(int missionType, int level){
		// As the game's menu would.
		M.MissionTYPE = missionType;
		// Only types 0, 2 and 3 take the level, and any other type leaves the level fields as they
		// were.
		if(missionType == 0) M.PRIMARYMISSION = level;
		if(missionType == 2) M.MULTIKILL = level;
		if(missionType == 3) M.WANTED = level;
		M.GameScreen = 4;
		M.remBullate = M.noBullates;

		GameObject player = new GameObject("Player");
		Player mPlayer = player.AddComponent<Player>();
		Child(Child(player, "Body"), "Shot").SetActive(false);
		Child(player, "Sight");
		Child(player, "CamPos");

		// Prefabs wait in an inactive holder; their copies are active.
		GameObject prefabs = new GameObject("Prefabs");
		prefabs.SetActive(false);
		mPlayer.GunPrefab = Models(prefabs, "GunPrefab", 2);
		mPlayer.bulletPrefab = Bullet(prefabs);
		GameObject fire = new GameObject("Fire");
		mPlayer.mfire = fire.AddComponent<ParticleSystem>();
		fire.SetActive(false);
		mPlayer.mFloorBlood = new GameObject("FloorBlood");
		mPlayer.mFloorBlood.AddComponent<FloorBlood>();

		GameObject canvas = new GameObject("Canvas");
		GameObject screen = Child(canvas, "GamePlayScr");
		// The HUD text is what GamePLay.setString writes into.
		canvas.AddComponent<GamePLay>().mTXT_Target = Child(screen, "HUD").AddComponent<Text>();
		Slider slider = Child(screen, "Zoom").AddComponent<Slider>();
		Transform scope = Models(screen, "Scope", 2);
		// Makes one ammo icon per bullet, each with an Image: Bullates0 to Bullates4 for the 5
		// bullets that M sets.
		Transform bullates = Models(Child(screen, "Ammo"), "Bullates", M.noBullates);
		for(int i = 0; i < M.noBullates; i++)
			bullates.GetChild(i).gameObject.AddComponent<Image>();
		Child(screen, "Reload").SetActive(false);
		Child(screen, "Buttons");
		Child(screen, "Pause").SetActive(false);
		// Only the third panel child, index 2, carries a Text.
		Models(Child(canvas, "GameOver"), "Panel", 3).GetChild(2).gameObject.AddComponent<Text>();

		GameObject mainCamera = new GameObject("MainCamera");
		mainCamera.AddComponent<Camera>();
		ThirdPersonCamera mTPC = mainCamera.AddComponent<ThirdPersonCamera>();
		mTPC.mSlider = slider;
		mTPC.mTF_Zoom = scope;
		// The slider's value is not passed on, since changeZoom takes no argument.
		slider.onValueChanged.AddListener(value => mTPC.changeZoom());
		GameObject playerCamera = new GameObject("PlayerCamera");
		playerCamera.AddComponent<Camera>();
		playerCamera.AddComponent<PlayerCamera>().mTPCSamera = mTPC;

		Models(null, "BuildingBorder", 3);
		new GameObject("GameBase");

		Opponet mOpponet = new GameObject("Opponent").AddComponent<Opponet>();
		mOpponet.mTF_OppObject = Child(prefabs, "OppObject").transform;
		// Characters 0 to 6 come first, so the cars are children 7 to 10 of the same holder,
		// matching the numbers in their names.
		for(int i = 0; i < 7; i++)
			Character(mOpponet.mTF_OppObject.gameObject, i);
		// Route0 to Route3 are the four blank points of the route that every car shares.
		GameObject route = Models(prefabs, "Route", 4).gameObject;
		route.AddComponent<WaypointCircuit>();
		for(int i = 7; i < 11; i++)
			Car(mOpponet.mTF_OppObject.gameObject, i, route);
		mOpponet.mGOWaepon = Models(prefabs, "Waepon", 2);
		mOpponet.mControl = new RuntimeAnimatorController[7];
		mOpponet.mTexture = new Texture[7];
		for(int i = 0; i < 7; i++){
			mOpponet.mControl[i] = new RuntimeAnimatorController { name = "Controller" + i };
			mOpponet.mTexture[i] = new Texture { name = "Texture" + i };
		}
	}

	static GameObject Child(GameObject parent, string name){
		GameObject go = new GameObject(name);
		if(parent != null)
			go.transform.parent = parent.transform;
		return go;
	}

	// A holder of count blank children.
	static Transform Models(GameObject parent, string name, int count){
		GameObject holder = Child(parent, name);
		for(int i = 0; i < count; i++)
			Child(holder, name + i);
		return holder.transform;
	}

	static void Collider(GameObject go, float height, float radius){
		SphereCollider collider = go.AddComponent<SphereCollider>();
		// The sphere's centre is raised by height. A character's sits at (0, 3, 0) with radius 3,
		// and a car's at (0, 2, 0) with radius 4.
		collider.center = new Vector3(0, height, 0);
		collider.radius = radius;
	}

	static GameObject Bullet(GameObject prefabs){
		GameObject bullet = Child(prefabs, "Bullet");
		bullet.tag = "bullate";
		bullet.AddComponent<Rigidbody>();
		Collider(bullet, 0, 0.5f);
		bullet.AddComponent<Bullate>();
		Child(bullet, "Model");
		// Everything above sits at the origin unrotated, so these world positions are also local:
		// BCam ends 2 up and 6 behind, and Target 1 up and 3 behind.
		Child(bullet, "BCam").transform.position = new Vector3(0, 2, -6);
		Child(bullet, "Target").transform.position = new Vector3(0, 1, -3);
		return bullet;
	}

	static void Character(GameObject holder, int number){
		GameObject man = Child(holder, "Character" + number);
		man.AddComponent<Animator>();
		Collider(man, 3, 3);
		GameObject bone = Child(man, "Armature");
		// Each bone becomes the parent of the next, forming one chain
		// Armature/Heaps/Spine/…/Finger.R that runs eight levels below Armature.
		foreach(string name in "Heaps/Spine/Cheast/Shoulder.R/UpperArm.R/LowerArm.R/Hand.R/Finger.R".Split('/'))
			bone = Child(bone, name);
		Child(man, "Body").AddComponent<Renderer>();
	}

	static void Car(GameObject holder, int number, GameObject route){
		GameObject car = Child(holder, "Car" + number);
		car.AddComponent<Car>().mGO_Root = route;
		Collider(car, 2, 4);
		GameObject body = Child(car, "Body");
		Child(body, "Shell");
		// Shell is Body's child 0 and Wheels is child 1, holding the four animated wheels Wheels0
		// to Wheels3.
		Transform wheels = Models(body, "Wheels", 4);
		for(int i = 0; i < 4; i++)
			wheels.GetChild(i).gameObject.AddComponent<Animator>();
	}
}
