using System;
using pumpkin.tweener;
using pumpkin.swf;

using UnityEngine;
using Boo.Lang;

[System.Serializable]
public class ZtypeScrollingBackground : UnityEngine.MonoBehaviour
{
	public float originalX;
	public pumpkin.display.MovieClip rootMovieClip;
	public float speed = 15;
	
	public virtual void Start()
	{
		//grab the ref to the pumpkin MovieClip from the uniSWF MovieClipBehaviour
		rootMovieClip = ((MovieClipBehaviour)GetComponent(typeof(MovieClipBehaviour))).movieClip;
       originalX = rootMovieClip.x;
		onScreenWrap();
	}

	/// <summary>
	/// Called When SWF becomes off screen, uses pumpkinswf tweening objects to scroll the object from left to right
	/// </summary>
	public virtual void onScreenWrap()
	{
		Tweener.removeTweens(rootMovieClip);
		rootMovieClip.x = originalX;
         Hash tweenParams = new Hash();
         tweenParams.Add("time", speed);
         tweenParams.Add("x", (-(rootMovieClip.x + (rootMovieClip.width/3))));
         Tweener.addTween(rootMovieClip, tweenParams).OnComplete(onScreenWrap);
	}
}
