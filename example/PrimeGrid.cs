using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The prime-number grid scene, built in code as the scene file would hold it: one object with an
/// Image, an AudioSource and AssSuShu, the thirty number tiles as its children in number order,
/// and the buttons and the side panel outside the grid (AssSuShu numbers every Image under it).
/// </summary>
public class PrimeGrid
{
    public const float ShakeStep = 0.05f, SpinStep = 0.1f;

    public AssSuShu Script;
    public GameObject SidePanel;
    public readonly List<GameObject> Tiles = new List<GameObject>();
    public readonly Dictionary<string, Button> Buttons = new Dictionary<string, Button>();

    /// <summary>Seconds until a tile pressed away is hidden and scaled back.</summary>
    public static float SpinTime => 9 * ShakeStep + 7 * SpinStep;

    public static PrimeGrid Build()
    {
        var scene = new PrimeGrid();
        var canvas = new GameObject("Canvas");
        canvas.SetActive(false);
        var grid = new GameObject("Grid");
        grid.transform.SetParent(canvas.transform);
        grid.AddComponent<Image>();
        grid.AddComponent<AudioSource>();
        for (int n = 1; n <= 30; n++)
        {
            var tile = new GameObject(n.ToString());
            tile.transform.SetParent(grid.transform);
            tile.AddComponent<Image>();
            scene.Tiles.Add(tile);
        }
        foreach (string name in new[] { "2", "3", "5", "reset", "open", "close" })
        {
            var button = new GameObject(name);
            button.transform.SetParent(canvas.transform);
            scene.Buttons[name] = button.AddComponent<Button>();
        }
        scene.SidePanel = new GameObject("cebianlan");
        scene.SidePanel.transform.SetParent(canvas.transform);

        AssSuShu s = scene.Script = grid.AddComponent<AssSuShu>();
        s.mbutton_prime2 = scene.Buttons["2"];
        s.mbutton_prime3 = scene.Buttons["3"];
        s.mbutton_prime5 = scene.Buttons["5"];
        s.mbutton_reset = scene.Buttons["reset"];
        s.open = scene.Buttons["open"];
        s.close = scene.Buttons["close"];
        s.cebianlan = scene.SidePanel;
        s.t = ShakeStep;
        s.t2 = SpinStep;
        s.color = Color.yellow;
        s.clip = AudioClip.Create("bgm", 44100 * 60, 1, 44100, false);
        grid.GetComponent<AudioSource>().clip = s.clip;
        canvas.SetActive(true);
        return scene;
    }

    /// <summary>The numbers of the tiles still showing, in order.</summary>
    public string Showing() => string.Join(" ", Tiles.Where(t => t.activeSelf).Select(t => t.name));
}
