// The start: plays the engine's part on the stand-ins. It builds two scenes in code, runs
// frames and prints what happened.
using System;
using System.Linq;
using BriveVia.AI.Pathfinding;
using UnityEngine;

static class Program
{
    static void Main()
    {
        // (a) A path round a wall.
        Engine.Reset();
        // The box is 1 unit high and centred at y = -0.5, so its top face lies at y = 0, just
        // under the path's endpoints at y = 0.5.
        new GameObject("Ground").AddComponent<BoxCollider>().size = new Vector3(20, 1, 20);
        GameObject.Find("Ground").transform.position = new Vector3(0, -0.5f, 0);
        GameObject wall = new GameObject("Wall") { tag = "Wall" };
        wall.transform.position = new Vector3(0, 1, 0);
        // Centred at (0, 1, 0), the wall spans x -0.5..0.5, y 0..2 and z -2.5..2.5, so it cuts the
        // straight line from (-4, 0.5, 0) to (4, 0.5, 0).
        wall.AddComponent<BoxCollider>().size = new Vector3(1, 2, 5);
        Pathfinder finder = new GameObject("Seeker").AddComponent<Pathfinder>();
        finder.obstacleTag = "Wall";
        Pathinfo result = null;
        // One step first, so the Seeker's Pathfinder gets its Start call before the request is
        // made.
        Engine.Step(0.02f);
        finder.findPath(new Vector3(-4, 0.5f, 0), new Vector3(4, 0.5f, 0), info => result = info);
        while (result == null) Engine.Step(0.02f);
        Console.WriteLine("Path found: " + result.foundPath + " after " + Time.frameCount + " frames");
        Console.WriteLine("Knots: " + string.Join(" ", result.path.getPath().Select(k => k.position)));

        // (b) A night in the office: the power drains while the door is clicked open and shut.
        Engine.Reset();
        coffeexam power = new GameObject("dc").AddComponent<coffeexam>();
        GameObject door = new GameObject("Door");
        door.transform.position = new Vector3(0, 0, 5);
        door.AddComponent<Door>();
        Animation doorAnim = door.AddComponent<Animation>();
        // The door needs a collider: each Step raycasts from Camera.main through the mouse
        // position and sends OnMouseDown to whatever object it hits.
        door.AddComponent<BoxCollider>();
        GameObject cam = new GameObject("Camera") { tag = "MainCamera" };
        cam.AddComponent<Camera>();
        cam.AddComponent<InputHandler>();
        // Reset sets the screen to 1920×1080, so the click lands at (960, 540).
        Vector3 centre = new Vector3(Screen.width / 2, Screen.height / 2, 0);
        float[] clicks = { 10, 25 };
        while (Application.loadedLevelName != "blackout")
        {
            // Time.time is read before the step: at 10.0 the click is set, Step moves time on to
            // 10.5, and the line prints "10.5 s".
            bool click = clicks.Any(t => Math.Abs(Time.time - t) < 0.01f);
            Input.SetMouse(click, centre);
            Engine.Step(0.5f);
            if (click)
                Console.WriteLine($"{Time.time,5:F1} s  door clip {doorAnim.playing}, power {power.coffeeTemperature:F1}, drain {(power.enabled ? "resumed" : "paused")}");
        }
        Console.WriteLine($"{Time.time,5:F1} s  level loaded: {Application.loadedLevelName}");
    }
}
