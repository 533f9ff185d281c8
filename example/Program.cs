// The host's part, in place of Unity's player and its scene files.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using static UnityEngine.Object;

public static class Program
{
    /// <summary>
    /// Registers a factory for each scene, then loads Menu, which replaces Player.objects with a
    /// single GameObject holding MainMenu and returns that MainMenu; the Game factory runs only
    /// when something loads that scene.
    /// </summary>
    public static MainMenu Menu()
    {
        SceneManager.scenes["Menu"] = () => new[] { new GameObject(typeof(MainMenu)) };
        SceneManager.scenes["Game"] = () =>
        {
            // Camera.ScreenToWorldPoint divides by these, so they must be set before scripts map
            // screen points; with 800 by 600 and size 5, screen x = 0 maps to (0 - 800) * 5 / 600
            // = -6.67.
            Screen.width = 800;
            Screen.height = 600;
            var manager = new GameObject(typeof(GameManger)).GetComponent<GameManger>();
            // Prefabs are not in the returned array, so they stay out of Player.objects and get no
            // frames until Instantiate copies them in; the copies keep the tag set here.
            manager.ball = Prefab<Ball>(0.5f, 0.5f, typeof(AudioSource));
            manager.paddle = Prefab<Paddle>(0.3f, 2);
            manager.paddle.gameObject.tag = "Paddle";
            return new[] { new GameObject(typeof(Camera)), manager.gameObject, new GameObject(typeof(Text), typeof(ScoreManger)) };
        };
        SceneManager.LoadScene("Menu");
        return FindObjectsOfType<MainMenu>()[0];
    }

    /// <summary>
    /// Components come in the order Transform, the extra types, T, then Collider2D; the scale is
    /// the full box size that Player.Overlap compares.
    /// </summary>
    static T Prefab<T>(float width, float height, params Type[] more)
    {
        var prefab = new GameObject(more.Append(typeof(T)).Append(typeof(Collider2D)).ToArray());
        prefab.transform.name = typeof(T).Name;
        prefab.transform.localScale = new Vector2(width, height);
        return prefab.GetComponent<T>();
    }

    public static void Run(int frames, float left, float right)
    {
        Time.deltaTime = 1 / 60f;
        Input.axes["PaddleLeft"] = left;
        Input.axes["PaddleRight"] = right;
        for (int i = 0; i < frames; i++)
        {
            Player.Frame();
        }
    }

    static void Main()
    {
        var menu = Menu();
        // Any first line other than play calls exitGame.
        if (Console.ReadLine() == "play")
        {
            menu.PlayGame();
        }
        else
        {
            menu.exitGame();
        }
        string line;
        while (!Application.quit && (line = Console.ReadLine()) != null)
        {
            // Each line holds a frame count and the left and right axis values, such as "60 1 -1";
            // the output is the score text followed by the name and position of every named
            // Transform.
            var n = line.Split(' ');
            Run(int.Parse(n[0]), float.Parse(n[1]), float.Parse(n[2]));
            var named = FindObjectsOfType<Transform>().Where(t => t.name != null);
            Console.WriteLine(FindObjectsOfType<Text>()[0].text + string.Concat(named.Select(t => $"  {t.name} {t.position.x:F2} {t.position.y:F2}")));
        }
    }
}
