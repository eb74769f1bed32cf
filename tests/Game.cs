using System;
using System.IO;
using TMPro;
using UnityEngine;
using Xunit;

// The stand-in is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test opens a scene that play/ builds and drives it with play's commands, with PlayerPrefs in
// a file of its own.
public abstract class Game : IDisposable
{
    protected readonly string prefs = Path.GetTempFileName();

    protected Game()
    {
        Scenes.Register();
    }

    public void Dispose() => File.Delete(prefs);

    protected void Open(int scene)
    {
        Host.Reset(prefs);
        Host.Load(scene);
    }

    protected static void Run(params string[] commands)
    {
        foreach (var command in commands) Program.Run(command);
    }

    protected static GameObject Find(string name) => Host.objects.Find(o => o.name == name);

    protected static T Get<T>(string name) => Find(name).GetComponent<T>();

    protected static Vector3 Position(string name) => Find(name).transform.position;

    protected static string Shown(string name) => Get<TMP_Text>(name).text;
}
