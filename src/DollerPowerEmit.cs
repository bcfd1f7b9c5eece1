/*
 * Watches shared Blackbox gameplay flags each frame and spawns feedback prefabs at this object's
 * position and rotation. A one-minute bonus prefab appears when the bonus flag is set, and a stuck
 * prefab appears once per stuck episode. Spawned objects are parented under paren when it is
 * assigned. Dollar display values of 10, 20, 30, 50, 60, 80 and 100 are reset to zero without
 * spawning anything.
 */
using UnityEngine;

[System.Serializable]
public class DollerPowerEmit : MonoBehaviour {
	public GameObject doller10;
	public GameObject doller20;
	public GameObject doller30;
	public GameObject doller50;
	public GameObject doller60;
	public GameObject doller80;
	public GameObject doller100;
	public GameObject minbonus;
	public GameObject youstruck;
    public GameObject paren;
	public bool struckones=true;
	GameObject explosion6;
	GameObject explosion7;
	GameObject explosion8;
	GameObject explosion9;

    public virtual void Start() {
		useGUILayout=false;
	}
    public virtual void Update() {
		if(Blackbox.gameplayDollarDisplay==10) Blackbox.gameplayDollarDisplay=0;
		if(Blackbox.gameplayDollarDisplay==20) Blackbox.gameplayDollarDisplay=0;
		if(Blackbox.gameplayDollarDisplay==30) Blackbox.gameplayDollarDisplay=0;
		if(Blackbox.gameplayDollarDisplay==50) Blackbox.gameplayDollarDisplay=0;
		if(Blackbox.gameplayDollarDisplay==60) Blackbox.gameplayDollarDisplay=0;
		if(Blackbox.gameplayDollarDisplay==80) Blackbox.gameplayDollarDisplay=0;
		if(Blackbox.gameplayDollarDisplay==100) Blackbox.gameplayDollarDisplay=0;
		if(Blackbox.gameplay1minBonusCollected!=0) {
			explosion8=(GameObject)Instantiate(minbonus, transform.position, transform.rotation);
			// Clearing the flag after spawning gives one prefab per bonus collection instead of
			// one per frame.
			Blackbox.gameplay1minBonusCollected=0;
            if (paren)
                explosion8.transform.parent = paren.transform;
		}
		// struckones latches, so the stuck prefab spawns only once until the stuck flag clears and
		// re-arms it below.
		if(Blackbox.gamePlayPlayerIsStuck && struckones) {
			struckones=false;
			explosion9=(GameObject)Instantiate(youstruck, transform.position, transform.rotation);
            if (paren)
                explosion9.transform.parent = paren.transform;
		}
		if(!Blackbox.gamePlayPlayerIsStuck) struckones=true;
	}
    public virtual void Main(){}
}
