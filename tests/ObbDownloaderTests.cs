/*
 * Drives ObbDownloader against a random temporary folder tree, set as storage and Google Play
 * folders in the constructor and deleted in Dispose; each test records listener calls in order,
 * moves game time with MonoBehaviour.Step and checks the events and the OBB file left.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

public class ObbDownloaderTests : IDisposable {
    /// <summary>
    /// Matches the name GooglePlayDownloader builds from VersionCode 7 and PackageName
    /// com.example.shop.
    /// </summary>
    private const string OBB = "main.7.com.example.shop.obb";
    private readonly string m_Root = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
    private readonly List<string> m_Heard = new List<string>();

    public ObbDownloaderTests() {
        Directory.CreateDirectory(Path.Combine(m_Root, "storage"));
        Directory.CreateDirectory(Path.Combine(m_Root, "play"));
        GooglePlayDownloader.IsAndroid = true;
        GooglePlayDownloader.StorageFolder = Path.Combine(m_Root, "storage");
        GooglePlayDownloader.GooglePlayFolder = Path.Combine(m_Root, "play");
        GooglePlayDownloader.PackageName = "com.example.shop";
        GooglePlayDownloader.VersionCode = 7;
    }

    public void Dispose() {
        Directory.Delete(m_Root, true);
    }

    private string Expansion {
        get { return Path.Combine(m_Root, "storage", "Android", "obb", "com.example.shop"); }
    }

    private void Start() {
        new ObbDownloader().StartDownload((d, payload, e) => m_Heard.Add(e.ToString()), (d, progress) => m_Heard.Add(string.Format("progress {0}", progress)));
    }

    [Fact]
    public void FetchesFromGooglePlayAndSucceedsAtTheNextCheck() {
        File.WriteAllText(Path.Combine(m_Root, "play", OBB), "obb");
        Start();
        // After 1.0 seconds of game time nothing has been reported; the next step brings the total
        // to 2.5 and the check completes.
        MonoBehaviour.Step(1.0f);
        Assert.Empty(m_Heard);
        MonoBehaviour.Step(1.5f);
        Assert.Equal(new[] { "progress 1", "SUCCESS" }, m_Heard);
        Assert.Equal("obb", File.ReadAllText(Path.Combine(Expansion, OBB)));
    }

    [Fact]
    public void FailsOffAndroidAndWithoutStorage() {
        GooglePlayDownloader.IsAndroid = false;
        // Both failures arrive during Start itself, with no frame step.
        Start();
        GooglePlayDownloader.IsAndroid = true;
        GooglePlayDownloader.StorageFolder = Path.Combine(m_Root, "missing");
        Start();
        Assert.Equal(new[] { "FAILED", "FAILED" }, m_Heard);
    }

    [Fact]
    public void ExistingObbSucceedsAtOnceWithoutFetch() {
        Directory.CreateDirectory(Expansion);
        File.WriteAllText(Path.Combine(Expansion, OBB), "kept");
        // A fetch would overwrite the file with "fetched", so the kept content shows none ran.
        File.WriteAllText(Path.Combine(m_Root, "play", OBB), "fetched");
        Start();
        Assert.Equal(new[] { "progress 1", "SUCCESS" }, m_Heard);
        Assert.Equal("kept", File.ReadAllText(Path.Combine(Expansion, OBB)));
    }

    [Fact]
    public void NoEventWhileGooglePlayLacksTheObb() {
        Start();
        // Twenty seconds of game time pass with no event, since FetchOBB copies nothing while the
        // play folder lacks the file.
        for (int i = 0; i < 10; i++) { MonoBehaviour.Step(2.0f); }
        Assert.Empty(m_Heard);
    }
}
