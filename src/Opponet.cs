/*
 * Spawns and drives the enemy, friendly and vehicle figures parented under this object, chosen by
 * M.MissionTYPE. For types 0 and 3, Awake builds the whole level at once from a constant table,
 * where each row holds x, z, role, yaw, controller or car row, model and height. For type 2, Awake
 * creates a MuiltiKillConstant, and Update then spawns figures over time while M.GameScreen is 4.
 * Run, RunSlow and StopNow walk the same children and change their Animator speeds; RunSlow also
 * sets isGameOver, which ends spawning.
 */
using UnityEngine;

public class Opponet : MonoBehaviour {
	
	/// <summary>
	/// Template container whose children are cloned by model index: table rows reach 0 to 10
	/// through the modulo 11, and Update reaches 0 to 6.
	/// </summary>
	public Transform mTF_OppObject;
	/// <summary>
	/// Indexed by table column 4 in the level builders, and only by 0 or 1 in Update.
	/// </summary>
	public RuntimeAnimatorController[] mControl;
	/// <summary>
	/// Frame count that throttles type 2 spawning; it only advances while M.GameScreen is 4.
	/// </summary>
	int counter = 0;
	public MuiltiKillConstant multi;
	/// <summary>
	/// Child 0 is the hand gun given to shooters; child 1 is the extra weapon given to role 2
	/// figures.
	/// </summary>
	public Transform mGOWaepon;
	
	/// <summary>
	/// Alternative skins: indices 0 to 2 serve models 2 to 4, 3 and 4 serve model 5, and 5 and 6
	/// serve model 6.
	/// </summary>
	public Texture[] mTexture;
	
	/// <summary>
	/// Set by RunSlow; once true, Update spawns nothing more.
	/// </summary>
	bool isGameOver = false;

	void Awake () {
		// Awake runs before the first Update, so table levels exist before any frame; the other
		// mission types spawn nothing here.
		if(M.MissionTYPE == 0){
			PrimariKill();
		}
		if(M.MissionTYPE == 3){
			WantedKill ();
		}

		if(M.MissionTYPE == 2)
			multi = new MuiltiKillConstant();

		isGameOver = false;
	}

	// Update is called once per frame
	void Update () {
		if(M.GameScreen != 4){
			return;
		}
		if(M.MissionTYPE == 2){
			// A spawn needs a frame count divisible by 200 - 2*M.MULTIKILL (for M.MULTIKILL 10,
			// every 180th frame) and fewer children than twice the kill count.
			if(multi != null && !isGameOver && counter % (200 - M.MULTIKILL * 2) == 0 && transform.childCount < M.NombureOfOpponetKill*2){
				// Cycles the model through 1..6 and then 0 as the child count grows, so 0 children
				// gives model 1 and 6 children gives model 0.
				byte number = (byte)((transform.childCount + 1) % 7);
				GameObject Opt = Instantiate(mTF_OppObject.GetChild(number).gameObject);
				Opt.tag = "opp";
				GameObject cOppGun = Instantiate(mGOWaepon.GetChild(0).gameObject);
				// The gun is hung on this finger bone; if the bone path is missing from a model,
				// Find returns null and this line throws.
				GameObject rHand = Opt.transform.Find("Armature/Heaps/Spine/Cheast/Shoulder.R/UpperArm.R/LowerArm.R/Hand.R/Finger.R").gameObject;
				cOppGun.transform.parent = rHand.transform;
				cOppGun.transform.position = rHand.transform.position;
				cOppGun.transform.rotation = Quaternion.Euler(0,0,0);
				// Row M.MULTIKILL of multi.con gives the centre x (column 0), z (column 1) and yaw
				// (column 5); the integer Random.Range adds -5..4 to the position and -4..3 to the
				// yaw.
				Opt.transform.position = new Vector3(multi.con[M.MULTIKILL,0]+Random.Range(-5,5),1,multi.con[M.MULTIKILL,1]+Random.Range(-5,5));
				Opt.transform.rotation = Quaternion.Euler(0,multi.con[M.MULTIKILL,5]+Random.Range(-4,4),0);
				Opt.AddComponent<Oppo>();
				int c =0;
				// A nonzero column 6 selects controller 1; otherwise controller 0 is used.
				if(multi.con[M.MULTIKILL,6] != 0)
					c = 1;
				Opt.GetComponent<Oppo>().setAnimContoroller(mControl[c]);
				Opt.transform.parent = transform;
				Opt.GetComponent<Oppo>().charNo = number;
				if(cOppGun!=null)
					Opt.GetComponent<Oppo>().mTF_Gun = cOppGun.transform;
				// Child 1's renderer gets a random skin: models 2 to 4 swap with a 1 in 2 chance,
				// and models 5 and 6 take one of two skins with a 2 in 3 chance.
				Renderer rendee = Opt.transform.GetChild(1).GetComponent<Renderer>();
				int ee = Random.Range(0,2);
				if(number == 2 && ee==0){
					rendee.material.mainTexture = mTexture[0];
				}
				if(number == 3 && ee==0){
					rendee.material.mainTexture = mTexture[1];
				}
				if(number == 4 && ee==0){
					rendee.material.mainTexture = mTexture[2];
				}
				ee = Random.Range(0,3);
				if(number == 5 && ee<2){
					rendee.material.mainTexture = mTexture[3+ee];
				}
				if(number == 6 && ee<2){
					rendee.material.mainTexture = mTexture[5+ee];
				}
			}
		}
		counter++;
	}

	/// <summary>
	/// Spawns the Player's bullet prefab at the given transform, aimed at the Player's current
	/// position, at speed 10, and destroys it after 5 seconds.
	/// </summary>
	void Fire(Transform tranforn){
		GameObject bullet = GameObject.Find("Player");
		GameObject bulletInstance = (GameObject)Instantiate(bullet.GetComponent<Player>().bulletPrefab,tranforn.position,Quaternion.LookRotation(bullet.transform.position-tranforn.position));
		bulletInstance.GetComponent<Rigidbody>().velocity = bulletInstance.transform.forward * 10;
		bulletInstance.tag = "oppBullate";
		Destroy(bulletInstance,5.0f);  
	}

	/// <summary>
	/// For each friend or opp child that is not already in Oppo.walkFState, sets IsRun and half
	/// speed. Outside mission type 2, any opp child sets M.PLAYERLIFEDEC to 10; it is assigned, not
	/// added, so several children give the same value.
	/// </summary>
	public void Run(){
		for(int i=0;i< transform.childCount ;i++){
			if(transform.GetChild(i).tag == "friend" || transform.GetChild(i).tag == "opp"){
				if(transform.GetChild(i).tag == "opp" && M.MissionTYPE != 2)
					M.PLAYERLIFEDEC = 10;
				Animator animator = transform.GetChild(i).GetComponent<Animator>();
				if(animator!=null){
					if(animator.GetCurrentAnimatorStateInfo(0).fullPathHash != Oppo.walkFState){
						animator.SetBool("IsRun",true);
						animator.speed=0.5f;
					}
				}
			}
		}
	}
	
	/// <summary>
	/// isGameOver is set before the loop, so type 2 spawning stops; every tagged child then runs at
	/// 0.1 speed whatever its current state.
	/// </summary>
	public void RunSlow(){
		isGameOver = true;
		for(int i=0;i< transform.childCount ;i++){
			if(transform.GetChild(i).tag == "friend" || transform.GetChild(i).tag == "opp"){
				Animator animator = transform.GetChild(i).GetComponent<Animator>();
				if(animator!=null){
					AnimatorStateInfo animatorInfo = animator.GetCurrentAnimatorStateInfo(0);
					animator.SetBool("IsRun",true);
					animator.speed=0.1f;
				}
			}
		}
	}

	/// <summary>
	/// Nearly freezes tagged figures at 0.01 speed, except those in the Oppo.DeathC state, so death
	/// animations still play out.
	/// </summary>
	public void StopNow(){
		for(int i=0;i< transform.childCount ;i++){
			if(transform.GetChild(i).tag == "friend" || transform.GetChild(i).tag == "opp"){
				Animator animator = transform.GetChild(i).GetComponent<Animator>();
				if(animator!=null){
					if(animator.GetCurrentAnimatorStateInfo(0).fullPathHash != Oppo.DeathC){
						animator.speed=0.01f;
					}
				}
			}
		}
	}

	/// <summary>
	/// Resets the kill count and rebuilds it from the table: roles 0, 2, 4, 5 and 7 are counted,
	/// roles 3 and 6 become cars, and role 1, role 8 and any other value become friends.
	/// </summary>
	void PrimariKill(){
		M.NombureOfOpponetKill = 0;
		PrimaryKillConstant primarky = new PrimaryKillConstant();
		short[,] arr = primarky.Level(M.PRIMARYMISSION);
		for(int i=0;i<arr.GetLength(0);i++){
			byte number = (byte)(arr[i,5] % 11);
			int animator = arr[i,4];
			GameObject Opt = Instantiate(mTF_OppObject.GetChild(number).gameObject);
			GameObject cOppGun = null;
			// The && binds first, so a model of 7 or above with controller 6 gets no gun unless
			// its role is 5, 7 or 8.
			if(animator == 6 && number<7 || arr[i,2]==5 || arr[i,2]==7 || arr[i,2]==8){
				cOppGun = Instantiate(mGOWaepon.GetChild(0).gameObject);
				GameObject rHand = Opt.transform.Find("Armature/Heaps/Spine/Cheast/Shoulder.R/UpperArm.R/LowerArm.R/Hand.R/Finger.R").gameObject;
				cOppGun.transform.parent = rHand.transform;
				cOppGun.transform.position = rHand.transform.position;
				cOppGun.transform.rotation = Quaternion.Euler(0,0,0);
			}
			if(arr[i,2]== 2){
				GameObject kidanpingGun = Instantiate(mGOWaepon.GetChild(1).gameObject);
				kidanpingGun.transform.parent = Opt.transform;
				kidanpingGun.transform.position = Opt.transform.position + new Vector3(-0.8f,6.5f,2.5f);
				kidanpingGun.transform.rotation = Quaternion.Euler(0,110,0);
				Opt.AddComponent<Kidnaper>();
				Opt.GetComponent<Kidnaper>().cOppGun = kidanpingGun;
			}
			Opt.transform.position = new Vector3(arr[i,0],1,arr[i,1]);
			if(arr[i,2]== 0 || arr[i,2]==2)
			{
				Opt.tag = "opp";
				M.NombureOfOpponetKill++;
			}else if(arr[i,2]== 3 || arr[i,2]==6)
				Opt.tag = "car";
			else if(arr[i,2]== 4)
			{
				M.NombureOfOpponetKill++;
				Opt.tag = "oppcar";
			}

			else if(arr[i,2]==5 || arr[i,2]==7)
			{
				Opt.tag = "oppYaxis";
				M.NombureOfOpponetKill++;
				// Raised roles take their height from column 6 instead of the default 1.
				Opt.transform.position = new Vector3(arr[i,0],arr[i,6],arr[i,1]);
			}
			else
				Opt.tag = "friend";
			Opt.transform.rotation = Quaternion.Euler(0,arr[i,3],0);
			Opt.transform.parent = transform;
			// Models 7 to 10 are vehicles whose prefab carries a Car component. Role 6 strips it
			// and the animators under child 0's child 1 to leave a static vehicle; other vehicles
			// copy row column 4 of carArr into mArr.
			if(number > 6){
				if(arr[i,2]== 6){
					Destroy(Opt.GetComponent<Car>());
					for(int j=0; j< Opt.transform.GetChild(0).GetChild(1).transform.childCount ;j++){
						Destroy(Opt.transform.GetChild(0).GetChild(1).GetChild(j).GetComponent<Animator>());
					}
				}else{
					Opt.GetComponent<Car>().charNo = number;
					Transform RootCar = Opt.GetComponent<Car>().mGO_Root.transform;
					Opt.GetComponent<Car>().mArr = new short[(short)primarky.carArr.GetLength(1)];
					for(int j=0;j<primarky.carArr.GetLength(1);j++){
						Opt.GetComponent<Car>().mArr[j] = primarky.carArr[arr[i,4],j];
					}
				}
			}else{
				Opt.AddComponent<Oppo>();
				Opt.GetComponent<Oppo>().charNo = number;
				Opt.GetComponent<Oppo>().setAnimContoroller(mControl[animator]);
				// Characters start frozen at speed 0 until Run or a similar call changes their
				// speed; roles 7 and 8 start in the firing pose.
				Opt.GetComponent<Animator>().speed = 0;
				if(arr[i,2] == 7 || arr[i,2]==8){
					Opt.GetComponent<Animator>().SetBool("IsFire",true);
				}
				Debug.Log("cOppGun  p "+cOppGun);
				if(cOppGun!=null)
					Opt.GetComponent<Oppo>().mTF_Gun = cOppGun.transform;
			}
			Opt.transform.parent = transform;
			// Roles 1 and 8 get the same random skin variation as spawned multi-kill figures.
			if(arr[i,2] == 1 || arr[i,2] == 8){
				Renderer rendee = Opt.transform.GetChild(1).GetComponent<Renderer>();
				int ee = Random.Range(0,2);
				if(number == 2 && ee==0){
					rendee.material.mainTexture = mTexture[0];
				}
				if(number == 3 && ee==0){
					rendee.material.mainTexture = mTexture[1];
				}
				if(number == 4 && ee==0){
					rendee.material.mainTexture = mTexture[2];
				}
				ee = Random.Range(0,3);
				if(number == 5 && ee<2){
					rendee.material.mainTexture = mTexture[3+ee];
				}
				if(number == 6 && ee<2){
					rendee.material.mainTexture = mTexture[5+ee];
				}
			}
		}
		// Only after every row is built does the Player receive the table; the target text comes
		// from column 6 of playerPos for this mission.
		GameObject.Find("Player").GetComponent<Player>().setPrimaryLevel(primarky);
		
		GameObject.Find("Canvas").GetComponent<GamePLay>().setString(primarky.TargetStr[primarky.playerPos[M.PRIMARYMISSION,6]]);
	}

	/// <summary>
	/// Mirrors PrimariKill step for step, using WantedlConstant indexed by M.WANTED and
	/// setWantedLevel, so a change to either builder must be repeated in the other.
	/// </summary>
	void WantedKill(){
		M.NombureOfOpponetKill = 0;
		WantedlConstant primarky = new WantedlConstant();
		short[,] arr = primarky.WantedLevel(M.WANTED);
		for(int i=0;i<arr.GetLength(0);i++){
			byte number = (byte)(arr[i,5] % 11);
			int animator = arr[i,4];
			GameObject Opt = Instantiate(mTF_OppObject.GetChild(number).gameObject);
			GameObject cOppGun = null;
			if(animator == 6 && number < 7 || arr[i,2]==5 || arr[i,2]==7 || arr[i,2]==8){
				cOppGun = Instantiate(mGOWaepon.GetChild(0).gameObject);
				GameObject rHand = Opt.transform.Find("Armature/Heaps/Spine/Cheast/Shoulder.R/UpperArm.R/LowerArm.R/Hand.R/Finger.R").gameObject;
				cOppGun.transform.parent = rHand.transform;
				cOppGun.transform.position = rHand.transform.position;
				cOppGun.transform.rotation = Quaternion.Euler(0,0,0);
			}
			
			if(arr[i,2]== 2){
				GameObject kidanpingGun = Instantiate(mGOWaepon.GetChild(1).gameObject);
				kidanpingGun.transform.parent = Opt.transform;
				kidanpingGun.transform.position = Opt.transform.position + new Vector3(-0.8f,6.5f,2.5f);
				kidanpingGun.transform.rotation = Quaternion.Euler(0,110,0);
				Opt.AddComponent<Kidnaper>();
				Opt.GetComponent<Kidnaper>().cOppGun = kidanpingGun;
			}
			Opt.transform.position = new Vector3(arr[i,0],1,arr[i,1]);
			if(arr[i,2]== 0 || arr[i,2]==2){
				Opt.tag = "opp";
				M.NombureOfOpponetKill++;
			}else if(arr[i,2]== 3 || arr[i,2]==6)
				Opt.tag = "car";
			
			else if(arr[i,2]== 4)
			{
				M.NombureOfOpponetKill++;
				Opt.tag = "oppcar";
			}
			
			else if(arr[i,2]==5 || arr[i,2]==7)
			{
				Opt.tag = "oppYaxis";
				M.NombureOfOpponetKill++;
				Opt.transform.position = new Vector3(arr[i,0],arr[i,6],arr[i,1]);
			}
			else
				Opt.tag = "friend";
			Opt.transform.rotation = Quaternion.Euler(0,arr[i,3],0);
			Opt.transform.parent = transform;
			if(number > 6){
				if(arr[i,2]== 6){
					Destroy(Opt.GetComponent<Car>());
					for(int j=0; j< Opt.transform.GetChild(0).GetChild(1).transform.childCount ;j++){
						Destroy(Opt.transform.GetChild(0).GetChild(1).GetChild(j).GetComponent<Animator>());
					}
				}else{
					Opt.GetComponent<Car>().charNo = number;
					Transform RootCar = Opt.GetComponent<Car>().mGO_Root.transform;
					Opt.GetComponent<Car>().mArr = new short[(short)primarky.carArr.GetLength(1)];
					for(int j=0;j<primarky.carArr.GetLength(1);j++){
						Opt.GetComponent<Car>().mArr[j] = primarky.carArr[arr[i,4],j];
					}
				}
				
			}else{
				Opt.AddComponent<Oppo>();
				Opt.GetComponent<Oppo>().charNo = number;
				Opt.GetComponent<Oppo>().setAnimContoroller(mControl[animator]);
				Opt.GetComponent<Animator>().speed = 0;
				if(arr[i,2] == 7 || arr[i,2]==8){
					Opt.GetComponent<Animator>().SetBool("IsFire",true);
				}
				Debug.Log("cOppGun mun  "+cOppGun);
				if(cOppGun!=null)
					Opt.GetComponent<Oppo>().mTF_Gun = cOppGun.transform;
			}
			Opt.transform.parent = transform;
			if(arr[i,2] == 1 || arr[i,2] == 8){
				Renderer rendee = Opt.transform.GetChild(1).GetComponent<Renderer>();
				int ee = Random.Range(0,2);
				if(number == 2 && ee==0){
					rendee.material.mainTexture = mTexture[0];
				}
				if(number == 3 && ee==0){
					rendee.material.mainTexture = mTexture[1];
				}
				if(number == 4 && ee==0){
					rendee.material.mainTexture = mTexture[2];
				}
				ee = Random.Range(0,3);
				if(number == 5 && ee<2){
					rendee.material.mainTexture = mTexture[3+ee];
				}
				if(number == 6 && ee<2){
					rendee.material.mainTexture = mTexture[5+ee];
				}
			}
		}
		GameObject.Find("Player").GetComponent<Player>().setWantedLevel(primarky);
		
		GameObject.Find("Canvas").GetComponent<GamePLay>().setString(primarky.TargetStr[primarky.playerPos[M.WANTED,6]]);
	}
}
