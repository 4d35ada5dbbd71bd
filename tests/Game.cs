// Plays the game as a player does: the example host's own scenes, loop and input commands.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class Game
{
    readonly StringWriter output = new StringWriter(), errors = new StringWriter();
    readonly Host host;

    public Game(string scene)
    {
        // A new run: the scripts' static fields start unset.
        foreach (var field in typeof(sayac).Assembly.GetTypes().SelectMany(t => t.GetFields(BindingFlags.Public | BindingFlags.Static)).Where(f => !f.IsLiteral))
            field.SetValue(null, null);
        Console.SetError(errors);
        host = new Host(scene, output);
    }

    // Starts in the level menu: the steering wheel option, car number `car` by taps on the right arrow, then free.
    public static Game Free(int car = 1, bool wheel = false)
    {
        var game = new Game("levelmenu");
        game.Run((wheel ? "touch Began direksiyonon\n" : "") + $"frame\ntouch Began ok\nframe {car - 1}\ntouch Ended free\nframe\nframe");
        return game;
    }

    // Runs the commands and returns what the host printed; no exception or refused command may be written.
    public string Run(string commands)
    {
        int start = output.GetStringBuilder().Length;
        foreach (var line in commands.Split('\n')) host.Execute(line);
        Assert.DoesNotContain(": ", errors.ToString());
        return output.ToString().Substring(start);
    }

    public static T Get<T>(string name) where T : Component => (T)Host.Named(name).GetComponent(typeof(T));
    public static bool Shown(string name) => Host.Named(name).active;
    public static string Texture(string name) => Get<GUITexture>(name).texture.name;
    public static WheelCollider Wheel(string name) => Get<WheelCollider>(name);

    public static void Near(Vector3 expected, Vector3 actual)
    {
        Assert.Equal(expected.x, actual.x, 3);
        Assert.Equal(expected.y, actual.y, 3);
        Assert.Equal(expected.z, actual.z, 3);
    }
}
