using UnityEngine;

public class UICamera2 : MonoBehaviour {
    public Transform target;

    // Use this for initialization
    void Start()
    {
        transform.position = new Vector3(0, 150, 450);
        transform.rotation = Quaternion.Euler(20, 180, 0);
    }

    // Update is called once per frame
    void Update()
    {
        transform.LookAt(target);
        // RotateAround takes degrees, so one full orbit takes 360 seconds. target must be
        // assigned.
        transform.RotateAround(target.position, Vector3.up, Time.deltaTime * 1.0f);

    }
}
