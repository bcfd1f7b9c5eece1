/*
 * Plays a scripted intro clip on the camera, then turns it into a chase camera on the car. Start
 * saves and clears the target and forces mode 5, so nothing is placed until FixedUpdate sees the
 * clip end or MenuEnter and restores both. Each LateUpdate then reads input for modes 1 to 3,
 * eases distance and height toward per-mode values, adjusts the field of view for boosts and long
 * jumps, and places the camera behind the target. Checkpoint, lock and stuck state comes from
 * static Blackbox fields.
 */
using UnityEngine;

/// <summary>
/// Camera - Follow Transform
/// </summary>
[AddComponentMenu("Camera-Control/Smooth Follow")]
[System.Serializable]
public class CameraFollowing : MonoBehaviour 
{
	
	bool shouldReduceCamRectHeightOnMobile;
	bool isRunningOnMobile;
	
    public bool shake;
    public Transform target; //Where's the camera focused at
    public Transform target1;    //Another target to be switched with the cameratarget
    /// <summary>
    /// Mode values: 1 race, 2 offset, 3 slot, 4 side view; 5 is held during the intro, where
    /// neither placement branch in LateUpdate runs.
    /// </summary>
    public int changecameratarget = 1;  //changes the target

    /// <summary>
    /// Reset point rebuilt every FixedUpdate from the Blackbox checkpoint with z moved 150 back, so
    /// a checkpoint at z 400 gives 250.
    /// </summary>
    Vector3 lastcheckpoint_collider;
    
    public float distance = 10.0f;
    public float height = 5.0f;
    public GUISkin guiskin;
	public float heightDamping = 5.0f;
	public float rotationDamping = 3.0f;
        
    public float TargetYawOffset;
    /// <summary>
    /// Each mode overwrites it in LateUpdate (1, 40 or 49) and it is added to a fixed yaw of 300,
    /// so mode 2 orbits at yaw 340.
    /// </summary>
    public float CameraYawOffset;  //changes the angle of camera
    public float UnusedDistanceScale;
    
    /// <summary>
    /// Label timer: zeroed on every switch and raised 0.1 per OnGUI call, with the label shown
    /// while below 15, i.e. for 150 calls.
    /// </summary>
    float camerawait = 0;
    float motorInputWarmup;
    /// <summary>
    /// Flag and start time of the current jump zoom; normal distance and field of view return only
    /// 3 seconds after that start, or sooner on landing or near the ground.
    /// </summary>
    bool previousFrameWaszoomingOut = false;
    /// <summary>
    /// Seconds in mode 1, counted from changedToCampos1OffsetTime, which is stamped whenever
    /// previousFrameCamPos was not 1; it keeps its old value in other modes.
    /// </summary>
    float changedToCamPos1Timespan;
    float previousFrameCamPos = 0;
    float changedToCampos1OffsetTime;
    float zoomOutTimeStartTimeOffset;
    int camspeed;    
    int ticks;
    bool t;
    bool ckey;
    bool firsttime;
    /// <summary>
    /// Extra height used only in mode 1, set each LateUpdate to 1 when motorInput is zero or more
    /// and to 25 when it is negative.
    /// </summary>
    float height1 = 1;
    public float temp1 = 50;
    public float temp2 = 50;
    public float cameraspeed = 2;
    public float UnusedTimer;    
    public float calculatetime;
    bool ones = true;
    bool introSkipPressed;
    int savedCameraMode;
    bool fieldOfViewones = true;
    public bool cameraplayanimation;


	/// <summary>
	/// Lerp factors are multiplied by Time.deltaTime, so 5.5 at 60 fps closes about 9% of the gap
	/// per frame; the field-of-view targets are degrees and are reset each LateUpdate.
	/// </summary>
	float zoomSmoothing = 5.5f;
	float zoomFovSmoothing = .5f;
	int zoomTargetFovForSideviewCam = 63;
	int zoomTargetFovForCloseupCam = 61;
	int normalTargetFov = 59;
	int zoomTargetFov = 59;
	
    public bool camerabreakanimation;
	
	EndofControl endOfControl;
	
	Car car;
	
	float motorInput;
    public Countdown countdown;

    Transform savedTarget;
    Quaternion currentRotation;
    float currentHeight;
    float wantedHeight;
    float currentRotationAngle;
    float wantedRotationAngle;
    
    /// <summary>
    /// Order matters: target is saved into savedTarget before it is cleared, and the Inspector mode
    /// is saved into savedCameraMode before mode 5 replaces it.
    /// </summary>
    public void Start() 
	{
		if(isRunningOnMobile && shouldReduceCamRectHeightOnMobile) {
			//moves the camera view down if is mobile:
			camera.rect = new Rect(0, 0.1f, 1, 0.8f);
		}
		
		
		endOfControl = (EndofControl) FindObjectOfType(typeof(EndofControl));
		
		useGUILayout = false;
        car = (Car)FindObjectOfType(typeof(Car));
        //savedTarget is the original target of the camera 
        savedTarget = target;

        target = null;
        Blackbox.cameratocar = 0;
        savedCameraMode = changecameratarget;
        changecameratarget = 5;
	}
    
    public void FixedUpdate()
    {      
        
        // Nothing runs while paused, nor once the player has been flagged stuck for more than 2
        // seconds; LateUpdate uses the same guard.
        if(Time.timeScale <= 0) return;
        if(Blackbox.gamePlayPlayerIsStuck && Time.time > Blackbox.playerStuckOffsetTime + 2) return;
        
        lastcheckpoint_collider.x = Blackbox.uni_check_x;
        lastcheckpoint_collider.y = Blackbox.uni_check_y;
        lastcheckpoint_collider.z =  Blackbox.uni_check_z - 150;
        
        calculatetime += 2 * Time.deltaTime;
        
        // shake and camerabreakanimation are one-shot requests: each is cleared before its clip
        // plays, so a clip starts once per request.
        if(shake == true) {
			shake = false;
			animation.Play("camerashaking");
		}
		
		if(camerabreakanimation == true) {
			camerabreakanimation = false;
			animation.Play("camerabrakeanimation");
		}
		
        // The intro clip is named after the loaded level; while it plays, every state runs at
        // cameraspeed, double speed with the default 2.
        if (animation.IsPlaying(Application.loadedLevelName))
        {
            foreach (AnimationState anim  in animation)
            {
                anim.speed = cameraspeed;
            }
        }
        // The intro ends when that clip stops or MenuEnter skips it; ones makes the handoff run
        // once, restoring target and mode, starting the countdown and moving the camera to the
        // reset point.
        if (animation.IsPlaying(Application.loadedLevelName) == false || Input.GetButtonDown("MenuEnter")==true || introSkipPressed)
            if (ones == true)
        {
            target = savedTarget;
            Blackbox.gameplayDisplayInfo = 1;
            Blackbox.cameratocar = 1;            
            changecameratarget = savedCameraMode;
            countdown.star= true;
            ones = false;
            animation.Stop();
            transform.position = lastcheckpoint_collider;
        }
        
        if(cameraplayanimation == true) {       
        	foreach (AnimationState anim  in animation)
            {
                anim.speed = 0.5f;
            }
        }
        
        previousFrameCamPos = changecameratarget;
    }
    
    public void changeCamTo(int camNum){
    	if(camNum == 1){
    		firsttime = true;
            ckey = true;
            changecameratarget = 1;
            camerawait = 0;
    	}
    	if(camNum == 2){
    		firsttime = true;
		   	ckey = true;
		    changecameratarget = 2;
		    camerawait = 0;
    	}
    	if(camNum == 3){
    		firsttime = true;
		    ckey = true;
		    changecameratarget = 3;
		    camerawait = 0;
    	}
    }
    
    public void LateUpdate()
    {
    	float cameraSpeedLimit = 1;
    	int cameraSpeedLowLimit = 0;
    	if (Time.timeScale <= 0) return;
    	if(Blackbox.gamePlayPlayerIsStuck && Time.time > Blackbox.playerStuckOffsetTime + 2) return;
    	// keeps a skip press made in a frame without a fixed step for the next FixedUpdate
    	if (ones && Input.GetButtonDown("MenuEnter")) introSkipPressed = true;
      
            // Lockkey gates input, checkpoint resets and per-mode distance and height; while it is
            // 0 the camera is still placed with the last values.
            if (Blackbox.Lockkey != 0)
            {
            	// Stuck reset consumes the flag and jumps the camera to the reset point; height1
            	// is set again further down in this same call.
            	if(Blackbox.PlayerStuck_camera == 1){
        			Blackbox.PlayerStuck_camera = 0;	
        			height1 = 100;
        			transform.position = lastcheckpoint_collider;
            	}
                // Retry moves the camera back only after a checkpoint has been reached and its z
                // exceeds 150, so the reset point's z stays positive.
                if (endOfControl.isRetryButtonPressed() && Blackbox.gameplayAlreadyTriggeredACheckpoint != 0 && Blackbox.uni_check_z > 150) {
                    transform.position = lastcheckpoint_collider;
                }
            if (motorInputWarmup>= 25) motorInput = car.motorInput;
            motorInputWarmup += 0.1f;
            // changes camera sides with pressing the "c"
            
            if (Input.GetKeyDown("c") && ckey == false)
            {
            	Blackbox.setAutoSwitchCamPerspectivesEnabledOnlyForThisLevel(false);
                firsttime = true;
                ckey = true;               
                changecameratarget ++;
                camerawait = 0;
                if (changecameratarget > 3)
                    changecameratarget = 1;
            }
            // Axis above 0.5 picks mode 1, below -0.5 mode 2, either direction of the second axis
            // mode 3; while held, the label keeps restarting every call.
            if(Input.GetAxis("ChangeCamera1And2") > 0.5f) {
            	Blackbox.setAutoSwitchCamPerspectivesEnabledOnlyForThisLevel(false);
            	changeCamTo(1);
            }else if(Input.GetAxis("ChangeCamera1And2") < -0.5f) {
            	Blackbox.setAutoSwitchCamPerspectivesEnabledOnlyForThisLevel(false);
            	changeCamTo(2);
            }else if(Mathf.Abs(Input.GetAxis("ChangeCamera3And4")) > 0.5f) {
            	Blackbox.setAutoSwitchCamPerspectivesEnabledOnlyForThisLevel(false);
            	changeCamTo(3);
            }
              
            
            //changes the cmara slot
            if (changecameratarget == 3){
            	// Slot mode eases distance to 100 after more than 5 seconds airborne, otherwise to
            	// 90; height and yaw offset are set directly.
            	if(car.inAir == true && car.inAirTimespan > 5){
					distance = Mathf.Lerp(distance, 100, Time.deltaTime * zoomSmoothing);
				}else{
            		distance = Mathf.Lerp(distance, 90, Time.deltaTime * zoomSmoothing);
				}               
                height = -3.5f;
				CameraYawOffset = 49;
            }
            // changes the first and second race camera
            if (changecameratarget == 1)
            {
            	if(previousFrameCamPos != 1) {
            		changedToCampos1OffsetTime = Time.time;
            		}else{
            			changedToCamPos1Timespan = Time.time - changedToCampos1OffsetTime;
            		}
            	
            	// Long-jump test: 1.5 s airborne at 65 above ground passes, while 2 s at 50 fails
            	// until 3 s. After more than 1 s in mode 1 it eases toward distance 150 and height
            	// 35, otherwise toward 120 and 20 once the zoom hold has ended.
            	if(car.inAir == true) {
            		if(
            		(car.inAirTimespan > 1 && car.distanceFromGround > 60) ||
            		(car.inAirTimespan > 3 && car.distanceFromGround > 40) ||
            		(car.inAirTimespan > 7 && car.distanceFromGround <= 37)
            		) {
            			if(changedToCamPos1Timespan > 1) {
		            				distance = Mathf.Lerp(distance, 150, Time.deltaTime * zoomSmoothing);
									height = Mathf.Lerp(height, 35, Time.deltaTime * zoomSmoothing);
            			}else {
            				// Hold guard: back toward 120 and 20 only 3 seconds after the zoom
            				// began, on landing, within 5 of the ground or before car control
            				// starts.
            				if(Time.time > zoomOutTimeStartTimeOffset + 3 || !car.inAir || car.distanceFromGround <= 5 || Blackbox.startcarcontrol == 0) {
		            			distance = Mathf.Lerp(distance, 120, Time.deltaTime * zoomSmoothing);
								height = Mathf.Lerp(height, 20, Time.deltaTime * zoomSmoothing);
							}
            			}
            		}else {
            			if(Time.time > zoomOutTimeStartTimeOffset + 3 || !car.inAir || car.distanceFromGround <= 5 || Blackbox.startcarcontrol == 0) {
		            		distance = Mathf.Lerp(distance, 120, Time.deltaTime * zoomSmoothing);
							height = Mathf.Lerp(height, 20, Time.deltaTime * zoomSmoothing);
						}
            		}
            	}else {
            		if(Time.time > zoomOutTimeStartTimeOffset + 3 || !car.inAir || car.distanceFromGround <= 5 || Blackbox.startcarcontrol == 0) {
		            	distance = Mathf.Lerp(distance, 120, Time.deltaTime * zoomSmoothing);
						height = Mathf.Lerp(height, 20, Time.deltaTime * zoomSmoothing);
					}
            	}
				CameraYawOffset = 1; 
            }
            //changes the offset camera
            if (changecameratarget == 2)
            {
				distance = Mathf.Lerp(distance, 90, Time.deltaTime * zoomSmoothing);
				height = Mathf.Lerp(height, 20, Time.deltaTime * zoomSmoothing);
                CameraYawOffset = 40;
            }
            //this is how the side view looks like
            if(changecameratarget == 4) 
            	distance = Mathf.Lerp(distance, 30, Time.deltaTime * zoomSmoothing);
            if (Input.GetKeyDown("c") == false)
                ckey = false;

            
            //if car motor is on and if the race camera is on
            //it makes camera go down for a moment
            if(car.motorInput >= 0) {
                    height1 = 1;
            }
            else {
                height1 = 25;
                if (car.motorInput < 0 && changecameratarget == 2)
                    height = 20;
            }           
        	
        }

        //camspeed=1 if player is holding the car motor on
        if(car.motorInput > 0)
            camspeed = (int) cameraSpeedLimit;
        else
            camspeed = cameraSpeedLowLimit;

		// On mobile 10.3 is taken off every limit; the int targets truncate, so 63 becomes 52, 61
		// becomes 50 and 59 becomes 48.
		float cameraNormalFov = 59;
		float cameraMaxFovLimit = 70;
		float cameraMinFovLimit = 60;
		zoomTargetFovForSideviewCam = 63;
		zoomTargetFovForCloseupCam = 61;
		normalTargetFov = 59;
		zoomTargetFov = 59;
		
		if(isRunningOnMobile && shouldReduceCamRectHeightOnMobile) {
			//adapts the camera fov to mobile:
			cameraNormalFov -= 10.3f;
			cameraMaxFovLimit -= 10.3f;
			cameraMinFovLimit -= 10.3f;
			
			zoomTargetFovForSideviewCam = (int) (zoomTargetFovForSideviewCam - 10.3f);
			zoomTargetFovForCloseupCam = (int) (zoomTargetFovForCloseupCam - 10.3f);
			normalTargetFov = (int) (normalTargetFov - 10.3f);
			zoomTargetFov = (int) (zoomTargetFov - 10.3f);
		}
		
		
        // if the camera speed is 1 than the camera field of view becomes 70 by
        // added one in every frame; if it's 60 than it becomes 59 by extracted one each frames
        if ((Blackbox.gameplayCurrentPowerBoosterValue < 1f && car.boostUseAttemptByPlayer && camspeed != 0) || (Blackbox.uni_powerExplosion < 1f))
        {        	
            if (camera.fieldOfView >= cameraNormalFov && camera.fieldOfView <= cameraMaxFovLimit)
            camera.fieldOfView = camera.fieldOfView + 1f;
        }
        else
        {	
        		
            // Otherwise narrows 1 per call on the ground or within 37 of it, stopping once below
            // 60, so desktop settles at 59.
            if(car.inAir == false || (car.inAir && car.distanceFromGround <= 37)) {
            
		            if (camera.fieldOfView >= cameraMinFovLimit)
		            	camera.fieldOfView = camera.fieldOfView - 1f;
            }
            
	            ticks++;
	            if(car.inAir == true) {
		            if(
		            		(car.inAirTimespan > 1 && car.distanceFromGround > 60) ||
		            		(car.inAirTimespan > 3 && car.distanceFromGround > 40) ||
		            		(car.inAirTimespan > 7 && car.distanceFromGround <= 37)
		            		) {
		            		
						            	// Zoom target is 63 outside slot mode once
						            	// changedToCamPos1Timespan exceeds 1, else 61 plus 0.3 per
						            	// airborne second, truncated, so 10 seconds gives 64.
						            	if(changecameratarget != 3 && changedToCamPos1Timespan > 1) zoomTargetFov = zoomTargetFovForSideviewCam;
										else zoomTargetFov = (int) (zoomTargetFovForCloseupCam + (car.inAirTimespan * 0.3f));
		            		
		            			if(previousFrameWaszoomingOut == false) {
		            				previousFrameWaszoomingOut = true;
		            				zoomOutTimeStartTimeOffset = Time.time;
		            			}
		            			
		            			// Eases down while more than 1 degree above the target, otherwise
		            			// snaps to it, which also jumps up from below.
		            			if(camera.fieldOfView > (zoomTargetFov + 1)) camera.fieldOfView = Mathf.Lerp(camera.fieldOfView, zoomTargetFov, Time.deltaTime * zoomFovSmoothing);
		            			else camera.fieldOfView = zoomTargetFov;
		            }else {
		            	// After the hold, returns to normal at a quarter of that rate, snapping
		            	// once within 1 degree.
		            	if(Time.time > zoomOutTimeStartTimeOffset + 3 || !car.inAir || car.distanceFromGround <= 5 || Blackbox.startcarcontrol == 0) {
		            		previousFrameWaszoomingOut = false;
		            		if(camera.fieldOfView > (normalTargetFov + 1)) camera.fieldOfView = Mathf.Lerp(camera.fieldOfView, normalTargetFov, Time.deltaTime * (zoomFovSmoothing * 0.25f));
		            		else camera.fieldOfView = normalTargetFov;
		            	}
		            }
		            
		            
		            
	            }
	            
	            if(car.inAir == false) {
	            	previousFrameWaszoomingOut = false;
	            	zoomOutTimeStartTimeOffset = 0;
	            }
	            
        }



                //if changecamera target is 1 then follow the destination
                if (changecameratarget == 1)
                {
                    // Calculate the current rotation angle
                    wantedRotationAngle = -target.eulerAngles.y - TargetYawOffset;

                    wantedHeight = target.position.y + height;

                    // Yaw is reset to 300 each call before the offset is added, so the camera's
                    // direction from the car ignores the car's heading; LookAt changes it only
                    // until the next call.
                    transform.eulerAngles = new Vector3(transform.eulerAngles.x, 300, transform.eulerAngles.z);
                    currentRotationAngle = transform.eulerAngles.y + CameraYawOffset;
                    currentHeight = transform.position.y;

                    currentHeight = Mathf.Lerp(currentHeight, wantedHeight + height1, heightDamping * Time.deltaTime);

                    // Convert the angle into a rotation
                    currentRotation = Quaternion.Euler(0, currentRotationAngle, 0);

                    // Set the position of the camera on the x-z plane to:
                    // distance meters behind the target
                    transform.position = target.position;
                    // With yaw 300 and distance 120 this puts the camera about 103.9 in x and -60
                    // in z from the target.
                    transform.position -= currentRotation * Vector3.forward * distance;

                    // Set the height of the camera
                    transform.position = new Vector3(transform.position.x,currentHeight,transform.position.z);

                    // Always look at the target
                    transform.LookAt(target);
                }
 
                // Modes 2 to 4 share this placement without height1; mode 5 skips both branches,
                // so the cleared target is not read during the intro.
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
                    transform.position = new Vector3(transform.position.x,currentHeight,transform.position.z);

                    // Always look at the target
                    transform.LookAt(target);
                }
    }

    /// <summary>
    /// Names the new mode at the bottom left for 150 calls after a switch; mode 4 has no label.
    /// </summary>
    public void OnGUI()
    {
        if (Time.timeScale <= 0) return;
        if (guiskin)
            GUI.skin = guiskin;
        else
            Debug.Log("StartMenuGUI : GUI Skin object Missing!");
            
        if (changecameratarget == 1 && firsttime == true)
        {
            if (camerawait < 15)
             GUI.Label(new Rect(100, Screen.height - 30, 200, 200), "Race Camera");
           camerawait += 0.1f;
        }
        if (changecameratarget == 2 && firsttime == true)
        {
            if (camerawait < 15)
                GUI.Label(new Rect(100, Screen.height - 30, 200, 50), "Offset Camera Left");
            camerawait += 0.1f;
        }
        if (changecameratarget == 3 && firsttime == true)
        {
            if (camerawait < 15)
                GUI.Label(new Rect(100, Screen.height - 30, 200, 50), "Slot Camera Left");
            camerawait += 0.1f;
        }
    }
}
