// The engine's part of the start, as Unity does it: builds the start scene (the GameCenter object and
// "UI Root/Camera/Anchor/LoadingUI", kept across scene loads) and, as a match scene loads, that scene's
// plain objects; then runs the player loop. Typed commands come from standard
// input between frames: the console device's (click, type, key, toggle, show), `wait <seconds>` (of game
// time: that many frames, so a busy machine runs them more slowly but the same), `quit`.
using System;
using System.Collections.Concurrent;
using System.Globalization;
using System.Threading;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Program
{
    /// <summary>The start scene; GameCenter.Awake does the rest.</summary>
    public static GameObject BuildStartScene()
    {
        GameObject root = new GameObject("UI Root");
        GameObject camera = new GameObject("Camera");
        camera.transform.SetParent(root.transform, false);
        camera.AddComponent<Camera>();
        camera.AddComponent<UICamera>();
        GameObject anchor = new GameObject("Anchor");
        anchor.transform.SetParent(camera.transform, false);
        new GameObject("LoadingUI").transform.SetParent(anchor.transform, false);
        GameObject center = new GameObject("GameCenter");
        // The start scene's UI and GameCenter outlive the match scene's load.
        UnityEngine.Object.DontDestroyOnLoad(root);
        UnityEngine.Object.DontDestroyOnLoad(center);
        SceneManager.sceneLoaded += BuildMatchScene;
        center.AddComponent<GameCenter>();
        return center;
    }

    /// <summary>The plain objects a match scene holds that the code looks up (no art).</summary>
    private static void BuildMatchScene(Scene scene, LoadSceneMode mode)
    {
        Transform cameras = new GameObject("Cameras").transform;
        GameObject match = Child(cameras, "MatchCamera");
        match.AddComponent<Camera>();
        match.tag = "MainCamera";
        Child(cameras, "OutMatchCamera").AddComponent<Camera>();
        Child(Child(cameras, "ReplayCamera").transform, "Camera").AddComponent<Camera>();
        new GameObject("GroundVolume");
        foreach (string name in new[] { "men01", "men02" })
        {
            new GameObject(name).AddComponent<MeshRenderer>();
        }
    }

    private static GameObject Child(Transform parent, string name)
    {
        GameObject go = new GameObject(name);
        go.transform.SetParent(parent, false);
        return go;
    }

    public static void Main()
    {
        BlockingCollection<string> lines = new BlockingCollection<string>();
        Thread reader = new Thread(() =>
        {
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                lines.Add(line);
            }
            lines.CompleteAdding();
        });
        reader.IsBackground = true;
        reader.Start();

        BuildStartScene();
        while (!EngineHost.QuitRequested)
        {
            string line;
            while (lines.TryTake(out line))
            {
                Run(line.Trim());
            }
            if (lines.IsCompleted)
            {
                break;
            }
            EngineHost.RunFrames(1);
        }
    }

    private static void Run(string line)
    {
        if (line.Length == 0)
        {
            return;
        }
        if (line == "quit")
        {
            Application.Quit();
        }
        else if (line.StartsWith("wait"))
        {
            float seconds;
            float.TryParse(line.Substring(4).Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out seconds);
            EngineHost.RunFrames((int)Math.Round(seconds / EngineHost.FrameDeltaTime));
        }
        else
        {
            Console.WriteLine(UICamera.Execute(line));
        }
    }
}
