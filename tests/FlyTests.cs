using Paffbird;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class FlyTests
{
    [Fact]
    public void TapBesideTheBirdFliesItIntoTheFirstSphere()
    {
        Scene scene = new Scene();
        scene.Wait(2f);
        Assert.True(scene.Click("StartButton"));
        scene.Tap(-1f, 0f);
        scene.Wait(0.5f);
        Assert.Equal("1", scene.Get<UnityEngine.UI.Text>("Score").text);
        Assert.NotEqual(new Vector3(2f, 0f, 0f), GameObject.Find("Sphere(Clone)").transform.position);
    }
}
