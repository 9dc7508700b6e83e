using UnityEngine;
using Xunit;

// The frame loop and the scenes are shared, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class MenuTests
{
    [Fact]
    public void ButtonsLoadTheirScenes()
    {
        Program.Start();
        Assert.StartsWith("3credits\n", Program.Command("click Credits"));
        Assert.StartsWith("1menu\n", Program.Command("click Home"));
        Assert.StartsWith("2play\n", Program.Command("click Start"));

        // A name the scene doesn't hold is answered with one line, and nothing else happens.
        Assert.Equal("There is no Credits in 2play\n", Program.Command("click Credits"));
        Assert.Equal("2play", Engine.sceneName);
    }

    [Fact]
    public void PlanetOrbitsTheOriginAndChangesSpeed()
    {
        Program.Start();
        Transform planet = GameObject.Find("Planet").transform;
        Program.Command("wait 1");
        Assert.Equal(9.14f, planet.position.x, 0.01f);
        Assert.Equal(0f, planet.position.y, 0.01f);
        Assert.Equal(4.07f, planet.position.z, 0.01f);

        // From 24 degrees to 24 - 90 = -66 degrees.
        Program.Command("speed 90");
        Program.Command("wait 1");
        Assert.Equal(4.07f, planet.position.x, 0.01f);
        Assert.Equal(-9.14f, planet.position.z, 0.01f);
    }
}
