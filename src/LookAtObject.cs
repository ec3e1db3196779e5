/*
 * Keeps this object facing Target after movement has been applied each frame, using the main
 * camera when no Target is set.
 */
using UnityEngine;

public class LookAtObject : MonoBehaviour
{
    public Transform Target; 

	void Start ()
    {
		if(!Target)
        {
            Target = Camera.main.transform;
        }
	}
	
	void LateUpdate ()
    {
        this.transform.LookAt(Target);   
	}
}
