/*
 * Variant chase camera that plays its intro clip from Start and hands over to the car the same
 * way, restoring the saved target and mode once the clip stops or MenuEnter is pressed. Input,
 * checkpoint resets and per-mode settings run in FixedUpdate and assign distance, height and yaw
 * offset outright, with no jump zoom or boost field-of-view changes. While cameraplayanimation is
 * set it forces a side view on target1 and plays a final clip. LateUpdate only places the camera,
 * and OnGUI names a new mode near the bottom centre.
 */
using UnityEngine;
/// <summary>
/// Camera - Follow Transform
/// </summary>
[AddComponentMenu("Camera-Control/Smooth Follow")]
[System.Serializable]
public class CameraFollowing1_Bonus : MonoBehaviour 
{
	
    Car car;
    public Transform target; //Where's the camera focused at
    public Transform target1;    //Another target to be switched with the cameratarget
    public Countdown countdown;
    Transform savedTarget;

    public int changecameratarget = 1;  //changes the target

    Vector3 lastcheckpoint_collider;

    public float distance = 10.0f;
    public float height = 5.0f;

    public GUISkin guiskin;
	public float heightDamping = 5.0f;
	public float rotationDamping = 3.0f;
    public float TargetYawOffset;
    public float CameraYawOffset;  //changes the angle of camera
    public float UnusedDistanceScale;
    float camerawait;
    float motorInputWarmup;
    bool t;
    bool ckey;
    bool firsttime;
    float height1 = 1;
    public float temp1 = 50;
    public float temp2 = 50;
    public float cameraspeed = 2;
    public float UnusedTimer;
    public float calculatetime;
    bool ones = true;
    /// <summary>
    /// Held as a float and cast back to int at the handoff.
    /// </summary>
    float savedCameraMode;
    bool fieldOfViewones = true;
    public bool cameraplayanimation;
    float currentHeight;
    float wantedHeight;
    float cirremtRotationAngle;
    float wantedRotationAngle;
    Quaternion currentRotation;
    float motorInput;
    float currentRotationAngle;
	
	EndofControl endOfControl;
    

   

    public void Start()
    {
    	
    	car = (Car) FindObjectOfType(typeof(Car));
    	endOfControl = (EndofControl) FindObjectOfType(typeof(EndofControl));
    	
    	useGUILayout = false;
        //savedTarget is the original target of the camera 
        savedTarget = target;

        target = null;
        Blackbox.cameratocar = 0;
        savedCameraMode = changecameratarget;
        changecameratarget = 5;

        // The clip is named after the loaded level, the name that FixedUpdate checks.
        animation.Play(Application.loadedLevelName);
    }

    /// <summary>
    /// There is no stuck time-out here, so checkpoint and input handling keep running while the
    /// player is stuck.
    /// </summary>
    public void FixedUpdate()
    {      
        if(Time.timeScale <= 0) return;
        lastcheckpoint_collider.x = Blackbox.uni_check_x;
        lastcheckpoint_collider.y = Blackbox.uni_check_y;
        lastcheckpoint_collider.z = Blackbox.uni_check_z - 150;

        
        calculatetime += 2 * Time.deltaTime;
        
        if (animation.IsPlaying(Application.loadedLevelName))
        {
            foreach (AnimationState anim  in animation)
            {
                anim.speed = cameraspeed;
            }
        }
        // Handoff runs once, guarded by ones; the field of view drops only in this single step, by
        // 2 times deltaTime, e.g. 0.04 degrees with a 0.02 second step.
        if (animation.IsPlaying(Application.loadedLevelName) == false || Input.GetButtonDown("MenuEnter")==true)
            if (ones == true)
        {
            target = savedTarget;
            Blackbox.gameplayDisplayInfo = 1;
            Blackbox.cameratocar = 1;            
            changecameratarget = (int)savedCameraMode;
            countdown.star= true;

            ones = false;
            animation.Stop();
            if(camera.fieldOfView > 60)
                camera.fieldOfView = camera.fieldOfView - 2*Time.deltaTime;
            transform.position = lastcheckpoint_collider;
        }
    
        if (Blackbox.Lockkey != 0)
        {
        	 // Stuck reset consumes the flag and jumps to the reset point; height1 is set again a
        	 // few lines below in the same step.
        	 if(Blackbox.PlayerStuck_camera == 1){
        			Blackbox.PlayerStuck_camera = 0;	
        			height1 = 100;
        			transform.position = lastcheckpoint_collider;
            	}
                // Retry returns the camera only after a checkpoint and when its z exceeds 150.
                if (endOfControl.isRetryButtonPressed() && Blackbox.gameplayAlreadyTriggeredACheckpoint != 0 &&  Blackbox.uni_check_z > 150) {
                    transform.position = lastcheckpoint_collider;
                }
            if (motorInputWarmup >= 25) motorInput = car.motorInput;
            motorInputWarmup += 0.1f;

            // changes camera sides with pressing the "c"
            if (Input.GetKeyDown("c") && ckey == false)
            {
                firsttime = true;
                ckey = true;
                changecameratarget++;
                camerawait = 0;
                if (changecameratarget > 3)              
                    changecameratarget = 1;

            }
            if (Input.GetKeyDown("c") == false)
                ckey = false;
            
            //changes the cmara slot
            if (changecameratarget == 3)
            {
                distance = 90.0f;
                height = -3.5f;
                CameraYawOffset = 49;
            }
            // changes the first and second race camera
            if (changecameratarget == 1)
            {
                distance = 120;
                height = 20;
                CameraYawOffset = 1;
                
            }

            //if car motor is on and if the race camera is on
            //it makes camera go down for a moment
            if (car.motorInput >= 0) height1 = 1;
            else height1 = 25;
            
            //changes the offset camera
            if (changecameratarget == 2)
            {
                distance = 90;
                height = 14.97f;
                CameraYawOffset = 40;
            }
            //this is how the side view looks like
            if (changecameratarget == 4)
            {
                distance = 30;
            }
            // Runs after the mode 2 block, so 14.97 holds only while motorInput is negative;
            // otherwise mode 2 height is 20.
            if(car.motorInput >= 0)
                if (changecameratarget == 2)
                    height = 20;
        	
        }

        // Checked after the Lockkey block, so while set it overrides any chosen mode each step:
        // side view at distance 70 on target1, clips at half speed, Play called on the final clip.
        if(cameraplayanimation == true) {
        
        	foreach (AnimationState anim  in animation)
            {
                anim.speed = 0.5f;
            }
            changecameratarget = 4;
            distance = 70;
            target = target1;
            animation.Play("FinalCameraAnimation");
        }
    }

    /// <summary>
    /// Mode 5 during the intro skips both placement branches, so the cleared target is not read.
    /// </summary>
    public void LateUpdate()
    {
        if(Time.timeScale <= 0) return;

                if (changecameratarget == 1)
                {
                    // Calculate the current rotation angle
                    wantedRotationAngle = -target.eulerAngles.y - TargetYawOffset;

                    wantedHeight = target.position.y + height;

                    // Yaw is reset to 300 before adding CameraYawOffset, so mode 1 orbits at 301
                    // whatever the car's heading.
                    transform.eulerAngles = new Vector3(transform.eulerAngles.x, 300, transform.eulerAngles.z);
                    currentRotationAngle = transform.eulerAngles.y + CameraYawOffset;
                    currentHeight = transform.position.y;

                    currentHeight = Mathf.Lerp(currentHeight, wantedHeight + height1, heightDamping * Time.deltaTime);

                    // Convert the angle into a rotation
                    currentRotation = Quaternion.Euler(0, currentRotationAngle, 0);

                    // Set the position of the camera on the x-z plane to:
                    // distance meters behind the target
                    transform.position = target.position;
                    // With yaw 301 and distance 120 the camera sits about 102.9 in x and -61.8 in
                    // z from the target.
                    transform.position -= currentRotation * Vector3.forward * distance;

                    // Set the height of the camera
                    transform.position = new Vector3(transform.position.x,currentHeight,transform.position.z);

                    // Always look at the target

                    transform.LookAt(target);
                }
 
                // Modes 2 to 4 share this placement without height1; mode 4 is the final side
                // view.
                if (changecameratarget == 2 || changecameratarget == 3 || changecameratarget == 4)
                {

                    // Calculate the current rotation angle
                    wantedRotationAngle = -target.eulerAngles.y - TargetYawOffset;

                    wantedHeight = target.position.y + height;

                    transform.eulerAngles = new Vector3(transform.eulerAngles.x, 300, transform.eulerAngles.z);
                    currentRotationAngle = transform.eulerAngles.y + CameraYawOffset;
                    currentHeight = transform.position.y;

                    currentHeight = Mathf.Lerp(currentHeight, wantedHeight, heightDamping * Time.deltaTime);

                    // Convert the angle into a rotation
                    currentRotation = Quaternion.Euler(0, currentRotationAngle, 0);

                    // Set the position of the camera on the x-z plane to:
                    // distance meters behind the target
                    transform.position = target.position;
                    transform.position -= currentRotation * Vector3.forward * distance;

                    // Set the height of the camera
                    transform.position = new Vector3(transform.position.x, currentHeight, transform.position.z);

                    // Always look at the target
                    transform.LookAt(target);
                }
    }

    /// <summary>
    /// Labels sit at Screen.width / 2.34, about 820 pixels in on a 1920-wide screen, for 150 calls
    /// after a switch; this also runs while paused.
    /// </summary>
    public void OnGUI()
    {
        if (guiskin)
            GUI.skin = guiskin;
        else
            Debug.Log("StartMenuGUI : GUI Skin object Missing!");

        if (changecameratarget == 1 && firsttime == true)
        {
            if (camerawait < 15)
                GUI.Label(new Rect(Screen.width / 2.34f , Screen.height - 30, 200, 200), "Race Camera");
            camerawait += 0.1f;
        }
        if (changecameratarget == 2 && firsttime == true)
        {
            if (camerawait < 15)
                GUI.Label(new Rect(Screen.width / 2.34f, Screen.height - 30, 200, 50), "Offset Camera Left");
            camerawait += 0.1f;
        }
        if (changecameratarget == 3 && firsttime == true)
        {
            if (camerawait < 15)
                GUI.Label(new Rect(Screen.width / 2.34f,  Screen.height - 30, 200, 50), "Slot Camera Left");
            camerawait += 0.1f;
        }
    }
}
