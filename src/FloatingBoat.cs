/*
 * Floats a rigidbody boat on a FloatableWater surface. Each physics step it lifts the hull in
 * proportion to how deep it sits, pushes with a propeller while that is under the surface, and
 * applies water drag, air drag and rudder torque. The water is known only through OnTriggerStay,
 * which stores it, and FixedUpdate clears it after use, so the forces stop once no water trigger
 * reports contact. A collision with an object carrying Brige_mov_x replaces the boat with an
 * explosion and six spawned pieces.
 */
using UnityEngine;

[System.Serializable]
[RequireComponent(typeof(AudioSource))]
public class FloatingBoat : MonoBehaviour
{


	public GameObject objec1;
	public GameObject objec2;
	public GameObject objec3;
	public GameObject objec4;
	public GameObject objec5;
	public GameObject objec6;
	public GameObject explosion;
	private Vector3 dragForces;
	private float motor;
	private Vector3 buoyancyPos;
	private float steer;
	private float percentUnderWater;
	public int mass;
	public float engineForce;
	public int rudder;
	public int propellerTurningAngle;
	public Vector3 drag;
	public float angularDrag;
	public float cogY;
	public Vector3 size;
	public int volume;
	public Transform engineSpume;
	private bool ones;
	public bool ones1;
	private float onescount;
	private bool queryUserInput;
	private float rpmPitch;
	private FloatableWater waterSurface;
	public Texture2D tex;
	public bool display;
	public bool display1;
	public bool display2;
	private Vector3 dragDirection;
	private Vector3 dragAttackPosition;
	private float forwardVelo;
	private float depth;
	private Vector3 propellerPos;
	private Vector3 propellerPosGlobal;
	private float distanceFromWaterLevel;
	private float steeringAngle;
	private Vector3 propellerDir;
	
	public FloatingBoat ()
	{
		mass=3000;
		engineForce=10000;
		rudder=40;
		propellerTurningAngle=20;
		drag=new Vector3(6,4,0.2f);
		angularDrag=0.8f;
		cogY=-0.5f;
		size=new Vector3(3,3,10);
		volume=9000;
		queryUserInput=true;
		display2=true;
	}
	
	public virtual void  Start (){
		collider.material.staticFriction = 1.7f;
		collider.material.frictionCombine = PhysicMaterialCombine.Minimum;
		collider.material.staticFriction2 = 1.7f;
		useGUILayout = false;
		// When there is no ConfigurableJoint, the existing body is destroyed at once and a new one
		// is added before mass and centre of mass are set on it.
		if (!GetComponent(typeof(ConfigurableJoint))){
			if(rigidbody)
				DestroyImmediate(rigidbody);
			gameObject.AddComponent(typeof(Rigidbody));
		}
		
		rigidbody.mass = mass;
		rigidbody.angularDrag = angularDrag;
		
		Vector3 centerOfMass = rigidbody.centerOfMass;
		centerOfMass.y = cogY;
		rigidbody.centerOfMass = centerOfMass;
		rigidbody.interpolation = RigidbodyInterpolation.Interpolate;
		audio.loop = true;
		audio.Play();
		
		if(engineSpume!=null && engineSpume.particleEmitter==null){
			Debug.Log("The Engine Spume GameObject needs to have a ParticleEmitter Component!");
			engineSpume = null;
		}
		if(GetComponentInChildren(typeof(Collider))==null)
			Debug.Log("The Boat needs a collider to float on the water!");
		
	}
	
	public virtual void  GetStatus ( GUIText status  ){
	}
	
	public virtual void  GetControlString ( GUIText info  ){
	}
	
	public virtual void  SetupCamera (){
	}
	
	public virtual void  SetEnableUserInput ( bool enableInput  ){
		queryUserInput=enableInput;
	}
	
	public virtual void  FixedUpdate (){
		// Skips the step while time is stopped through timeScale, or when no water contact has
		// been reported since the last step.
		if(Time.timeScale<=0)
			return;
		
		if (waterSurface == null)
			return;
	
		motor = 0;
		steer = 0;

		float waterLevel = waterSurface.collider.bounds.max.y;
		distanceFromWaterLevel = transform.position.y - waterLevel;
		
		// Fraction of hull height under water, from 0 to 1: with size.y 3, a centre 1.5 above the
		// surface gives 0, level with it gives 0.5, and 1.5 below gives 1.
		percentUnderWater = Mathf.Clamp01((-distanceFromWaterLevel + 0.5f * size.y) / size.y);
		
		// The lift point moves toward whichever end or side tilts lower (forward.y > 0 moves it
		// aft), so the upward force there tends to level the hull; the three sine terms then sway
		// it with the water's wave motion.
		buoyancyPos = transform.TransformPoint(-new Vector3(transform.right.y * size.x * 0.5f, 0, transform.forward.y * size.z * 0.5f));
		
		buoyancyPos.x +=  waterSurface.waveXMotion1 * Mathf.Sin(waterSurface.waveFreq1 * Time.time) + waterSurface.waveXMotion2 * Mathf.Sin(waterSurface.waveFreq2 * Time.time) + waterSurface.waveXMotion3 * Mathf.Sin(waterSurface.waveFreq3 * Time.time);
		buoyancyPos.z +=  waterSurface.waveYMotion1 * Mathf.Sin(waterSurface.waveFreq1 * Time.time) + waterSurface.waveYMotion2 * Mathf.Sin(waterSurface.waveFreq2 * Time.time) + waterSurface.waveYMotion3 * Mathf.Sin(waterSurface.waveFreq3 * Time.time);
			
		// Gravity points down, so negating it gives an upward push: with volume 9000 and half the
		// hull submerged, that is about 44,100 N against the 3000 kg boat's weight of about 29,400
		// N.
		rigidbody.AddForceAtPosition(-volume * percentUnderWater * Physics.gravity, buoyancyPos);
		
		propellerPos = new Vector3(0, -size.y * 0.5f, -size.z * 0.5f);
		
		propellerPosGlobal = transform.TransformPoint(propellerPos);
		
		if(propellerPosGlobal.y < waterLevel ){
		
		steeringAngle = steer * propellerTurningAngle * Mathf.Deg2Rad;
	
		// Rotates the forward axis about the boat's up axis by the steering angle; a positive
		// steer tilts the thrust toward -transform.right.
		propellerDir =  transform.forward * Mathf.Cos(steeringAngle) -  transform.right * Mathf.Sin(steeringAngle);
	
	
		rigidbody.AddForceAtPosition(propellerDir * engineForce * motor, propellerPosGlobal);
		
		if(engineSpume!=null){
		engineSpume.position=propellerPosGlobal;
		var  wDepth  = waterLevel - 0.5f;
		Vector3 spumePosition = engineSpume.position;
		spumePosition.y=wDepth;
		engineSpume.position=spumePosition;
	
		engineSpume.particleEmitter.worldVelocity = rigidbody.velocity * 0.5f - propellerDir * 10 * motor + Vector3.up * 3 * Mathf.Clamp01(motor);
		engineSpume.particleEmitter.minEmission = Mathf.Abs(motor) * 3;
		engineSpume.particleEmitter.maxEmission = Mathf.Abs(motor) * 3;

		engineSpume.particleEmitter.Emit();
		}
			
			}
		
		dragDirection = transform.InverseTransformDirection(rigidbody.velocity);
	
		// Local velocity is scaled per axis by drag (6, 4, 0.2 by default), so sideways motion is
		// resisted 30 times as strongly as forward motion.
		dragForces =  -Vector3.Scale(dragDirection, drag);
		
		//water friction

		depth =  Mathf.Abs(transform.forward.y) * size.z * 0.5f + Mathf.Abs(transform.up.y) * size.y * 0.5f;
		
		dragAttackPosition = new Vector3(transform.position.x, waterLevel - depth, transform.position.z);
		// Multiplying by speed makes water drag grow with the square of velocity. The last factor
		// blends from 1 when dry to waterDragFactor when fully submerged, and the force acts below
		// the water line at a depth estimated from the tilt.
		rigidbody.AddForceAtPosition(transform.TransformDirection(dragForces) * rigidbody.velocity.magnitude * (1 + percentUnderWater * (waterSurface.waterDragFactor - 1)), dragAttackPosition);
		//Air Friction
		rigidbody.AddForce(transform.TransformDirection(dragForces) * 500);

		//Guidance
		forwardVelo = Vector3.Dot(rigidbody.velocity, transform.forward);
		// Turning torque grows with the square of forward speed, so the rudder does nothing while
		// the boat has no forward motion.
		rigidbody.AddTorque(transform.up * forwardVelo * forwardVelo * rudder * steer);
		
		audio.volume = 0.3f + Mathf.Abs(motor);
		
		rpmPitch = Mathf.Lerp(rpmPitch, Mathf.Abs(motor), Time.deltaTime * 0.4f);
		
		audio.pitch = 0.3f + 0.7f * rpmPitch;
		
		waterSurface = null;
		
		if(ones)		onescount+=1;
		if(onescount>=12)		ones = false;
		if(display1)		display = false;					
	}
	
	public virtual void  OnTriggerStay ( Collider coll  ){
		if(coll.gameObject.GetComponent(typeof(FloatableWater)) != null)
			waterSurface = (FloatableWater)coll.gameObject.GetComponent(typeof(FloatableWater));
	}
	
	public virtual void  Detonate (){
	
		// Disabling the component stops FixedUpdate, so the boat no longer gets buoyancy, thrust
		// or drag; clearing the tag removes it from the "MissileTarget" tag.
		enabled = false;
		if(tag == "MissileTarget")
			tag = "";
	
	}
	
	public virtual void  OnCollisionEnter ( Collision collisionInfo  ){
		Brige_mov_x target = (Brige_mov_x)collisionInfo.gameObject.GetComponent(typeof(Brige_mov_x));
		
		
		if(target){
			GameObject obje = (GameObject)Instantiate(explosion,transform.position,transform.rotation);
	
			GameObject obj1 = (GameObject)Instantiate(objec1, transform.position, transform.rotation);
			GameObject obj2 = (GameObject)Instantiate(objec2, transform.position, transform.rotation);
			GameObject obj3 = (GameObject)Instantiate(objec3, transform.position, transform.rotation);
			GameObject obj4 = (GameObject)Instantiate(objec4, transform.position, transform.rotation);
			GameObject obj5 = (GameObject)Instantiate(objec5, transform.position, transform.rotation);
			GameObject obj6 = (GameObject)Instantiate(objec6, transform.position, transform.rotation);
		
			Destroy(gameObject);
		}
		ones = true;
		ones1 = true;
		// display2 makes this one-shot, so only the first collision turns display on.
		if(display2){
			display = true;
			display2 = false;
		}
		
	}
	
	public virtual void  OnCollisionStay ( Collision coll  ){
	}
	
	public virtual void  OnGUI (){
	}
}
