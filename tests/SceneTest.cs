using System;
using UnityEngine;
using Xunit;

// the game's scripts keep static state
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts on fresh saves and the example's scene, which it leaves behind.
/// </summary>
public abstract class SceneTest : IDisposable
{
    private readonly GameObject[] scene;

    protected SceneTest()
    {
        // Saves and static state are reset before the scene is built, so its scripts don't start
        // from what an earlier test left.
        PlayerPrefs.DeleteAll();
        AldeniaRankServer.Clear();
        DynamicData.RunDistance = 0;
        scene = Program.BuildScene();
    }

    protected ChannelSDK Sdk
    {
        get { return (ChannelSDK)SDKManager.instance.sdkInstance; }
    }

    public void Dispose()
    {
        foreach (GameObject go in scene)
        {
            UnityEngine.Object.Destroy(go);
        }
    }
}
