/*
 * Runs one game session. Start builds the overlay with HUD, a black fade and letterbox bars, and
 * binds the scene's Player. Update spawns zombies at random spawn points while the live count is
 * under a slowly rising target, then refreshes the HUD and places the camera. backToMenu fades to
 * black, and its callback tears the session down.
 */
using System;
using System.Globalization;
using System.Collections;
using UnityEngine;
using pumpkin.display;
using pumpkin.text;
using pumpkin.tweener;
using pumpkin.swf;

[Serializable]
public class ZmashGameScreen : MonoBehaviour
{
    public float spawnRate = 0.5f;

    public float targetZombieCount = 2;

    public float targetZombieIncrement = 0.01f;

    public int maxZombies = 250;

    public int zombieCnt;

    public ZmashPlayer player;

    private Stage stage;

    private Sprite screen;

    private Sprite fade;

    private MovieClip hud;

    private TextField score_txt;

    private TextField lives_txt;

    private Sprite letterbox;

    /// <summary>
    /// Holds the time of the last actual spawn, so once spawnRate has passed a check runs every
    /// frame until a zombie spawns.
    /// </summary>
    private double lastSpawnTime;

    public float camOffset;

    public virtual void Start()
    {
        gameObject.name = "GameScreen";

        stage = MovieClipOverlayCameraBehaviour.instance.stage;

        screen = new Sprite();

        stage.addChild(screen);

        // Also stores the found Player on the app, so other code can read it through
        // ZmashApp.instance.player.
        player = ZmashApp.instance.player = ((ZmashPlayer)GameObject.Find("Player").GetComponent(typeof(ZmashPlayer)));

        hud = new MovieClip(ZmashApp.resourceRoot + "swf/hud.swf:hud_player_1");

        score_txt = hud.getChildByName<TextField>("score_txt");
        lives_txt = hud.getChildByName<TextField>("lives_txt");

        screen.addChild(hud);

        fade = new Sprite();

        fade.graphics.drawSolidRectangle(
            Color.black,
            0,
            0,
            stage.stageWidth,
            stage.stageHeight
        );

        screen.addChild(fade);

        // Kept off during the fade-in so the fade does not catch input; backToMenu turns it on.
        fade.mouseEnabled = false;

        fade.alpha = 1;

        Tweener.addTween(fade, new Hashtable
        {
            {"time", 1},
            {"delay", 2},
            {"alpha", 0}
        });

        letterbox = new Sprite();
        // Two large black rectangles cover everything right of and below the stage area.
        letterbox.graphics.drawSolidRectangle(
            Color.black,
            stage.stageWidth,
            0,
            10000,
            10000
        );
        letterbox.graphics.drawSolidRectangle(
            Color.black,
            0,
            stage.stageHeight,
            10000,
            10000
        );
        screen.addChild(letterbox);
    }

    public virtual void Update()
    {
        if ((UnityEngine.Time.time - this.lastSpawnTime) >= spawnRate)
        {
            // At most one zombie spawns per check; with 1 alive and a target of 2.3, one spawns
            // and the timer resets.
            this.zombieCnt = ((ZmashZombie[])global::UnityEngine.Object.FindObjectsOfType(typeof(ZmashZombie))).Length;

            if (
                zombieCnt < this.targetZombieCount &&
                zombieCnt < this.maxZombies)
            {
                var zombie = (GameObject)Instantiate(ZmashApp.instance.zombiePrefab);

                if (!zombie)
                {
                    // Returning here also skips the target growth and HUD update for this frame.
                    return;
                }

                var spawnPoints = (ZmashSpawnPoint[])UnityEngine.Object.FindObjectsOfType(typeof(ZmashSpawnPoint));

                var spawnPointObj = spawnPoints[global::UnityEngine.Random.Range(0, spawnPoints.Length)].gameObject;

                zombie.transform.position = spawnPointObj.transform.position;

                lastSpawnTime = UnityEngine.Time.time;
            }
        }

        // At 0.01 per second, the target rises from 2 to 3 after 100 seconds.
        targetZombieCount += UnityEngine.Time.deltaTime * targetZombieIncrement;

        // update hud

        if (player.score > 0)
            score_txt.text = player.score.ToString("0,0", CultureInfo.InvariantCulture);

        // The score text above changes only once the score is positive; its "0,0" format shows
        // 1234 as "1,234" and 7 as "07".
        lives_txt.text = player.lives.ToString();

        var cam = Camera.main;
        var camSize = cam.orthographicSize;
        Vector3 camMax;

        // The double negation yields aspect times size; with aspect 4/3 and size 6 this gives 8,
        // so the camera x becomes 8 - 3 = 5.
        camMax.x = -cam.aspect * -camSize;

        cam.transform.position = new Vector3(
            camMax.x - (camSize / 2),
            cam.transform.position.y,
            cam.transform.position.z
        );
    }

    public virtual void backToMenu()
    {
        fade.mouseEnabled = true;

        Tweener.addTween(fade, new Hashtable
        {
            {"time", 3},
            {"alpha", 1},
        }).OnComplete(new TweenerObj.Callback(this.onPlayFadeComplete));
    }

    public virtual void onPlayFadeComplete()
    {
        // Removes the overlay, destroys this screen and every bullet and zombie so none carry
        // over, then opens a new menu.
        stage.removeChild(screen);

        UnityEngine.Object.Destroy(gameObject);

        int i;

        var bullets = (ZmashBullet[])global::UnityEngine.Object.FindObjectsOfType(typeof(ZmashBullet));

        for (i = 0; (i < bullets.Length); i++)
        {
            UnityEngine.Object.Destroy(bullets[i].gameObject);
        }

        var zombies = (ZmashZombie[])global::UnityEngine.Object.FindObjectsOfType(typeof(ZmashZombie));

        for (i = 0; (i < zombies.Length); i++)
        {
            UnityEngine.Object.Destroy(zombies[i].gameObject);
        }

        Instantiate(ZmashApp.instance.menuScreen);
    }
}
