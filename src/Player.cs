/*
 * Runs the player's aiming and shooting during play, while M.GameScreen is 4. LateUpdate turns
 * keyboard axes or a one-finger drag into pitch and yaw, adds a random sway when there is no
 * input, and keeps the total turn within M.ROTVAL of the start pose. Update counts creatNewBullate
 * down once per frame; it is the delay before a shot is allowed and before a reload. It also
 * reloads the magazine and drains M.PLAYERLIFE each frame. Fire raycasts through checkCollition
 * and spawns a visible bullet only when that shot would be the last kill needed. setPrimaryLevel
 * and setWantedLevel place the player from a row of a spawn table.
 */
using UnityEngine;
using UnityEngine.UI;
public class Player : MonoBehaviour {

	public float rotx;
	public float roty;
	public int BullateSpd=10;
	/// <summary>
	/// Pitch and yaw added since Start reset them; LateUpdate compares these sums against M.ROTVAL
	/// to keep aim inside a cone.
	/// </summary>
	public float rotcx;
	public float rotcy;
	public GameObject bulletPrefab;
	public 	Transform GunPrefab;
	public ParticleSystem mfire;
	public GameObject mFloorBlood;
	Transform mTFCamera;
	Transform GBullate;
	private AudioSource AudioBullateImpect;
	private AudioSource AudioFire;
	private AudioSource AudioFireGO;
	private AudioSource AudioGunLoad;
	AudioSource AudioScary;

	/// <summary>
	/// Frame countdown that Update lowers by one each playing frame; Fire needs it below zero, and
	/// a reload also waits for it.
	/// </summary>
	public int creatNewBullate=10;
	/// <summary>
	/// Sway directions; they start small and become ±1 once idle sway picks them.
	/// </summary>
	private float mx=0.02f;
	private float  my=0.02f;
	int counter;
	Vector2 touchPos=new Vector2();
	/// <summary>
	/// Position of the object the last raycast hit; Fire scales bullet speed by its distance from
	/// the player.
	/// </summary>
	Vector3 valdis=new Vector3();
	/// <summary>
	/// The player is reset to the origin first, so the gun clone's fixed world position is also its
	/// offset from the player when it is parented.
	/// </summary>
	void Awake(){
		this.transform.position=new Vector3(0,0,0);
		this.transform.rotation=Quaternion.Euler(0,0,0);
		GameObject go=(GameObject)Instantiate(GunPrefab.GetChild(M.GunNumber).gameObject,new Vector3(0.15f,1.3f,0.7f),Quaternion.Euler(0,0,0));
		go.transform.parent=this.transform;
	}
	// Use this for initialization
	void Start ()
	{
		// The children of this UI node are the round icons that Fire greys out and a reload turns
		// white again.
		GBullate=GameObject.Find("GamePlayScr").transform.GetChild(3).GetChild(0).transform;
		mTFCamera=GameObject.Find("MainCamera").transform;
		M.KillOpponet=0;
		// For mission type 2, row M.MULTIKILL gives the spawn: columns 0-2 position, 3-4 pitch and
		// yaw, 5 starting life.
		if(M.MissionTYPE==2){
			MuiltiKillConstant multi=GameObject.Find("Opponent").GetComponent<Opponet>().multi;
			this.transform.position=new Vector3(multi.playerPos[M.MULTIKILL,0],multi.playerPos[M.MULTIKILL,1],multi.playerPos[M.MULTIKILL,2]);
			rotx=multi.playerPos[M.MULTIKILL,3];
			roty=multi.playerPos[M.MULTIKILL,4];
			M.PLAYERLIFE=multi.playerPos[M.MULTIKILL,5];
		}
		rotcx=0;
		rotcy=0;
		creatNewBullate=10;
		// Life drains 1 per frame until the first shot, which raises the drain to 2.
		M.PLAYERLIFEDEC=1;
		// Sources are added only when sound is on; every later Play checks for null, so the game
		// stays silent otherwise.
		if(M.setAudio){
			AudioBullateImpect = this.gameObject.AddComponent<AudioSource>();
			AudioBullateImpect.clip=(AudioClip)Resources.Load("Sound/bullet_impect");
			
			AudioFire = this.gameObject.AddComponent<AudioSource>();
			AudioFire.clip=(AudioClip)Resources.Load("Sound/shoot");
			AudioFireGO = this.gameObject.AddComponent<AudioSource>();
			AudioFireGO.clip=(AudioClip)Resources.Load("Sound/bullet_whoosh");
			AudioGunLoad = this.gameObject.AddComponent<AudioSource>();
			AudioGunLoad.clip=(AudioClip)Resources.Load("Sound/gun_load");
			AudioScary = this.gameObject.AddComponent<AudioSource>();
			AudioScary.clip=(AudioClip)Resources.Load("Sound/woman_screaming");
		}
	}
	/// <summary>
	/// Uses the same six-column row layout, indexed by M.PRIMARYMISSION; an x above 400 hides
	/// border child 2 and places a copy of GameBase at x 984.
	/// </summary>
	public void setPrimaryLevel(PrimaryKillConstant primary){
		this.transform.position=new Vector3(primary.playerPos[M.PRIMARYMISSION,0],primary.playerPos[M.PRIMARYMISSION,1],primary.playerPos[M.PRIMARYMISSION,2]);
		rotx=primary.playerPos[M.PRIMARYMISSION,3];
		roty=primary.playerPos[M.PRIMARYMISSION,4];
		M.PLAYERLIFE=primary.playerPos[M.PRIMARYMISSION,5];
		GameObject.Find("BuildingBorder").transform.GetChild(2).gameObject.SetActive(primary.playerPos[M.PRIMARYMISSION,0]<=400?true:false);
		if(primary.playerPos[M.PRIMARYMISSION,0]>400){
			Instantiate(GameObject.Find("GameBase").gameObject,new Vector3(984,0,0),Quaternion.Euler(0,M.PRIMARYMISSION*90,0));
		}
	
		// Integer division turns the base in 90° steps per four missions, e.g. mission 5 gives
		// 5/4=1, so 90°.
		GameObject.Find("GameBase").transform.rotation=Quaternion.Euler(0,M.PRIMARYMISSION/4*90,0);

		// The modulo wraps the mission index into the text table, e.g. mission 7 with 5 entries
		// shows entry 2.
		GameObject.Find("GameOver").transform.GetChild(0).GetChild(2).GetComponent<Text>().text=primary.TargetStr2[M.PRIMARYMISSION%primary.TargetStr2.GetLength(0)];

	}
	/// <summary>
	/// Same placement as setPrimaryLevel, indexed by M.WANTED, without setting the game-over text.
	/// </summary>
	public void setWantedLevel(WantedlConstant wanted){
		this.transform.position=new Vector3(wanted.playerPos[M.WANTED,0],wanted.playerPos[M.WANTED,1],wanted.playerPos[M.WANTED,2]);
		rotx=wanted.playerPos[M.WANTED,3];
		roty=wanted.playerPos[M.WANTED,4];
		M.PLAYERLIFE=wanted.playerPos[M.WANTED,5];
		GameObject.Find("BuildingBorder").transform.GetChild(2).gameObject.SetActive(wanted.playerPos[M.WANTED,0]<=400?true:false);
		if(wanted.playerPos[M.WANTED,0]>400){
			Instantiate(GameObject.Find("GameBase").gameObject,new Vector3(984,0,0),Quaternion.Euler(0,M.WANTED*90,0));
		}
		GameObject.Find("GameBase").transform.rotation=Quaternion.Euler(0,M.WANTED/4*90,0);
	
	}

	void LateUpdate(){
		if(M.GameScreen==4){
			counter++;
			float h=Input.GetAxis ("Horizontal")*Time.deltaTime*20f;
			float v=-Input.GetAxis ("Vertical")*Time.deltaTime*20f;
			// Only the first touch is read because of the break; a drag converts pixels to degrees
			// by field of view over screen size, e.g. 100 px across a 1000 px screen at FOV 20
			// gives h=2, so zooming in slows turning.
			foreach (Touch touch in Input.touches) {
				if(touch.phase==TouchPhase.Began){
					touchPos = touch.position;
				}
				if(touch.phase==TouchPhase.Moved){
					h=(touch.position.x-touchPos.x)*mTFCamera.GetComponent<Camera>().fieldOfView/Screen.width;
					v=(touchPos.y-touch.position.y)*mTFCamera.GetComponent<Camera>().fieldOfView/Screen.height;
					touchPos = touch.position;
					// Drags in the leftmost 8% of the screen do not turn the view.
					if((touch.position.x/Screen.width)<0.08){
						h=0;
						v=0;
					}
				}
				if(touch.phase==TouchPhase.Ended){
					h=0;
					v=0;
				}
				break;
			}
			// With no input the view drifts by 0.1 divided by column 2 of the gun's stats; the
			// direction is re-picked every 30 playing frames.
			if(v==0&&h==0){
				if(counter%30==0){
					mx=Random.Range(0,2)==1?1:-1;
					my=Random.Range(0,2)==1?1:-1;
				}
				v=mx*0.1f/M.CurGunPower[M.GunType,M.GunNumber,2];
				h=my*0.1f/M.CurGunPower[M.GunType,M.GunNumber,2];
			}
			// An axis moves only while inside ±M.ROTVAL or when heading back toward centre, so one
			// step can overshoot the limit once.
			if((rotcx>-M.ROTVAL && v<0) || (rotcx<M.ROTVAL && v>0)){
				rotx+=v;
				rotcx+=v;
			}
			if((rotcy>-M.ROTVAL && h<0) || (rotcy<M.ROTVAL &&h>0)){
				roty+=h;
				rotcy+=h;
			}

			Quaternion rt=Quaternion.Euler(rotx,roty,0);
			// Slerp eases toward the target, so the view trails input a little.
			this.transform.rotation=Quaternion.Slerp(this.transform.rotation,rt,Time.deltaTime *10f); 
		}
	}
	// Update is called once per frame
	void Update ()

	{        
		// Fire itself checks the screen state and the countdown, so this key can be read on any
		// screen.
		if(Input.GetKeyUp(KeyCode.LeftControl)){
			Fire();
		}
		if(M.GameScreen==4){
			creatNewBullate--;
			// A reload waits for both the countdown and an empty magazine; it refills to
			// M.noBullates and hides the empty marker (child 4).
			if(creatNewBullate<0&&M.remBullate==0){
				M.remBullate=M.noBullates;
				for(int i=0;i<GBullate.childCount;i++){
					GBullate.GetChild(i).GetComponent<Image>().color=Color.white;
				}
				GameObject.Find("GamePlayScr").transform.GetChild(4).gameObject.SetActive(M.remBullate==0);
				if(AudioGunLoad!=null &&M.setAudio )
					AudioGunLoad.Play();
			}
		
			if(M.PLAYERLIFE>0){
				// Min keeps life from going below zero.
				M.PLAYERLIFE-=Mathf.Min(M.PLAYERLIFEDEC,M.PLAYERLIFE);
			}

		}
	}
	public void Fire(){
		if(creatNewBullate<0 && M.GameScreen==4 && M.remBullate>0){
			// The first shot of a run raises the life drain to 2 and plays the scream.
			if(M.PLAYERLIFEDEC<2){
				M.PLAYERLIFEDEC=2;
				if(AudioScary!=null && M.setAudio)
					AudioScary.Play();
			}
			if(AudioFire!=null && M.setAudio)
				AudioFire.Play();
			if(AudioFireGO!=null && M.setAudio)
				AudioFireGO.Play();
			
			Transform firePos=GameObject.Find("CamPos").transform;
			
			// The visible bullet starts at CamPos and the camera follows its BCam; speed is
			// BullateSpd times distance×0.0015, e.g. 10×(500×0.0015)=7.5. It is destroyed after 15
			// s, and the 9999 life bonus keeps the drain from ending the run while the bullet
			// flies.
			if(checkCollition()){
				GameObject gb=(GameObject)Instantiate(bulletPrefab,firePos.position,firePos.rotation );
				creatNewBullate=200;
				mTFCamera.GetComponent<ThirdPersonCamera>().setLookAtPos(gb.transform.Find("BCam").transform);
				GameObject.Find("GamePlayScr").transform.GetChild(0).gameObject.SetActive(false);	    
				float val=Vector3.Distance(valdis,this.transform.position)*0.0015f;
				gb.GetComponent<Rigidbody>().velocity = gb.transform.forward * BullateSpd *val;
				Destroy(gb,15);
				GameObject.Find("Player").transform.GetChild(0).GetChild(0).gameObject.SetActive(true);
				M.PLAYERLIFE+=9999;
			}else{
				GameObject.Find("Opponent").GetComponent<Opponet>().Run();
			}
			// Icons from the new round count upward turn grey, e.g. 3 of 5 left greys icons 3 and
			// 4.
			M.remBullate--;
			for(int i=M.remBullate;i<GBullate.childCount;i++){
					GBullate.GetChild(i).GetComponent<Image>().color=Color.gray;
			}
			GameObject.Find("GamePlayScr").transform.GetChild(4).gameObject.SetActive(M.remBullate==0);
			// The reload delay is column 5 of the gun's stats ×10 frames for types 0 and 3, or 200
			// frames for type 2; other types keep the current countdown.
			if(M.remBullate==0){
				if(M.MissionTYPE==0 || M.MissionTYPE==3)
					creatNewBullate=M.CurGunPower[M.GunType,M.GunNumber,5]*10;
				if(M.MissionTYPE==2){
					creatNewBullate=200;
				}
				if(AudioGunLoad!=null && M.setAudio )
					AudioGunLoad.Play();
			}

		}
	}
	/// <summary>
	/// Casts 1000 units along child 1's forward; it returns true only when an opponent is shot down
	/// as the last required kill, e.g. with 3 needed, kills at counts 0 and 1 are counted and the
	/// third freezes its animator and returns true.
	/// </summary>
	bool checkCollition(){
		Vector3 firePos=transform.GetChild(1).transform.position ;
		RaycastHit hit;
		float dist=1000;
		if (Physics.Raycast (firePos, transform.GetChild(1).transform.forward, out hit, (dist))) {
			valdis=hit.transform.position;
			if(hit.transform.tag=="opp" )
			{
				Animator anim = hit.transform.GetComponent<Animator> ();
				
				if (anim != null) {
					// A positive remaining life means the target survived, so it plays its hit
					// reaction and no bullet is spawned.
					if(hit.transform.GetComponent<Oppo>().setLifeFire()>0){
						anim.SetBool ("IsInjured", true);
						anim.speed=1;
						fireAnimation(hit.transform,hit.point);
						return false;
						
					}
					else if (!anim.GetBool ("isDead") ) {
						if((M.NombureOfOpponetKill-1)>M.KillOpponet){
							M.KillOpponet++;
							anim.SetBool ("isDead", true);
							fireAnimation(hit.transform,hit.point);
							Destroy (hit.transform.gameObject, 2f);
						}else{
							GameObject.Find("Opponent").GetComponent<Opponet>().RunSlow();
							anim.speed=0;
							return true;
						}
					}
	
				}
			}
			if(hit.transform.tag=="oppYaxis" ){
				Animator anim = hit.transform.GetComponent<Animator> ();
				if (anim != null) {
					if(hit.transform.GetComponent<Oppo>().setLifeFire()>0){
						anim.SetBool ("IsFire", true);
						// The target turns toward the player on the ground plane, plus a 105° yaw
						// offset.
						hit.transform.rotation=Quaternion.LookRotation(new Vector3(transform.position.x,0f,transform.position.z)-hit.transform.position)*Quaternion.Euler(0,105,0);
						fireAnimation(hit.transform,hit.point);
						anim.speed=1;
						return false;
						
					}
					else if (!anim.GetBool ("isDead") ) {
						if((M.NombureOfOpponetKill-1)>M.KillOpponet){
						
							M.KillOpponet++;
							anim.SetBool ("isDead", true);
							fireAnimation(hit.transform,hit.point);
							Destroy (hit.transform.gameObject, 2f);
						}else{
							anim.speed=0;
							return true;
						}
					}
					
				}
			}
			// Destroying a car counts a kill but never returns true.
			if(hit.transform.tag=="oppcar" ){
				if(hit.transform.GetComponent<Car>().setLifeFire()>0){
					return false;
				}
				else if(M.KillOpponet<M.NombureOfOpponetKill) {
						M.KillOpponet++;	
				}
			}
			// Hitting a friend kills it and empties the player's life.
			if(hit.transform.tag=="friend" )
			{
				
				Animator anim1 = hit.transform.GetComponent<Animator> ();
				
				if (anim1 != null && !anim1.GetBool ("isDead") ) {
						anim1.SetBool ("isDead", true);
						fireAnimation(hit.transform,hit.point);
						Destroy (hit.transform.gameObject, 10);
						M.PLAYERLIFE=0;
				}
				return false;	
			}
				
		}
		return false;
			
	}
	public void PauseScreen(int val){
		// Value 0 pauses (time stopped, panel child 6 shown) and 1 resumes; any other value does
		// nothing.
		switch(val){
		case 0:
			M.GameScreen=7; // Pause
			Time.timeScale=0;
			GameObject.Find("GamePlayScr").transform.GetChild(6).gameObject.SetActive(true);
			break;
		case 1:
			M.GameScreen=4; // Playing Mode
			Time.timeScale=1;
			GameObject.Find("GamePlayScr").transform.GetChild(6).gameObject.SetActive(false);
			break;
		}
	}	public void fireAnimation(Transform Obj,Vector3 point){
		// The effect moves to the hit point with the target's rotation; it plays in any case, but
		// its object is visible only when blood is on.
		mfire.gameObject.SetActive(M.setBlood);
		mfire.transform.rotation=Quaternion.Euler(Obj.transform.eulerAngles);
		mfire.transform.position=point;
		mfire.Play();
		if(M.setAudio && AudioBullateImpect!=null){
			AudioBullateImpect.Play();
		}
		
		
	}
	public void setBloodVisible(Transform point){
		// The floor blood object gets the given point and is shown only when blood is on.
		mFloorBlood.GetComponent<FloorBlood>().mPosition=point;
		mFloorBlood.gameObject.SetActive(M.setBlood);
	}
}
