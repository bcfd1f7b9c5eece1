/*
 * Keeps a ring buffer of foam particles, fills it while moving rigidbodies overlap this trigger,
 * and rebuilds one flat mesh from it every frame. Start must run first, since it allocates the
 * buffer and makes sure a mesh exists. Particle positions are stored relative to this object's
 * position with height set to zero. Each live particle becomes a quad whose vertex colour carries
 * its fading brightness.
 */
using UnityEngine;

[System.Serializable]
public class WaterSpume : MonoBehaviour
{
	
	/// <summary>
	/// When the buffer is full, the oldest slot is overwritten.
	/// </summary>
	public int maxParticles = 1024;
	/// <summary>
	/// Seconds for a particle spawned at intensity 1 to fade out, since intensity falls by
	/// deltaTime / maxLife each frame.
	/// </summary>
	public float maxLife = 16.0f;
	
	/// <summary>
	/// Next slot to write; wraps modulo maxParticles.
	/// </summary>
	private int index = 0;
	
	// temporary variables
	private float spawnAmount; 
	private Vector3 rnd;
	private float sizeFactor;
	/// <summary>
	/// Counts live particles to size the arrays, then is reset and reused as the quad cursor.
	/// </summary>
	private float segmentCount;
	private float intensity;
	
	// mesh data helper
	private Color[] colors;
	private int[] triangles;
	private Vector3[] vertices;
    private Vector2[] uvs;
	private Mesh mesh;
	
	private float size;
	private Vector3 ext1; 
	private Vector3 ext2;

	private Vector3 pos;
	private Rigidbody rb;
	
	public FoamParticle[] foam;
	
	// Use this for initialization
	public virtual void Start ()
	{
		// As a trigger, overlapping bodies raise OnTriggerStay and OnTriggerEnter without a
		// physical response.
		collider.isTrigger = true;
		foam = new FoamParticle[maxParticles];	
		
		for (var i = 0; i < maxParticles; i++)
			foam[i] = new FoamParticle();
		
		if ((GetComponent(typeof(MeshFilter)) as MeshFilter).mesh == null) 
			(GetComponent(typeof(MeshFilter)) as MeshFilter).mesh = new Mesh();
	} 
	
	
	
	public virtual void AddFoamParticles (Vector3 pos, Vector3 ext, float intensity)
	{

		pos -= transform.position;
		pos.y = 0;
		ext.y = 0;
		intensity = Mathf.Clamp01(intensity);

		// Example: extents of length 4 give sizeFactor 2; with intensity 0.5 and deltaTime 0.02,
		// spawnAmount = 0.5 * 2 * 0.02 * 50 = 1.
		sizeFactor = Mathf.Sqrt(ext.magnitude);
		
		if (sizeFactor < 1) 
			intensity *= sizeFactor;
		
		spawnAmount = intensity * sizeFactor * Time.deltaTime * 50;
		int spawnCount;
		spawnCount = (int)Mathf.Floor(spawnAmount);
		// The fractional part becomes one extra particle with that probability, so spawnAmount 2.3 yields
		// 3 particles 30% of the time.
		spawnCount += spawnAmount - spawnCount > Random.value ? 1 : 0;	
		
		for (; spawnCount > 0; spawnCount--)
		{
			
			rnd = Random.insideUnitSphere; 
			rnd.y = 0;
			foam[index].pos = pos + Vector3.Scale(rnd, ext);
			foam[index].velo = rnd * intensity;
			foam[index].intensity = Random.value * intensity; 
			foam[index].startIntensity = foam[index].intensity;
			foam[index].ext = Random.onUnitSphere * (1 + 1.5f * Random.value) * sizeFactor;
			foam[index].ext.y = 0;
				
			index = (index + 1) % maxParticles;
		}
		
	}
	
	public virtual void Update ()
	{
		
		segmentCount = 0;
		
		for (var i = 0; i < maxParticles; i++)
		{
			foam[i].intensity -= Time.deltaTime / maxLife;
			if (foam[i].intensity <= 0) continue;
			foam[i].pos += foam[i].velo * Time.deltaTime;
			size = foam[i].ext.magnitude;
			
			// Scaling by (1 + 0.5 * dt / size) adds 0.5 * dt to the length, so every patch grows
			// by 0.5 units per second whatever its size.
			foam[i].ext *= (1 + Time.deltaTime * 0.5f / size);
			
			segmentCount ++;
		}
		
		vertices = new Vector3[(int)(segmentCount * 4)];
		colors = new Color[(int)(segmentCount * 4)];
		uvs = new Vector2[(int)(segmentCount * 4)];
		triangles = new int[(int)(segmentCount * 6)];
		
		segmentCount = 0;
		
		for (var i = 0; i < maxParticles; i++)
		{
			if (foam[i].intensity <= 0) continue;
			
			ext1 = foam[i].ext;
			// ext1 rotated 90 degrees about the y axis, so the four vertices form a square centred
			// on pos.
			ext2 = new Vector3(ext1.z, 0, -ext1.x);

			vertices[(int)(segmentCount * 4 + 0)] = foam[i].pos + ext1;
			vertices[(int)(segmentCount * 4 + 1)] = foam[i].pos + ext2;
			vertices[(int)(segmentCount * 4 + 2)] = foam[i].pos - ext1;
			vertices[(int)(segmentCount * 4 + 3)] = foam[i].pos - ext2;
			
			intensity = foam[i].intensity;
			
			// Fades in over the first 0.03 of intensity lost. Example: start 0.5 and current 0.485
			// give factor 0.5, so brightness 0.2425.
			if (foam[i].startIntensity - intensity < 0.03f) 
				intensity *= (foam[i].startIntensity - intensity) / 0.03f;
				
			colors[(int)(segmentCount * 4 + 0)] = 0.5f * (new Color (intensity, intensity, intensity, 1));
			colors[(int)(segmentCount * 4 + 1)] = 0.5f * (new Color (intensity, intensity, intensity, 1));
			colors[(int)(segmentCount * 4 + 2)] = 0.5f * (new Color (intensity, intensity, intensity, 1));
			colors[(int)(segmentCount * 4 + 3)] = 0.5f * (new Color (intensity, intensity, intensity, 1));
			
			uvs[(int)(segmentCount * 4 + 0)] = new Vector2 (0, 0);
			uvs[(int)(segmentCount * 4 + 1)] = new Vector2 (1, 0);
			uvs[(int)(segmentCount * 4 + 2)] = new Vector2 (1, 1);
			uvs[(int)(segmentCount * 4 + 3)] = new Vector2 (0, 1);
			
			// Two triangles, 0-1-2 and 2-3-0, cover the quad.
			triangles[(int)(segmentCount * 6 + 0)] = (int)(segmentCount * 4 + 0);
			triangles[(int)(segmentCount * 6 + 1)] = (int)(segmentCount * 4 + 1);
			triangles[(int)(segmentCount * 6 + 2)] = (int)(segmentCount * 4 + 2);
			triangles[(int)(segmentCount * 6 + 3)] = (int)(segmentCount * 4 + 2);  
			triangles[(int)(segmentCount * 6 + 4)] = (int)(segmentCount * 4 + 3);
			triangles[(int)(segmentCount * 6 + 5)] = (int)(segmentCount * 4 + 0);
			
			segmentCount ++;
		}

		mesh = (GetComponent(typeof(MeshFilter)) as MeshFilter).mesh;
		// Clearing first lets the new vertex array be smaller than the one the old triangles
		// index.
		mesh.Clear ();
		
		mesh.vertices = vertices;
		mesh.triangles = triangles;
		mesh.colors = colors;
		mesh.uv = uvs;
	}

	/// <summary>
	/// Walks up the parent chain and returns the first rigidbody found, or null at the root.
	/// </summary>
	public virtual Rigidbody GetComponentRigidBody(GameObject cmp)
	{
		if (cmp.rigidbody != null) 
			return cmp.rigidbody;
		
		if (cmp.transform.parent != null) 
			return GetComponentRigidBody(cmp.transform.parent.gameObject);
		
		return null;
	}
					
	public virtual void OnTriggerStay (Collider other)
	{
		
		if (!enabled) return;
		
		// only proceed with moving objects
		rb = GetComponentRigidBody(other.gameObject);
		if (rb != null)
		{
			pos = other.transform.position;
			// A speed of 20 gives intensity 1; a resting body gives 0 and so spawns nothing.
			AddFoamParticles(pos, other.bounds.extents, rb.velocity.magnitude * 0.05f);
		}
		
		// Contact with layer 8 destroys this object, both while staying and on entry.
		if (other.gameObject.layer == 8) 
			Destroy(gameObject);
	}
	
	public virtual void OnTriggerEnter (Collider other)
	{
		if (!enabled) return;
		if (other.gameObject.layer == 8) Destroy(gameObject);
	}
	
	public virtual void Main ()
	{
		new RequireComponent(typeof(BoxCollider));
		new RequireComponent(typeof(MeshFilter));
		new RequireComponent(typeof(MeshRenderer));
	}
}
