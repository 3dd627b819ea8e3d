/*
 * Moves an opponent car along a WaypointCircuit cloned from mGO_Root after laying its children out
 * from mArr. Reset sets route progress and a mission-based life, and FixedUpdate, while
 * M.GameScreen is 4, moves the car smoothly or waypoint by waypoint. Hits via setLifeFire lower
 * life to a floor of 10, after which FixedUpdate spins child 0 and counts life down.
 */
using UnityEngine;

public class Car : MonoBehaviour {

	public enum ProgressStyle
	{
		SmoothAlongRoute,
		PointToPoint,
	}

	public byte charNo;
    public int oppLife;
	private int counter;
	private int progressNum;
	private float progressDistance;
	private float speed;

	public GameObject mGO_Root;
	private Vector3 lastPosition;

	private WaypointCircuit circuit;
	private ProgressStyle progressStyle = ProgressStyle.SmoothAlongRoute;

	/// <summary>
	/// Flat x,z pairs, one per child of mGO_Root: entry i*2 is x, i*2+1 is z, and y is always 0.
	/// </summary>
	public short[] mArr ;

	private GameObject obj ;

	private float lookAheadForTargetOffset = 1f;
	private float lookAheadForTargetFactor = 0.1f;
	private float lookAheadForSpeedOffset = 4f;
	private float lookAheadForSpeedFactor = 0.5f;

	public WaypointCircuit.RoutePoint progressPoint { get; private set; }

	private void Awake()
	{
	}

	void Start () {

		// The loop ends at once when mArr is null; otherwise mArr needs two entries per child of
		// mGO_Root.
		for(int i = 0; i < mGO_Root.transform.childCount && mArr != null; i++)
		{
			mGO_Root.transform.GetChild(i).transform.position = new Vector3(mArr[i*2], 0, mArr[i*2+1]) ;
		}
		// mGO_Root's children are placed before cloning, so the clone starts with that layout;
		// later moves act on the clone only.
		obj = (GameObject) Instantiate(mGO_Root) ;
		circuit = obj.GetComponent<WaypointCircuit>();
		Reset () ;
	}

	public void Reset()
	{
		for(int i = 0; i < mGO_Root.transform.childCount; i++)
		{
			if(mArr != null && mArr.GetLength(0) > 7)
			{
				obj.transform.GetChild(i).transform.position = new Vector3(mArr[i*2], 0, mArr[i*2+1]) ;
			}
		}
		
		progressDistance = 0 ;
        progressNum = 0 ;

		if(progressStyle == ProgressStyle.PointToPoint)
		{
            transform.position = circuit.Waypoints[progressNum].position;
            transform.rotation = circuit.Waypoints[progressNum].rotation;
		}

        /*Set Life For Car */
        int intValue = 1 ;

        if (M.MissionTYPE == 0) intValue = M.PRIMARYMISSION+1;
        if (M.MissionTYPE == 1) intValue = M.SECOPTMISSION+1;
        if (M.MissionTYPE == 2) intValue = M.MULTIKILL+1;
        if (M.MissionTYPE == 3) intValue = M.WANTED+1;
        if (M.MissionTYPE == 4) intValue = M.DAILYMISSION+1;

        // If M.MissionTYPE matches none of 0 to 4, intValue stays 1. For intValue 3 and
        // M.DamegeMul 10, life is 3*10+80 = 110.
        oppLife = (int)((( intValue * M.DamegeMul) + 80) * 1f);
	}
	
	private void FixedUpdate()
	{
		// Once oppLife reaches -20 the car stops moving and its countdown stops.
		if(M.GameScreen == 4 && oppLife > -20)
		{
			if(counter == 0)
			{
				for(int i = 0; i < mGO_Root.transform.childCount; i++)
				{
					if(mArr != null && mArr.GetLength(0) > 7)
					{
						obj.transform.GetChild(i).transform.position = new Vector3(mArr[i*2], 0, mArr[i*2+1]) ;
					}
				}
			}
			counter++ ;

			if (progressStyle == ProgressStyle.SmoothAlongRoute)
			{
				// get the position along the route, accounting for the lookahead
				if(Time.deltaTime > 0)
				{
					// Smoothed estimate of units per second from distance moved since the last
					// step; the deltaTime guard avoids dividing by zero.
					speed = Mathf.Lerp(speed, (lastPosition - transform.position).magnitude/Time.deltaTime, Time.deltaTime*2);
				}
				// The car sits ahead of progressDistance by offset plus factor times speed: at
				// speed 20, 3 units ahead, facing the route direction 14 units ahead.
				transform.position = circuit.GetRoutePoint(progressDistance + lookAheadForTargetOffset + lookAheadForTargetFactor * speed).position;
				transform.rotation = Quaternion.LookRotation(circuit.GetRoutePoint(progressDistance + lookAheadForSpeedOffset + lookAheadForSpeedFactor * speed).direction);

				// get the point along the route that we are closest to
				progressPoint = circuit.GetRoutePoint (progressDistance);


				Vector3 actualDirection = progressPoint.position - transform.position;
				// A negative dot means the progress point lies behind the car along the route, so
				// progress advances at 25 units per second for charNo 4, else 50.
				if(Vector3.Dot (actualDirection, progressPoint.direction) < 0)
				{
					// the target is behind the car, increase the progress distance along the track
					if(charNo == 4){
						progressDistance += 25 * Time.deltaTime;
					}else{
						progressDistance += 50 * Time.deltaTime;
					}
					
				}
				
				
				lastPosition = transform.position;
			}
			else{
			   	float distWayPoint = Vector3.Distance(circuit.Waypoints[progressNum].position, transform.position);

				if(distWayPoint <= 1f)
				{
					// The car was snapped to this waypoint on the previous step, so the distance
					// is normally 0 and this mode moves one waypoint per step, wrapping to 0.
					progressNum = (progressNum + 1) % circuit.Waypoints.Length ;
				}
                transform.position = circuit.Waypoints[progressNum].position;
                transform.rotation = circuit.Waypoints[progressNum].rotation;

                progressPoint = circuit.GetRoutePoint(progressDistance);

                Vector3 actualDirection = progressPoint.position - transform.position;
                if (Vector3.Dot(actualDirection, progressPoint.direction) < 0)
                {
                    progressDistance += actualDirection.magnitude;
                }

                lastPosition = transform.position;
			}

			// After a hit leaves life at 10, it drops by 1 per step: nine steps later it is 1,
			// triggering the kill once while M.KillOpponet is 0, and thirty steps take it to -20.
			if(oppLife < 11){
				transform.GetChild(0).rotation *= Quaternion.Euler(0, 20, 0);
				oppLife--; 
				if(oppLife < 2 && M.KillOpponet == 0)
				{
					M.KillOpponet++ ;
					wheelAnim() ;
				}
			}

		}
	}

	public int getCurrentNode()
	{
		return progressNum ;
	}

	public WaypointCircuit getCurrentPath()
	{
		return circuit ;
	}



	private void OnDrawGizmos()
	{
		if(Application.isPlaying)
		{
			Gizmos.color = Color.green;
			Gizmos.DrawLine(transform.position, transform.position);
	       	Gizmos.DrawWireSphere(circuit.GetRoutePosition(progressDistance), 1);

			Gizmos.color = Color.yellow;
	       	Gizmos.DrawLine(transform.position, transform.position + (transform.forward));
		}
	}
	void OnCollisionEnter(Collision collision) {
		// Tagged bullets are removed here as well as by their own collision handler.
		if (collision.gameObject.tag == "bullate") {
			Destroy(collision.gameObject);
		}
	}
	  /// <summary>
	  /// Only lives above 10 are reduced, by M.CurGunPower[M.GunType, M.GunNumber, 0], and never
	  /// below 10; further hits leave it unchanged.
	  /// </summary>
	  public int setLifeFire() {


            if (oppLife > 10)
            {
                oppLife -= M.CurGunPower[M.GunType, M.GunNumber, 0];
                if (oppLife < 10)
                    oppLife = 10;

            }
            
            return oppLife; 
        }
        
	/// <summary>
	/// Removes the Animator from each child of child 0's child 1, stopping those animations.
	/// </summary>
	private void wheelAnim()
	{
		for(int i = 0 ; i < transform.GetChild(0).GetChild(1).childCount; i++)
			Destroy(transform.GetChild(0).GetChild(1).GetChild(i).GetComponent<Animator>()) ;
	}
}
