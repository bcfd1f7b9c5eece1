/*
 * Picks a material list from Blackbox.billboardsPlatform and, once in Awake, puts that list's
 * first entry on the first Renderer found on this object or its children. Desktop and AppStore
 * share one list, and iPhone and iPad share another.
 */
using UnityEngine;

[System.Serializable]
public class BillboardContentControllerControlsHelpSpeedUp : MonoBehaviour
{

public Material[] materialsPlatformsStimunation;
public Material[] materialsPlatformsOnLive;
public Material[] materialsPlatformMacAppStore;
public Material[] materialsPlatformiOS;
Material[] targetMaterialsList;
Material targetMaterial;
public bool disableOnMobile;

public virtual void Awake ()
{
var  rend  = GetComponentInChildren(typeof(Renderer)) as Renderer;

if(Blackbox.billboardsPlatform==Blackbox.TargetPlatform.Stimunation64bits){
targetMaterialsList=materialsPlatformsStimunation;
}
if(Blackbox.billboardsPlatform==Blackbox.TargetPlatform.Live){
targetMaterialsList=materialsPlatformsOnLive;
}
if(Blackbox.billboardsPlatform==Blackbox.TargetPlatform.Desktop || Blackbox.billboardsPlatform==Blackbox.TargetPlatform.AppStore){
targetMaterialsList=materialsPlatformMacAppStore;
}
if(Blackbox.billboardsPlatform==Blackbox.TargetPlatform.iPhone || Blackbox.billboardsPlatform==Blackbox.TargetPlatform.iPad){
targetMaterialsList=materialsPlatformiOS;
}

// An empty list leaves targetMaterial null, so the renderer keeps whatever material it already
// had.
if(targetMaterialsList.Length>0){
	targetMaterial=targetMaterialsList[0];
}
if(targetMaterial){
	rend.material =targetMaterial;
}


}
}
