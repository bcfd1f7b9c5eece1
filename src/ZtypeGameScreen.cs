using System;
using UnityEngine;

using pumpkin.display;
using pumpkin.ui;
using pumpkin.text;
using pumpkin.swf;


[System.Serializable]
public class ZtypeGameScreen : MonoBehaviour
{
	public Stage stage;
	public pumpkin.display.Sprite screen;
	private float spawnRate = 0.5f;
	private float targetAlienCount = 40;
	private double lastSpawnTime;
	private int maxAliens = 100;
	private int alienCnt;

	private int LIVES_TOTAL = 4;
	private int ALIEN_POINTS = 25;

	private int score = 0;
	private int lives = 4;
	private pumpkin.text.TextField score_txt;
	private pumpkin.text.TextField lives_txt;

	/// <summary>
	/// Main game screen. Spawns aliens while GameObject is alive. Decrements player lives
	/// </summary>
	public virtual void Start()
	{
		stage = MovieClipOverlayCameraBehaviour.instance.stage;
			screen = new pumpkin.display.Sprite();
			stage.addChild(screen);

			MovieClip hud = new MovieClip(ZtypeApp.resourceRoot + "swf/screen_hud.swf:hud"); //create the HUD swf
			score_txt = hud.getChildByName<TextField>("score_txt");
			score_txt.text ="0";

			lives_txt = hud.getChildByName<TextField>("lives_txt");
			lives_txt.text = "x" + lives;

			ScreenUtils.center(stage, hud); //center the HUD on the screen
			hud.y = 0; //move the y to the top of the stage

			screen.addChild(hud);
	}
	
	public virtual void Update()
	{
		if(Time.time - lastSpawnTime >= spawnRate)
		{
			alienCnt = ((ZtypeAlien[])FindObjectsOfType(typeof(ZtypeAlien))).Length;
			if(alienCnt < maxAliens)
			{
				GameObject alien = (GameObject)Instantiate(ZtypeApp.instance.alienPrefab);
				alien.transform.parent = gameObject.transform;

				if( !alien ) {return;}   

			     //get all spawn points
			     ZtypeAlienSpawnPoint[] spawnPoints = (ZtypeAlienSpawnPoint[])FindObjectsOfType(typeof(ZtypeAlienSpawnPoint));
			     //grab one of the spawn points
			     GameObject spawnPoint = spawnPoints [UnityEngine.Random.Range (0, spawnPoints.Length)].gameObject;
			     
			     //move alien to spawn point position
			     alien.transform.position = spawnPoint.transform.position;
			     
			     //reset timer
			     lastSpawnTime = Time.time;
			}
		}
	}

	/// <summary>
	/// Event from PlayerShip. Decrement player's lives, if player is out of lives. Goto Title screen.
	/// </summary>
	public virtual void PlayerDead()
	{
		if(lives < 1)
		{
			stage.removeChild( screen );			
			Destroy(gameObject);
			Instantiate(ZtypeApp.instance.titleScreen);

		}
		else
		{
			lives--;		
			lives_txt.text = "x" + lives;
		}
	}

	/// <summary>
	/// Event from ZtypeAlien. Random alien died, increment player score
	/// </summary>
	public virtual void AlienDead()
	{
		score += ALIEN_POINTS;
		score_txt.text = score.ToString();
	}
}
