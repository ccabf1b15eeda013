/*
 * Drives the game's scripts through the command host and checks, one test per job, what they print
 * and how they change components, time and the scene. Most tests build objects with object, add
 * and set lines, fire messages with send, hit, button, mouse, key, touch or tilt, and advance time
 * with run, whose default frame is 0.02 s. Expected text comes from the stubs: Instantiate and
 * Destroy print one line each, vectors print without trailing zeros, and a destroyed object leaves
 * GameObject.scene at the end of the frame or command.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>One test for each job that the scripts do.</summary>
public class JobTests : Scene
{
    [Fact]
    public void BallIsServedAndBouncesOffThePaddle()
    {
        // After one frame the ball is expected to move 1.6 along x and one eighth of that along y,
        // so 0.2 or -0.2; the hit sends OnCollisionEnter2D because the paddle has a Collider2D,
        // and a y of 0.2 should become 2.1.
        Run("object ball\nadd ball BallControl\nadd ball Rigidbody2D\nrun",
            "object paddle Player\nadd paddle Rigidbody2D\nadd paddle Collider2D\nset paddle.Rigidbody2D.velocity 0,6");
        Vector2 served = Get<Rigidbody2D>("ball").velocity;
        Assert.Equal(1.6f, Math.Abs(served.x), 4);
        Assert.Equal(served.x / 8, served.y, 4);
        Run("hit ball paddle");
        Assert.Equal(served.y / 2 + 2, Get<Rigidbody2D>("ball").velocity.y, 4);
    }

    [Fact]
    public void ClickPlaysTheSoundAtTheObject()
    {
        for (int i = 1; i <= 4; i++)
        {
            string type = "CollectSoundPlayer" + i;
            // The clip is an AudioClip named ding made by Host.Value, and a position such as 3,2,0
            // prints as (3, 2, 0).
            string printed = Run("object c" + i, "add c" + i + " " + type, "set c" + i + ".Transform.position " + i + ",2,0",
                "set c" + i + "." + type + ".collectSound ding", "send c" + i + " OnMouseUp");
            Assert.Equal("PlayClipAtPoint ding at (" + i + ", 2, 0)", printed.Trim());
        }
    }

    [Fact]
    public void LevelButtonsLoadTheirScenes()
    {
        int[] levels = { 2, 4, 6, 8, 10, 12, 14, 16, 18, 17, 19, 3, 5, 7, 9, 11, 13, 15, 1 };
        for (int n = 2; n <= 20; n++)
        {
            // levels[n - 2] is the scene that button script n is expected to load; only number
            // 11's type name starts with a capital L.
            string type = (n == 11 ? "L" : "l") + "oadingzalvl" + n;
            string printed = Run("object b" + n, "add b" + n + " " + type, "send b" + n + " OnMouseUp");
            Assert.Equal("LoadLevel " + levels[n - 2], printed.Trim());
        }
    }

    [Fact]
    public void LoadingScreensLoadTheirLevelThenLogCompletion()
    {
        for (int n = 2; n <= 10; n++)
        {
            string type = n == 2 ? "Loadprogres" : "loadllevell" + n;
            // The stub's AsyncOperation counts as done only in a later frame, so the completion
            // line is expected from the second run.
            Assert.Equal("LoadLevelAsync Lvl" + n, Run("object s" + n, "add s" + n + " " + type, "run").Trim());
            Assert.Equal("Loading complete", Run("run").Trim());
        }
    }

    [Fact]
    public void ManaBarsSpendOnClickAndRefillOnPickup()
    {
        foreach (string type in new[] { "MANALVLFULL", "Manalvl2", "Manamother" })
        {
            ManaBar(type, 41);
            Run("send bar OnMouseUp");
            Assert.Equal(39, Mana());
            Assert.False(Get<Image>("image6").active);
            Assert.False(host.Find("GameObject4").active);
            Run("hit bar pickup");
            Assert.Equal(type == "Manamother" ? 49 : 54, Mana());
            Assert.True(Get<Image>(type == "Manamother" ? "image6" : "image5").active);
        }
    }

    [Fact]
    public void BulletSparksOnlyOnAnEnemy()
    {
        Run("prefab spark\nobject bullet\nadd bullet METAK\nset bullet.METAK.PARTIKL spark\nset bullet.Transform.position 1,2,3",
            "object enemy Neprijatelj\nobject wall Wall");
        // Set in code because the set command reads no Quaternion; (0, 1, 0, 0) is half a turn
        // about y, and the spark is expected at the bullet's position and rotation, and only for
        // the object tagged Neprijatelj.
        host.Find("bullet").transform.rotation = new Quaternion(0, 1, 0, 0);
        Assert.Equal("", Run("hit bullet wall"));
        Assert.Equal("Instantiate spark(Clone) at (1, 2, 3) rotation (0, 1, 0, 0)", Run("hit bullet enemy").Trim());
    }

    [Fact]
    public void StruckMoonIsDestroyedAndLoadsTheNextScene()
    {
        string printed = Run("object moon\nadd moon Mjesec\nobject enemy Neprijatelj1\nhit moon enemy");
        // Destroy without delay sets destroyAt to the current time, so DestroyDue after the hit
        // already removes the moon.
        Assert.Equal("Destroy moon\nLoadLevel load8na9", printed.Trim());
        Assert.DoesNotContain(host.Find("moon"), GameObject.scene);
    }

    [Fact]
    public void EnemyIsDestroyedByFiveBullets()
    {
        Run("object enemy\nadd enemy NEPRIJATELJ\nobject bullet Metak");
        for (int i = 0; i < 4; i++) Assert.Equal("", Run("hit enemy bullet"));
        Assert.Equal("Destroy enemy", Run("hit enemy bullet").Trim());
        Assert.DoesNotContain(host.Find("enemy"), GameObject.scene);
    }

    [Fact]
    public void EnemyHitsPlayTheirAnimations()
    {
        Run("object enemy\nadd enemy j\nadd enemy Animation");
        // Tags run Metak, Metak2, Metak3, Metak4 three times over, so played[1] is the first
        // Metak2 hit and played[11] the last Metak4 hit.
        string[] played = Enumerable.Range(1, 12).Select(i => Run("object b" + i + " Metak" + (i % 4 == 1 ? "" : "" + ((i - 1) % 4 + 1)), "hit enemy b" + i).Trim()).ToArray();
        Assert.Equal("enemy Animation.Play attack00", played[1]);
        Assert.Equal("enemy Animation.Play attack02", played[11]);
        Assert.Equal(88, Get<j>("enemy").life);
    }

    [Fact]
    public void ObliqueNearPlaneIsTheHorizontalPlaneThroughPlane()
    {
        // The point (4, -2, -9) lies on the plane y = -2 through water; clip z equal to -w puts it
        // on the near clip plane of the projection that the script is expected to have changed
        // during the run.
        Run("object camera\nadd camera Camera\nadd camera ObliqueNear\nset camera.Transform.position 1,3,2",
            "object water\nset water.Transform.position 0,-2,0\nset camera.ObliqueNear.plane water\nrun");
        Camera camera = Get<Camera>("camera");
        Vector3 onPlane = camera.worldToCameraMatrix.MultiplyPoint(new Vector3(4, -2, -9));
        Vector4 clip = camera.projectionMatrix * new Vector4(onPlane.x, onPlane.y, onPlane.z, 1);
        Assert.Equal(-clip.w, clip.z, 3);
    }

    [Fact]
    public void EachClickShootsFromTheHolder()
    {
        Run("prefab shell\nobject holder\nset holder.Transform.position 4,5,6\nobject gun\nadd gun PUCA",
            "set gun.PUCA.holder holder\nset gun.PUCA.metak shell");
        string shot = "Instantiate shell(Clone) at (4, 5, 6) rotation (0, 0, 0, 1)\n";
        Assert.Equal(shot + shot, Run("send gun OnMouseUp\nsend gun OnMouseUp"));
    }

    [Fact]
    public void DamageLowersHealthAndFlashes()
    {
        PlayerScene();
        Assert.Equal("", Run("send player TakeDamage 30\nrun"));
        Assert.Equal(70, Get<PlayerHealth>("player").currentHealth);
        Assert.Equal(70, Get<Slider>("slider").value);
        Assert.Equal(new Color(1, 0, 0, 0.1f), Get<Image>("flash").color);
    }

    [Fact]
    public void TiltRollsTheBall()
    {
        // The rotation angle, 2·acos(w) in degrees, should equal x / π · 360, that is x / 0.5
        // radians: the turn of a ball of radius 0.5, the stub Collider's extents, rolled a
        // distance x.
        Run("object ball\nadd ball RollABall\nadd ball Collider\nset ball.RollABall.speed 50\ntilt 0,-1,0\nrun 10 0.1");
        Transform ball = host.Find("ball").transform;
        Assert.Equal(1, Get<Rigidbody>("ball").velocity.x, 4);
        float degrees = 2 * (float)Math.Acos(ball.rotation.w) * 180 / Mathf.PI;
        Assert.Equal(ball.position.x / Mathf.PI * 360, degrees, 2);
        Run("tilt 1,0,0\nrun 10 0.1");
        Assert.Equal(1, Get<Rigidbody>("ball").velocity.z, 4);
    }

    [Fact]
    public void SpawnButtonsMakeTwoClones()
    {
        Run("prefab a\nprefab b\nobject point\nset point.Transform.position 1,1,0\nobject s\nadd s SPAWN2\nadd s spawn",
            "set s.SPAWN2.emptyObject point\nset s.SPAWN2.clone a\nset s.SPAWN2.clone1 b",
            "set s.spawn.emptyObject point\nset s.spawn.clone a\nset s.spawn.clone1 b\nset s.spawn.btnTexture go");
        string both = "Instantiate a(Clone) at (1, 1, 0) rotation (0, 0, 0, 1)\nInstantiate b(Clone) at (1, 1, 0) rotation (0, 0, 0, 1)\n";
        // PRACENJE is matched as button text and go as the name of btnTexture's Texture; the press
        // lasts one frame, so the last run prints nothing.
        Assert.Equal(both, Run("button PRACENJE\nrun"));
        Assert.Equal(both, Run("button go\nrun"));
        Assert.Equal("", Run("run"));
    }

    [Fact]
    public void SpawnedCloneLivesLifeTimeSeconds()
    {
        // A clone made at time 0.5 with lifeTime 1 gets destroyAt 1.5; the next frames reach 0.75,
        // 1.25 and 1.5, so it is still there at 1.25 and gone after 1.5.
        Run("prefab a\nobject point\nobject s\nadd s SPAWN3\nset s.SPAWN3.emptyObject point\nset s.SPAWN3.clone a",
            "set s.SPAWN3.lifeTime 1\nbutton PLJUC\nrun 1 0.5\nrun 1 0.25");
        GameObject clone = host.Find("a(Clone)");
        Run("run 1 0.5");
        Assert.Contains(clone, GameObject.scene);
        Run("run 1 0.25");
        Assert.DoesNotContain(clone, GameObject.scene);
    }

    [Fact]
    public void ShooterMovesUpAndShootsAtOnce()
    {
        string printed = Run("prefab shot\nobject f\nadd f SPAWNFAST\nset f.SPAWNFAST.shot shot\nset f.SPAWNFAST.speed 2\nrun 1 0.5");
        // One frame of 0.5 s at speed 2 should raise f by 2 × 0.5 = 1.
        Assert.Equal("Instantiate shot(Clone) at (-1, 1, 0) rotation (0, 0, 0, 1)", printed.Trim());
        Assert.Equal(1, host.Find("f").transform.position.y);
    }

    [Fact]
    public void RockSpawnerSpawnsEveryTwoSeconds()
    {
        Run("prefab rock\nobject r\nset r.Transform.position 3,0,0\nadd r SPAWNROCK\nset r.SPAWNROCK.Enemy rock");
        // Five frames of 0.5 s reach 2.5 with no rock, the sixth at 3 makes one, and the five up
        // to 5.5 make exactly one more.
        Assert.Equal("", Run("run 5 0.5"));
        string rock = "Instantiate rock(Clone) at (3, 0, 0) rotation (0, 0, 0, 1)\n";
        Assert.Equal(rock, Run("run 1 0.5"));
        Assert.Equal(rock, Run("run 5 0.5"));
    }

    [Fact]
    public void SaveButtonWritesThePreferences()
    {
        File.Delete("PlayerPrefs.txt");
        Run("object save\nadd save Savegame\nsend save OnMouseUp");
        Assert.True(File.Exists("PlayerPrefs.txt"));
    }

    [Fact]
    public void ClickTogglesSlowMotionUntilTheChargeRunsOut()
    {
        Assert.Equal("s PlayOneShot on", Run(SlowmoScene + "\nsend s OnMouseUp").Trim());
        // 0.007 is the default fixedDeltaTime 0.02 times the timeScale 0.35; ten frames of 1 s,
        // each 0.35 s of game time, should end the slow motion.
        Assert.Equal(0.35f, Time.timeScale);
        Assert.Equal(0.007f, Time.fixedDeltaTime, 5);
        Run("run 10 1");
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void IdleAnimationPlaysOnceAfterTheWait()
    {
        string printed = Run("object t\nadd t Trigeranimation\nadd t Animation\nrun 5 0.5");
        // Two forms are accepted because the first line carries a number from Random.Range.
        Assert.Contains(printed, new[] { "warte0 Sekunden\nt Animation.Play idle01\n", "warte1 Sekunden\nt Animation.Play idle01\n" });
        Assert.Equal("", Run("run 5 0.5"));
    }

    [Fact]
    public void TouchesPlayTheirAnimations()
    {
        Run("object a\nadd a anim\nadd a Animation\nrun");
        Assert.Equal("a Animation.Play LET", Run("touch began\nrun").Trim());
        Assert.Equal("a Animation.Play KEVARA", Run("touch ended\nrun").Trim());
        Assert.Equal("", Run("run"));
    }

    [Fact]
    public void AttachButtonAndHeldKeyPlayTheirAnimations()
    {
        Run("object mother\nadd mother Animation\nobject a\nadd a asdad\nadd a Animation\nset a.asdad.MOTHER mother\nrun");
        // PlayMode.StopAll prints by name; key sets anyKey for the next frame only.
        Assert.Equal("mother Animation.Play ZAKACI StopAll", Run("button KEVARA\nrun").Trim());
        Assert.Equal("a Animation.Play KEVARA", Run("key\nrun").Trim());
        Assert.Equal("", Run("run"));
    }

    [Fact]
    public void CameraButtonSwapsTheCameras()
    {
        Run("object c1\nadd c1 Camera\nobject c2\nadd c2 Camera\nobject k\nadd k kamera",
            "set k.kamera.camera1 c1\nset k.kamera.camera2 c2\nset k.kamera.btnTexture swap\nrun");
        Assert.Equal((true, false), (Get<Camera>("c1").enabled, Get<Camera>("c2").enabled));
        Run("button swap\nrun");
        Assert.Equal((false, true), (Get<Camera>("c1").enabled, Get<Camera>("c2").enabled));
        Run("button swap\nrun");
        Assert.Equal((true, false), (Get<Camera>("c1").enabled, Get<Camera>("c2").enabled));
    }

    [Fact]
    public void MousePressShootsForward()
    {
        Run("prefab bullet\nadd bullet Rigidbody\nobject m\nadd m metak\nset m.metak.bulletPrefab bullet\nset m.Transform.position 0,1,0\nrun");
        // A 90 degree turn about y takes forward (0, 0, 1) to (1, 0, 0); the clone still prints
        // identity rotation, but its velocity should be 20 along x.
        host.Find("m").transform.rotation = Quaternion.Euler(new Vector3(0, 90, 0));
        Assert.Equal("Instantiate bullet(Clone) at (0, 1, 0) rotation (0, 0, 0, 1)", Run("mouse\nrun").Trim());
        Assert.Equal(20, Get<Rigidbody>("bullet(Clone)").velocity.x, 4);
        Assert.Equal("", Run("run"));
    }
}
