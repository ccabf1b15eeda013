using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>A new scene of example/'s host for each test, driven by its command lines.</summary>
public abstract class Scene
{
    protected readonly Host host = new Host();

    /// <summary>Follows the command lines (one a line or a string) as example/ does and returns what they print.</summary>
    protected string Run(params string[] lines)
    {
        StringWriter output = new StringWriter();
        TextWriter console = Console.Out;
        Console.SetOut(output);
        try
        {
            foreach (string line in string.Join("\n", lines).Split('\n')) host.Do(line);
        }
        finally
        {
            Console.SetOut(console);
        }
        Assert.DoesNotContain("cannot follow", output.ToString());
        return output.ToString();
    }

    protected const string SlowmoScene = "object s\nadd s Slowmo\nadd s AudioSource\nset s.Slowmo.slowmoON on\nset s.Slowmo.slowmoOFF off";

    protected void PlayerScene()
    {
        Run("object player\nadd player PlayerHealth\nobject slider\nadd slider Slider\nobject flash\nadd flash Image",
            "set player.PlayerHealth.healthSlider slider\nset player.PlayerHealth.damageImage flash");
    }

    protected void ManaBar(string type, int mana)
    {
        Run("object bar\nadd bar " + type + "\nobject pickup Mana\nset bar." + type + ".mana " + mana);
        foreach (var f in Bar.GetType().GetFields().Where(f => f.DeclaringType == Bar.GetType() && f.Name != "mana"))
            Run("object " + f.Name + (f.FieldType == typeof(Image) ? "\nadd " + f.Name + " Image" : ""), "set bar." + type + "." + f.Name + " " + f.Name);
    }

    protected Component Bar { get { return host.Find("bar").components[1]; } }

    protected int Mana()
    {
        return (int)Bar.GetType().GetField("mana").GetValue(Bar);
    }

    protected T Get<T>(string name) where T : Component
    {
        return host.Find(name).GetComponent<T>();
    }
}
