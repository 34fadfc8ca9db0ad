using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The engine's state is static: every test starts from an empty stand-in scene.
/// </summary>
public abstract class EngineTest
{
    protected EngineTest() => Engine.Reset();

    protected static void Set(object o, string field, object value) => o.GetType().GetField(field).SetValue(o, value);

    protected static GameObject Box(string name, Vector3 position, Vector3 size, string tag = "Untagged", bool trigger = false)
    {
        GameObject g = new GameObject(name) { tag = tag };
        g.transform.position = position;
        BoxCollider box = g.AddComponent<BoxCollider>();
        box.size = size;
        box.isTrigger = trigger;
        return g;
    }

    protected static void Run(float seconds, float dt = 0.1f)
    {
        for (float t = 0; t < seconds - 1e-4f; t += dt) Engine.Step(dt);
    }

    /// <summary>One frame with the mouse pressed at a GUI point (y down), then one released.</summary>
    protected static void ClickGui(float x, float y)
    {
        Input.SetMouse(true, new Vector3(x, Screen.height - y, 0));
        Engine.Step(0.02f);
        Input.SetMouse(false, Input.mousePosition);
        Engine.Step(0.02f);
    }
}
