// Does the editor's part: builds the scene that the scripts look up by name and tag,
// then plays one frame per line of standard input: "vertical dampen mouseX mouseY scroll".
using System.Globalization;
using UnityEngine;

public static class Example
{
    public static void BuildScene()
    {
        new GameObject("Main Camera", typeof(Camera), typeof(CameraScript)) { tag = "MainCamera" }.transform.position = new Vector3(0, 0, -10);
        new GameObject("Planet", typeof(Gravity));
        var player = new GameObject("player", typeof(Rigidbody2D), typeof(PlayerMovement), typeof(Trajectory), typeof(OrbitPath));
        player.transform.position = new Vector3(10, 0, 0);
        new GameObject("Thruster", typeof(ParticleSystem)).transform.SetParent(player.transform);
        new GameObject("Cursor", typeof(CursorScript));
        for (int i = 0; i < 10; i++) new GameObject("dot") { tag = "dot" };
    }

    // Plays one frame with the line's input and describes the scene after it.
    public static string Play(string line)
    {
        var input = line.Split(' ', StringSplitOptions.RemoveEmptyEntries).Select(n => float.Parse(n, CultureInfo.InvariantCulture)).Concat(new float[5]).ToArray();
        Input.axes["Vertical"] = input[0];
        Input.axes["Dampen"] = input[1];
        Input.mousePosition = new Vector3(input[2], input[3], 0);
        Input.axes["Mouse ScrollWheel"] = input[4];
        Engine.Frame();

        var ship = GameObject.Find("player").transform;
        var exhaust = ship.GetChild(0).GetComponent<ParticleSystem>();
        var camera = Camera.main;
        var dots = GameObject.FindGameObjectsWithTag("dot").Select(d => ((Vector2)d.transform.position).ToString());
        return FormattableString.Invariant($"t={Time.time:F2} ship={(Vector2)ship.position} v={ship.GetComponent<Rigidbody2D>().velocity} up={(Vector2)ship.up} exhaust={exhaust.emissionRate}/{exhaust.startSpeed} camera={camera.transform.position} size={camera.orthographicSize:F2} cursor={GameObject.Find("Cursor").transform.position} visible={Cursor.visible} dots={string.Join(" ", dots)}");
    }

    public static void Main()
    {
        BuildScene();
        string line;
        while ((line = Console.ReadLine()) != null) Console.WriteLine(Play(line));
    }
}
