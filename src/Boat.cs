using System;
using UnityEngine;

[RequireComponent (typeof(AudioSource))]
[Serializable]
public class Boat : MonoBehaviour
{
	public GameObject objec1;
	public GameObject objec2;
	public GameObject objec3;
	public GameObject objec4;
	public GameObject objec5;
	public GameObject objec6;
	public GameObject explosion;
	public Texture2D[] holdenter;

	private Car car;
	
	[HideInInspector]
	public float timespanAtWhichLastTouchedPlayer = 0.0f;
	
	private bool alreadyDidInitalBringingCloseToWaterSurface = false;
	[HideInInspector]
	public bool contactWithCar;
	public bool display = false;
	public int mass = 3000;
	public float engineForce = 10000.0f;
	public int rudder = 40;
	public int propellerTurningAngle = 20;
	public Vector3 drag = new Vector3(6, 4, 0.2f);
	public float angularDrag = 0.8f;
	public float cogY = -0.5f;	
	public Vector3 size = new Vector3(3,3,10);
	public int volume = 9000;
	public Transform engineSpume;
	
	private bool ones = false;
	public bool ones1 = false;
	private float onescount = 0.0f;
	
	private bool queryUserInput = true;

	// non accessible variables
	private float rpmPitch = 0.0f;
	
	private FloatableWater waterSurface;
	
	public bool display1 = false;

	public bool display2 = true;
	
	public AudioClip impact;
	
	private bool sound = true;
	
	private int backgoundimageroll4;
	private int imageflow;
	private float imageflow1;
	
	private float waterLevel;
	private Vector3 buoyancyPos;
	private float percentUnderWater;
	
	private Vector3 propellerDir;
	private float steeringAngle;
	private Vector3 propellerPos;
	private Vector3 propellerPosGlobal;
	
	private Vector3 dragForces;
	private Vector3 dragDirection;	
	private float steer;
	private Vector3	dragAttackPosition;
	
	private float forwardVelo;
	private float depth;
	private float distanceFromWaterLevel;
	[HideInInspector]
	public float motor = 0.0f;
	
	public GameObject boatcollider;
	
	private int ticks = 0;
	private Vector3 carNotedPos;
	
	
	public virtual void GetStatus (GUIText status) { }
	public virtual void GetControlString (GUIText info) { }
	public virtual void SetupCamera () { }

	public virtual void SetEnableUserInput(bool enableInput) { queryUserInput = enableInput; }
	
	public virtual void Update() {
		ticks ++;
	}
	
	
	public virtual void Start ()
	{
		car = FindObjectOfType(typeof(Car)) as Car;
		useGUILayout = false;
		if (!GetComponent(typeof(ConfigurableJoint)) && GetComponent("Rigidbody")) DestroyImmediate(GetComponent("Rigidbody"));
		
		boatcollider = GameObject.Find("Boat Collider(Clone)");
		if (gameObject.rigidbody == null) gameObject.AddComponent("Rigidbody");
		rigidbody.mass = mass;
		rigidbody.angularDrag = angularDrag;
		rigidbody.centerOfMass = new Vector3(rigidbody.centerOfMass.x, cogY, rigidbody.centerOfMass.z);
		rigidbody.interpolation = RigidbodyInterpolation.Interpolate;
		
		if(engineSpume!=null && engineSpume.particleEmitter == null) {
			Debug.Log("The Engine Spume GameObject needs to have a ParticleEmitter Component!");
			engineSpume = null;
		}
		if(GetComponentInChildren(typeof(Collider)) == null) Debug.Log("The Boat needs a collider to float on the water!");
	}
	
	public virtual void FixedUpdate ()
	{
		if(Time.timeScale>0)
		{
			// EXAMPLE FOR AUTOMATIC SOUND CONTROLL BY GAME SETTINGS
			audio.volume = Blackbox.gameSettingsMasterVolume;
			
			// BRING BOAT ONLY ONCE CLOSE TO WATER SURFACE
			if (!alreadyDidInitalBringingCloseToWaterSurface)
			{
				// assign waterSurface once
				if (!waterSurface) waterSurface = FindObjectOfType(typeof(FloatableWater)) as FloatableWater;
				
				if (waterSurface && !alreadyDidInitalBringingCloseToWaterSurface)
				{
					//Move it closer to water surface:
					waterLevel = waterSurface.collider.bounds.max.y;
					transform.position = new Vector3(transform.position.x, 
								waterLevel + 6.0f,
								transform.position.z);
					alreadyDidInitalBringingCloseToWaterSurface = true;
				}
			}
			
			if(waterSurface==null) return;

			// APPLY THROTTLE 
			motor = 0.000f;
			
			// GET USER INPUT THROTLE AND STEERING
			
			if(ones1 == true ){
				if(Input.GetButton("MenuEnter") || Input.GetButton("DriveBoat")) {
         			collider.material.staticFriction = 2;
					collider.material.frictionCombine = PhysicMaterialCombine.Average;
					motor = 0.8f;
					
				if(contactWithCar == true && car!=null && car.motorInput > -0.9f && car.motorInput < 0.9f){
				if(display1 == false)
				{
				if(car.motorSpeed < 0) car.motorSpeed = car.motorSpeed * 0.852595f;
					if(car.rigidbody.velocity.z < 0) car.rigidbody.velocity = new Vector3(car.rigidbody.velocity.x, car.rigidbody.velocity.y, car.rigidbody.velocity.z * 0.99f);
					if(car.scriptWheelFL.speed < 0 ) car.scriptWheelFL.speed = car.scriptWheelFL.speed * 0.9f;
					if(car.scriptWheelBL.speed < 0 ) car.scriptWheelBL.speed = car.scriptWheelBL.speed * 0.9f;
				}
			}
			
			}
			
			}
			
			if(!Input.GetButton("MenuEnter") && !Input.GetButton("DriveBoat"))
			{
			if(rigidbody.velocity.z > 0) rigidbody.velocity = new Vector3(rigidbody.velocity.x, rigidbody.velocity.y, rigidbody.velocity.z - 2.0f);
			}

			steer = 0.0f;

			// APPLY BUOYANCY
			// Our height relative to water.
			waterLevel = waterSurface.collider.bounds.max.y;
			distanceFromWaterLevel = transform.position.y - waterLevel;
			percentUnderWater = Mathf.Clamp01((-distanceFromWaterLevel + 0.5f*size.y)/size.y);
			// Position where the buoyancy force is applied.
			// The buoyancy force is applied at the bottom of the floating box approximation.
			buoyancyPos = transform.TransformPoint(-new Vector3(transform.right.y * size.x, 0, transform.forward.y * size.z));
			// Add Wave Motion to buoyancy position
			buoyancyPos.x += (  waterSurface.waveXMotion1 * Mathf.Sin(waterSurface.waveFreq1*Time.time) + waterSurface.waveXMotion2 * Mathf.Sin(waterSurface.waveFreq2*Time.time) + waterSurface.waveXMotion3 * Mathf.Sin(waterSurface.waveFreq3*Time.time) );
			buoyancyPos.z += (  waterSurface.waveYMotion1 * Mathf.Sin(waterSurface.waveFreq1*Time.time) + waterSurface.waveYMotion2 * Mathf.Sin(waterSurface.waveFreq2*Time.time) + waterSurface.waveYMotion3 * Mathf.Sin(waterSurface.waveFreq3*Time.time) );
			// Apply buoyancy
			rigidbody.AddForceAtPosition(-volume * percentUnderWater * Physics.gravity, buoyancyPos);

			// APPLY ENGINE DRIVE FORCE
			// Position relative to the cog where the engine is able to push.
			propellerPos = new Vector3(0.0f, -size.y*0.5f, -size.z*0.5f);
			// Same position but in world coordinates.
			propellerPosGlobal = transform.TransformPoint(propellerPos);
			// If the position is under water get wet and apply propeller force.
			if(propellerPosGlobal.y < waterLevel)
			{
				// The turning angle depends on the steering
				steeringAngle = steer * propellerTurningAngle * Mathf.Deg2Rad;
				propellerDir = transform.forward*Mathf.Cos(steeringAngle) - transform.right*Mathf.Sin(steeringAngle);
				// Apply the engine force at engine position in forward direction
				rigidbody.AddForceAtPosition(propellerDir * engineForce * motor, propellerPosGlobal);
				// Engine Spume?
				if(engineSpume!=null && (Input.GetButton("MenuEnter") || Input.GetButton("DriveBoat")))
					{
					
					if(sound==true)
					{
						sound = false;
					}
					
					
					// Turn emitter position to water level and set particles to move according to the engine force
					engineSpume.position = transform.position;
					engineSpume.position = new Vector3(engineSpume.position.x, transform.position.y-0.5f, engineSpume.position.z);
					engineSpume.particleEmitter.worldVelocity = rigidbody.velocity*0.5f - propellerDir*10 * motor + Vector3.up*3*Mathf.Clamp01(motor);
					engineSpume.particleEmitter.minEmission = Mathf.Abs(motor) * 3;
					engineSpume.particleEmitter.maxEmission = Mathf.Abs(motor) * 3;
					engineSpume.particleEmitter.Emit();
					}
					else
					sound = true;
					
			}

			// Make Boat act like a water vehicle by adding drag in local space.
			dragDirection = transform.InverseTransformDirection(rigidbody.velocity);
			dragForces = -Vector3.Scale(dragDirection, drag);
			// We compute the attack position by projecting approximations of certain points of the floating box into horizontal axis and take the most outer.
			// Depth of boat in water:
			depth = Mathf.Abs(transform.forward.y)*size.z*0.5f + Mathf.Abs(transform.up.y)*size.y*0.5f;
			// Assume model is fit into our floating box approximation.
			dragAttackPosition = new Vector3(transform.position.x, waterLevel - depth, transform.position.z);
			// Apply drag local space
			rigidbody.AddForceAtPosition(transform.TransformDirection(dragForces) * rigidbody.velocity.magnitude * (1.0f + percentUnderWater * (waterSurface.waterDragFactor-1)), dragAttackPosition);
			rigidbody.AddForce(transform.TransformDirection(dragForces)*500);


			// APPLY RUDDER MOMENT
			forwardVelo = Vector3.Dot(rigidbody.velocity, transform.forward);
			// The rudder moment multiplied by the rudder input yields the turn moment.

rigidbody.AddTorque(transform.up * forwardVelo*forwardVelo * rudder * steer);

			// AUDIO

			rpmPitch = Mathf.Lerp(rpmPitch, Mathf.Abs(motor), Time.deltaTime * 0.4f);

			// reset for next update
			waterSurface = null;
			
		if(ones == true ) onescount += 1;
		if(onescount >= 12 ) ones = false;
		
		
		if(display1 == true ) display = false;
		
		}
	}
	
	public virtual void OnTriggerStay (Collider coll) {
            if (coll.GetComponent(typeof(FloatableWater)) != null) {
                waterSurface = (coll.GetComponent(typeof(FloatableWater)) as FloatableWater);
            }
    }
	
	public virtual void Detonate () {
		enabled = false;
		
	    // if missile was target, we need to track for new target now.
	    if (tag=="MissileTarget") tag="";
	}

	public virtual void OnCollisionEnter (Collision collisionInfo) {
	
	  Brige_mov_x bridge = collisionInfo.gameObject.GetComponent(typeof(Brige_mov_x)) as Brige_mov_x;
			if(bridge != null)
	 {
	 Blackbox.boatsound = 1;
	
	GameObject blast;
			blast = Instantiate(explosion,transform.position,transform.rotation) as GameObject;
	GameObject rer;
			rer = Instantiate(objec1,transform.position,transform.rotation) as GameObject;	
	GameObject rer1;
			rer1 = Instantiate(objec2,transform.position,transform.rotation) as GameObject;
	GameObject rer2;
			rer2 = Instantiate(objec3,transform.position,transform.rotation) as GameObject;
	GameObject rer3;
			rer3 = Instantiate(objec4,transform.position,transform.rotation) as GameObject;
	GameObject rer4;
			rer4 = Instantiate(objec5,transform.position,transform.rotation) as GameObject;
	GameObject rer5;
			rer5 = Instantiate(objec6,transform.position,transform.rotation) as GameObject;	
			
			
			Destroy(gameObject);
				
				Destroy(boatcollider);
		alreadyDidInitalBringingCloseToWaterSurface = false;
			audio.PlayOneShot(impact);
			
	 }
	
	if(collisionInfo.gameObject.layer == 8)
	contactWithCar = true;
	ones = true;
		
		ones1 = true;
		
		if(display2 == true){
		if(display1 == false)
			{
				if(Blackbox.uni_camera_Blur == 0		) display = true;
				else display = false;
			}
		display2 = false;
		}
		
if(collisionInfo.gameObject.layer == 8)
timespanAtWhichLastTouchedPlayer = Time.time;

	}

	
	public virtual void OnCollisionStay (Collision coll) {
			
		if(coll.gameObject.layer == 8)
		{
			timespanAtWhichLastTouchedPlayer = Time.time;
			if(display1 == false)
			{
				if(Blackbox.uni_camera_Blur == 0		) display = true;
				else display = false;
			}
		
		contactWithCar = true;
		}
	}
	
	public virtual void OnGUI () {
	
	if(display == true)
	{
		customarrowplane();
		
		GUI.Label (new Rect(Screen.width / 2.5f, Screen.height - 100 , 200, 150),holdenter[0]);
	
		if(timespanAtWhichLastTouchedPlayer < Time.time -0.5f ) display = false;
		}
		
		
	}

	public virtual void OnCollisionExit (Collision other1) {
			
		if(other1.gameObject.layer == 8)
		{
		timespanAtWhichLastTouchedPlayer = Time.time;
		contactWithCar = false;
		}
	}

	public virtual void customarrowplane()
	{
		
		imageflow1 += 16 * Time.deltaTime;
				imageflow = (int)imageflow1;
				
				if (backgoundimageroll4 <= 99 ) backgoundimageroll4 = imageflow;
				
				if (backgoundimageroll4 >= 99 ) 
				{
				backgoundimageroll4 = 0;
				imageflow1 = 0; 
				}
	}


}
