using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The frame loop and the scenes are shared, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class MenuTests
{
    [Fact]
    public void OrbitTurnsAboutTheOriginAndChangesSpeed()
    {
        GameObject planet = new GameObject("Planet");
        planet.transform.position = new Vector3(10, 0, 0);
        orbitScript orbit = planet.AddComponent<orbitScript>();
        Engine.scenes["orbit"] = () => new[] { planet };
        SceneManager.LoadScene("orbit");
        for (int i = 0; i < 50; i++)
        {
            Engine.Frame(0.02f);
        }
        Assert.Equal(9.14f, planet.transform.position.x, 0.01f);
        Assert.Equal(0f, planet.transform.position.y, 0.01f);
        Assert.Equal(4.07f, planet.transform.position.z, 0.01f);

        orbit.ChangeSpeed(90);
        for (int i = 0; i < 50; i++)
        {
            Engine.Frame(0.02f);
        }
        // From 24 degrees to 24 - 90 = -66 degrees.
        Assert.Equal(4.07f, planet.transform.position.x, 0.01f);
        Assert.Equal(-9.14f, planet.transform.position.z, 0.01f);
    }
}
