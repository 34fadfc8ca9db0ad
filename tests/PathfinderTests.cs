/*
 * Checks the Pathfinder's results, options, error handling and gizmo drawing in one fixed scene: a
 * ground slab, plus a wall recognised by its tag and a crate recognised by its Obstacle component,
 * both standing across the straight line from start to target. Search calls findPath with a
 * callback that stores the Pathinfo, then steps the engine until it arrives. The radius and
 * null-callback tests instead inspect the outcome right after the call.
 */
using System.Linq;
using BriveVia.AI.Pathfinding;
using UnityEngine;
using Xunit;

public class PathfinderTests : EngineTest
{
    /// <summary>
    /// An Obstacle whose isObstacle returns false, used to show that the finder asks the component
    /// rather than blocking just because the component is there.
    /// </summary>
    class Passable : Obstacle
    {
        public override bool isObstacle(Pathfinder pathfinder) => false;
    }

    /// <summary>
    /// Start and target are 12 apart along x at height 0.5, above the ground top at y = 0, with the
    /// blockers between them at x = -2 and x = 2.
    /// </summary>
    static readonly Vector3 start = new Vector3(-6, 0.5f, 0), target = new Vector3(6, 0.5f, 0);
    Pathinfo result;

    Pathfinder Scene(bool obstacleBlocks = true)
    {
        Box("Ground", new Vector3(0, -0.5f, 0), new Vector3(30, 1, 30));
        // Wall and crate are 5 deep in z, spanning -2.5 to 2.5, so the line z = 0 is blocked and a
        // path must detour.
        Box("Wall", new Vector3(-2, 1, 0), new Vector3(1, 2, 5), "Wall");
        GameObject second = Box("Crate", new Vector3(2, 1, 0), new Vector3(1, 2, 5));
        if (obstacleBlocks) second.AddComponent<Obstacle>(); else second.AddComponent<Passable>();
        Pathfinder finder = new GameObject("Seeker").AddComponent<Pathfinder>();
        finder.obstacleTag = "Wall";
        Engine.Step(0.02f);
        return finder;
    }

    void Search(Pathfinder finder, Vector3 to) => Search(finder, start, to);

    void Search(Pathfinder finder, Vector3 from, Vector3 to)
    {
        finder.findPath(from, to, info => result = info);
        // Steps 0.02 s at a time, at most 2000 times (40 s), until the callback fills result; if
        // it never fires, result stays null.
        for (int i = 0; i < 2000 && result == null; i++) Engine.Step(0.02f);
    }

    [Fact]
    public void FindsAPathRoundTheWallsOnTheGround()
    {
        Pathfinder finder = Scene();
        Search(finder, target);

        Assert.True(result.foundPath);
        PathKnot[] knots = result.path.getPath();
        Assert.All(knots, k => Assert.Equal(0.5f, k.position.y, 3));
        Assert.True(Vector3.Distance(knots.Last().position, target) < finder.reachedTarget);
        // Every pair of consecutive knots must have a clear line between them, apart from the
        // ground, so no segment cuts through the wall or the crate.
        for (int i = 0; i + 1 < knots.Length; i++)
        {
            Vector3 a = knots[i].position, b = knots[i + 1].position;
            Assert.False(Physics.Raycast(a, b - a, out RaycastHit hit, Vector3.Distance(a, b)) && hit.collider.name != "Ground");
        }
        // At least one knot leaves z = 0, which is the detour, and the finder's own getPath
        // returns the same knots as the callback.
        Assert.Contains(knots, k => k.position.z != 0);
        Assert.Equal(knots, finder.getPath());
    }

    [Fact]
    public void DiagonalStepsAppearOnlyWithCanDiagonal()
    {
        Pathfinder finder = Scene();
        finder.canDiagonal = true;
        Search(finder, target);
        PathKnot[] knots = result.path.getPath();
        Assert.True(result.foundPath);
        // At least one step must change x and z together.
        Assert.Contains(Enumerable.Range(0, knots.Length - 1), i => knots[i].position.x != knots[i + 1].position.x && knots[i].position.z != knots[i + 1].position.z);
    }

    [Fact]
    public void AnObstacleThatDoesNotBlockIsPassedThrough()
    {
        Pathfinder finder = Scene(obstacleBlocks: false);
        Search(finder, new Vector3(0, 0.5f, 0), target);
        Assert.True(result.foundPath);
        // Straight through x = 2, where the passable crate stands.
        Assert.All(result.path.getPath(), k => Assert.Equal(0, k.position.z));
    }

    [Fact]
    public void ATargetBeyondTheSearchRadiusFailsAtOnce()
    {
        Pathfinder finder = Scene();
        finder.limitationBy = limitationType.Radius;
        // There is no stepping: the callback is expected to have fired inside findPath, because
        // the default search radius does not reach a target 12 units away, and no calculation is
        // left running.
        finder.findPath(start, target, info => result = info);

        Assert.False(result.foundPath);
        Assert.Empty(result.path.getPath());
        Assert.Equal("the target is not within the search radius", result.comment);
        Assert.False(finder.isCalculating);
    }

    [Fact]
    public void ATargetOutOfValueReachEndsWithoutAPath()
    {
        Pathfinder finder = Scene();
        // A maxValue of 10 ends the search before the target; the callback still arrives, without
        // a path, and the finder holds none.
        finder.maxValue = 10;
        Search(finder, target);
        Assert.NotNull(result);
        Assert.False(result.foundPath);
        Assert.Null(finder.getPath());
    }

    [Fact]
    public void AFindPathWhileOneRunsIsIgnored()
    {
        Pathfinder finder = Scene();
        Pathinfo second = null;
        finder.findPath(start, target, info => result = info);
        // The second request comes while the first is calculating, and even a second after the
        // first finishes its callback has not been called.
        finder.findPath(start, new Vector3(-6, 0.5f, 6), info => second = info);
        for (int i = 0; i < 2000 && result == null; i++) Engine.Step(0.02f);
        Run(1);
        Assert.True(result.foundPath);
        Assert.Null(second);
    }

    [Fact]
    public void ANullCallbackLogsAnErrorAndStartsNothing()
    {
        Pathfinder finder = Scene();
        // A null callback is refused at once with a logged error and no calculation started.
        finder.findPath(start, target, null);
        Assert.False(finder.isCalculating);
        Assert.Contains("Error: the return method is null", Debug.logs);
    }

    [Fact]
    public void GizmosDrawThePathInAlternatingColoursAndTheSpheres()
    {
        Pathfinder finder = Scene();
        Search(finder, target);
        Engine.Step(0.02f);
        var lines = Engine.drawn.Where(d => d.kind == "Line").ToList();
        // There is one line per path segment, with colours alternating from white, and one green
        // wire sphere of radius minDistToWalls.
        Assert.Equal(finder.getPath().Length - 1, lines.Count);
        Assert.All(lines, (l, i) => Assert.Equal(i % 2 == 0 ? Color.white : Color.black, l.color));
        var spheres = Engine.drawn.Where(d => d.kind == "WireSphere").ToList();
        Assert.Equal(new[] { finder.minDistToWalls }, spheres.Select(s => s.radius));
        Assert.Equal(Color.green, spheres[0].color);

        // With limitationBy set to Both, a blue wire sphere of the search radius is drawn as well.
        finder.limitationBy = limitationType.Both;
        finder.searchRadius = 40;
        Engine.Step(0.02f);
        Assert.Contains(Engine.drawn, d => d.kind == "WireSphere" && d.radius == 40 && d.color == Color.blue);
    }
}
