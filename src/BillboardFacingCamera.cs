/*
 * Turns the object to face the main camera every frame, then zeroes each local Euler axis whose
 * flag is off and adds a fixed yaw offset in degrees.
 */
using UnityEngine;

[System.Serializable]
public class BillboardFacingCamera : MonoBehaviour
{

public bool rotateAroundX;
public bool rotateAroundY;
public bool rotateAroundZ;
public float yRotationOffset;

public BillboardFacingCamera ()
{
	rotateAroundX=true;
	rotateAroundY=true;
	rotateAroundZ=true;
	}
	
public virtual void Update (){
transform.LookAt(Camera.main.transform);
// Axes are cleared one by one after LookAt, so with only rotateAroundY on, the object keeps just
// its yaw toward the camera.
if(!rotateAroundX){transform.localEulerAngles =  new Vector3(0,transform.localEulerAngles.y,transform.localEulerAngles.z);}
if(!rotateAroundY){transform.localEulerAngles =  new Vector3(transform.localEulerAngles.x,0,transform.localEulerAngles.z);}
if(!rotateAroundZ){transform.localEulerAngles =  new Vector3(transform.localEulerAngles.x,transform.localEulerAngles.y,0);}
if(yRotationOffset!=0){
transform.localEulerAngles =  new Vector3(transform.localEulerAngles.x,transform.localEulerAngles.y+yRotationOffset,transform.localEulerAngles.z);
}
}
}
