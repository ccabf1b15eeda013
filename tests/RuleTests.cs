/*
 * Each test builds its own objects through Scene's command lines ("object", "add", "set"), then
 * triggers them with "hit", "send" or "run". It checks the results through host.Find, Get and
 * Mana, or through the text Run prints. ManaBar first sets up a bar and one marker object for each
 * of the bar's fields.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The rules and branches that the jobs rest on.</summary>
public class RuleTests : Scene
{
    [Fact]
    public void ManaIsClampedAtZeroBeforeAClickAndCappedAt100()
    {
        foreach (string type in new[] { "MANALVLFULL", "Manalvl2", "Manamother" })
        {
            // Starting below zero, a click must change neither the mana nor GameObject1.
            ManaBar(type, -2);
            Run("send bar OnMouseUp");
            Assert.Equal(-2, Mana());
            Assert.False(host.Find("GameObject1").active);
            // A pickup at 95 mana must stop at 100 and turn image1 back on.
            Run("set image1.GameObject.active false\nset bar." + type + ".mana 95\nhit bar pickup");
            Assert.Equal(100, Mana());
            Assert.True(Get<Image>("image1").active);
        }
    }

    [Fact]
    public void EachManaBarSetsItsOwnMarkersOnARefill()
    {
        var after = new Dictionary<string, string> { { "MANALVLFULL", "TTTT" }, { "Manalvl2", "TTTTT" }, { "Manamother", "TTTTF" } };
        foreach (var bar in after)
        {
            ManaBar(bar.Key, 39);
            // Odd markers start off and even ones on (FTFT...), so each expected string records
            // exactly what that bar type's refill turns on.
            for (int i = 1; i <= bar.Value.Length; i++) Run("set GameObject" + i + ".GameObject.active " + (i % 2 == 0));
            Run("hit bar pickup");
            Assert.Equal(bar.Value, string.Concat(Enumerable.Range(1, bar.Value.Length).Select(i => host.Find("GameObject" + i).active ? "T" : "F")));
        }
    }

    [Fact]
    public void EachBulletTagDoesItsDamage()
    {
        // The enemy starts at 50 life, so Metak2 must leave 25, and a tag doing 50 or more must
        // print "Destroy enemy" first.
        var damage = new Dictionary<string, int> { { "Metak", 10 }, { "Metak2", 25 }, { "Metak3", 30 }, { "Metak4", 50 }, { "Metak5", 500 }, { "metak", 0 } };
        foreach (var tag in damage)
        {
            string printed = Run("object enemy\nadd enemy NEPRIJATELJ\nobject bullet " + tag.Key + "\nhit enemy bullet");
            Assert.Equal(50 - tag.Value, Get<NEPRIJATELJ>("enemy").life);
            Assert.Equal(tag.Value >= 50, printed.StartsWith("Destroy enemy"));
        }
    }

    [Fact]
    public void FirstHitAndHitsBetween44And40PlayNothing()
    {
        Run("object enemy\nadd enemy j\nadd enemy Animation\nobject bullet Metak");
        // Index 55 is the 56th hit, so hits 56 to 60 must give attack01, three silent hits, then
        // attack02.
        string[] played = Enumerable.Range(1, 60).Select(i => Run("hit enemy bullet").Trim()).ToArray();
        Assert.Equal("", played[0]);
        Assert.Equal(new[] { "attack01", "", "", "", "attack02" }, played.Skip(55).Select(p => p.Replace("enemy Animation.Play ", "")));
    }

    [Fact]
    public void BallIgnoresAColliderNotTaggedPlayer()
    {
        Run("object ball\nadd ball BallControl\nadd ball Rigidbody2D\nobject wall\nadd wall Rigidbody2D\nadd wall Collider2D");
        // Running once after the wall is set to move at 0,6 serves the ball, and an untagged wall
        // must not change that velocity.
        Run("set wall.Rigidbody2D.velocity 0,6\nrun");
        Vector2 served = Get<Rigidbody2D>("ball").velocity;
        Run("hit ball wall");
        Assert.Equal(served, Get<Rigidbody2D>("ball").velocity);
    }

    [Fact]
    public void SlowMotionNeeds30PercentChargeWhichRefillsAtAThirdOfTheRate()
    {
        // Ten one-second frames drain the charge. Then 2.7 s adds 0.9, a third of the time, and
        // 0.15 s more (0.05 charge) lets a click set timeScale to 0.35.
        Run(SlowmoScene + "\nsend s OnMouseUp\nrun 10 1");
        float empty = Get<Slowmo>("s").currentCharge;
        Run("run 1 2.7");
        Assert.Equal(empty + 0.9f, Get<Slowmo>("s").currentCharge, 4);
        Assert.Equal("s PlayOneShot off", Run("send s OnMouseUp").Trim());
        Assert.Equal(1, Time.timeScale);
        Run("run 1 0.15\nsend s OnMouseUp");
        Assert.Equal(0.35f, Time.timeScale);
    }

    [Fact]
    public void DamageFlashFadesAndDeathRestarts()
    {
        PlayerScene();
        Run("send player TakeDamage 30\nrun");
        // Each frame must cut the flash alpha to at most 91% of the last.
        float alpha = 0.1f;
        for (int i = 0; i < 5; i++)
        {
            Run("run");
            Assert.InRange(Get<Image>("flash").color.a, 0, alpha * 0.91f);
            alpha = Get<Image>("flash").color.a;
        }
        // 30 plus 69 is 99 damage and prints nothing; one more point prints the reload.
        Assert.Equal("", Run("send player TakeDamage 69"));
        Assert.Equal("LoadLevel Lvl1", Run("send player TakeDamage 1").Trim());
    }

    [Fact]
    public void ShooterWaitsOneToFiveSecondsBetweenShots()
    {
        Run("prefab shot\nobject f\nadd f SPAWNFAST\nset f.SPAWNFAST.shot shot\nrun 1 0.25");
        var gaps = new HashSet<float>();
        // Each step lasts 0.25 s, and any printout marks a shot. The gap, minus that step, is the
        // wait. The loop stops at five distinct waits or at time 1000.
        for (float last = Time.time; gaps.Count < 5 && Time.time < 1000;)
            if (Run("run 1 0.25") != "")
            {
                gaps.Add(Time.time - last - 0.25f);
                last = Time.time;
            }
        Assert.Equal(new float[] { 1, 2, 3, 4, 5 }, gaps.OrderBy(g => g));
    }
}
