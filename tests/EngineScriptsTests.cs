/*
 * Checks four engine-side scripts on their own: the camera viewport fitting, the post-processing
 * material cache, the bubble pop and the fruit splat. The scene tests empty the Host, build
 * objects inside Host.Load, then advance fixed frames with Host.Step and read the camera rect, the
 * scale, the colour or the Host's object list. Test parallelization is off for the whole assembly
 * because these tests and the game tests share static state such as Host, Screen and the game's
 * statics.
 */
using UnityEngine;
using UnityEngine.PostProcessing;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class EngineScriptsTests
{
    /// <summary>
    /// The public GameObject constructor registers the object with Host, so the component lands in
    /// the current scene.
    /// </summary>
    static T Add<T>(string name) where T : Component
    {
        return new GameObject(name).AddComponent<T>();
    }

    /// <summary>
    /// On 1920×1080 the viewport is 0.421875 wide and centred at x = (1 − 0.421875) / 2 =
    /// 0.2890625; on 1080×2400 it keeps full width, is 0.8 high and sits at y = (1 − 0.8) / 2 =
    /// 0.1.
    /// </summary>
    [Theory]
    [InlineData(1920, 1080, 0.421875f, 1f, 0.2890625f, 0f)]
    [InlineData(1080, 2400, 1f, 0.8f, 0f, 0.1f)]
    public void CameraKeepsTheGameAspectOnWideAndTallScreens(int width, int height, float w, float h, float x, float y)
    {
        Host.Reset();
        Screen.width = width;
        Screen.height = height;
        Camera camera = null;
        Host.Load(() => { camera = Add<Camera>("Main Camera"); camera.gameObject.AddComponent<AspectRatioScript>(); });
        // One 0.02 s frame is enough for the rect to be set.
        Host.Step(0.02f);
        Assert.Equal(w, camera.rect.width, 4);
        Assert.Equal(h, camera.rect.height, 4);
        Assert.Equal(x, camera.rect.x, 4);
        Assert.Equal(y, camera.rect.y, 4);
    }

    [Fact]
    public void MaterialFactoryCachesOneNamedMaterialPerShaderUntilDisposed()
    {
        // No Host is needed here: Get caches one material per shader name, names it from the
        // name's last part, marks it DontSave, rejects an empty name, and after Dispose builds new
        // ones.
        var factory = new MaterialFactory();
        var bloom = factory.Get("Hidden/Post FX/Bloom");
        Assert.Same(bloom, factory.Get("Hidden/Post FX/Bloom"));
        Assert.Equal("PostFX - Bloom", bloom.name);
        Assert.Equal(HideFlags.DontSave, bloom.hideFlags);
        Assert.NotSame(bloom, factory.Get("Hidden/Post FX/Fog"));
        Assert.Throws<System.ArgumentException>(() => factory.Get(""));
        factory.Dispose();
        Assert.NotSame(bloom, factory.Get("Hidden/Post FX/Bloom"));
    }

    [Fact]
    public void BubblePopShrinksThenGoes()
    {
        Host.Reset();
        BubblePopScript pop = null;
        Host.Load(() => pop = Add<BubblePopScript>("BubblePop"));
        // 1/16 s frames add up exactly in float, so the scale can be compared exactly: 20 after
        // one frame, 10 after five, and within nine frames the object is gone, leaving the scene
        // empty.
        Host.Step(0.0625f);
        Assert.Equal(20f, pop.transform.localScale.x);
        for (int i = 0; i < 4; i++) Host.Step(0.0625f);
        Assert.Equal(10f, pop.transform.localScale.x);
        for (int i = 0; i < 4; i++) Host.Step(0.0625f);
        Assert.Empty(Host.Objects);
    }

    [Fact]
    public void SplatFadesAfterTwoSecondsAndGoesAfterEleven()
    {
        Host.Reset();
        SpriteRenderer splat = null;
        Host.Load(() => { splat = Add<SpriteRenderer>("Splat"); splat.gameObject.AddComponent<FruitSplattedScript>(); });
        // Quarter-second frames: alpha is still 1 at 2 s and 0.9 at 2.25 s; the object is still
        // there at 11 s and destroyed by 11.25 s.
        for (int i = 0; i < 8; i++) Host.Step(0.25f);
        Assert.Equal(1f, splat.color.a);
        Host.Step(0.25f);
        Assert.Equal(0.9f, splat.color.a, 4);
        for (int i = 0; i < 35; i++) Host.Step(0.25f);
        Assert.Contains(splat.gameObject, Host.Objects);
        Host.Step(0.25f);
        Assert.DoesNotContain(splat.gameObject, Host.Objects);
    }
}
