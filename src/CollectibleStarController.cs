/*
 * Handles a collectible star: on the first layer 8 entry into its trigger it spawns two effects
 * and a growing ring, plays a sound at its position, and records the star as unlocked for the
 * current level. Update grows the ring and destroys it together with this collectible once the
 * ring is large enough.
 */
using UnityEngine;

[System.Serializable]
public class CollectibleStarController : MonoBehaviour
{
	public int starIndex;
	public AudioClip sound;
	public float soundVolume = 2;
	private float ringGrowth;
	public GameObject explosion;
	public GameObject explosion1;
	public GameObject ring;
	public GameObject paren;
	private object exp;
	private object exp1;
	private GameObject expring;
	public EndofControl gameplayController;
	private bool one1 = true;
	public Texture2D bonus;
	public GameObject obj;
	private float timer;
	LevelInfo curLevelInfo;

	public virtual void Start()  {
		if (!gameplayController)
            gameplayController = (EndofControl) FindObjectOfType(typeof(EndofControl));
        // The level info cached here is the one the unlock below is written to.
        curLevelInfo = Blackbox.LevelInfoList [Blackbox.currentLevelIndex] as LevelInfo;
        useGUILayout = false;
	}

	public virtual void Update()  {
		if (expring)
		{
			// Growth of about 300 units per second on each axis takes a zero-scaled ring to 80 in
			// about 0.27 seconds.
			ringGrowth = 300 * Time.deltaTime;
			expring.transform.localScale += new Vector3(ringGrowth, 0, 0);
			expring.transform.localScale += new Vector3(0, ringGrowth, 0);
			expring.transform.localScale += new Vector3(0, 0, ringGrowth);
			if (expring.transform.localScale.y >= 80)
			{
				Destroy(expring);
				Destroy(gameObject);
			}
		}
	}

	public virtual void OnTriggerEnter( Collider col  )  {
		// one1 is cleared on collection, so each star can be collected only once.
		if (col.gameObject.layer == 8 && one1)
		{
			if (obj) 
			{
				Destroy(obj);
			}
			exp = (GameObject) Instantiate(this.explosion, transform.position, transform.rotation);
			exp1 = (GameObject) Instantiate(this.explosion1, transform.position, transform.rotation);
			// The clip plays at this position at the master volume, separate from this object's
			// own audio source.
			AudioSource.PlayClipAtPoint(this.sound,transform.position,Blackbox.gameSettingsMasterVolume);
			audio.volume = Blackbox.gameSettingsMasterVolume;
			if (!gameplayController)
				gameplayController = (EndofControl) FindObjectOfType(typeof(EndofControl));
			expring = (GameObject) Instantiate(ring, transform.position, transform.rotation);
			this.one1 = false;
			// Records starIndex as unlocked, with value 1, for the level info cached in Start.
			Blackbox.setCurrentLevelStarUnlockedIndex(curLevelInfo,starIndex,1);
		}
	}

	public virtual void Main()
	{
	}
}
