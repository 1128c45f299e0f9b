/*
 * Checks how Platform derives its static flags (full-game ownership, the current platform, touch,
 * leaderboards and Steam) from the chosen platform override, the running OS and editor mode, and
 * how EditorBindings handles a null method. Each test gets a fresh GameObject with a Platform
 * component. Dispose puts the static values back to a Linux player outside the editor, with no
 * full game and a Windows override, so one test's settings don't carry into the next.
 */
using System;
using Core.Utility;
using UnityEngine;
using Xunit;

namespace Core.Tests
{
    public class PlatformTests : IDisposable
    {
        readonly GameObject gameObject = new GameObject("Platform");
        readonly Platform platform;

        public PlatformTests()
        {
            platform = gameObject.AddComponent<Platform>();
        }

        public void Dispose()
        {
            Application.platform = RuntimePlatform.LinuxPlayer;
            Application.isEditor = false;
            Platform.BoughtFullgame = false;
            platform.OverridePlatform(Platform.Platforms.Windows);
            UnityEngine.Object.Destroy(gameObject);
        }

        [Fact]
        public void OuyaReviewAlwaysHasTheFullGameOthersKeepTheFlag()
        {
            Assert.False(Platform.BoughtFullgame);

            // OuyaReview reports the full game as bought even though the stored flag was false
            // just before.
            platform.OverridePlatform(Platform.Platforms.OuyaReview);
            Assert.True(Platform.BoughtFullgame);

            // Leaving OuyaReview gives false again, so the forced value was never written into the
            // flag, and the setter still works afterwards.
            platform.OverridePlatform(Platform.Platforms.Ouya);
            Assert.False(Platform.BoughtFullgame);
            Platform.BoughtFullgame = true;
            Assert.True(Platform.BoughtFullgame);
        }

        [Fact]
        public void ATabletSettingFollowsTheRunningOs()
        {
            Application.platform = RuntimePlatform.Android;
            // A tablet request is replaced by the tablet value that matches Application.platform:
            // on Android, asking for TabletIpad yields TabletAndroid.
            platform.OverridePlatform(Platform.Platforms.TabletIpad);
            Assert.Equal(Platform.Platforms.TabletAndroid, Platform.Current);

            Application.platform = RuntimePlatform.IPhonePlayer;
            platform.OverridePlatform(Platform.Platforms.TabletAndroid);
            Assert.Equal(Platform.Platforms.TabletIpad, Platform.Current);

            // On an OS that is neither Android nor iPhone, the requested tablet value is kept as
            // given.
            Application.platform = RuntimePlatform.LinuxPlayer;
            platform.OverridePlatform(Platform.Platforms.TabletAndroid);
            Assert.Equal(Platform.Platforms.TabletAndroid, Platform.Current);
        }

        [Fact]
        public void TouchAndLeaderboardsDependOnPlatformAndEditor()
        {
            Assert.False(Platform.HasTouch);
            Assert.False(Platform.HasLeaderboards);

            // Turning Steam on is enough to report leaderboards outside the editor.
            platform.OverrideSteam(true);
            Assert.True(Platform.IsSteam);
            Assert.True(Platform.HasLeaderboards);

            // In the editor, touch is reported and leaderboards disappear, even with Steam still
            // on.
            Application.isEditor = true;
            Assert.True(Platform.HasTouch);
            Assert.False(Platform.HasLeaderboards);

            Application.platform = RuntimePlatform.Android;
            // With Ouya and the editor both still set, touch is false while Steam is on and true
            // once it is off, so the Steam flag decides it here.
            platform.OverridePlatform(Platform.Platforms.Ouya);
            Assert.False(Platform.HasTouch);
            platform.OverrideSteam(false);
            Assert.True(Platform.HasTouch);
        }

        [Fact]
        public void EditorBindingsKeepTheEarlierMethodWhenHandedNull()
        {
            // An identity delegate is enough, since only reference identity is checked.
            EditorInstantiate method = prefab => prefab;
            EditorBindings.Initialize(method);
            Assert.Same(method, EditorBindings.InstantiatePrefab);

            // A null argument leaves the earlier delegate in place instead of clearing it.
            EditorBindings.Initialize(null);
            Assert.Same(method, EditorBindings.InstantiatePrefab);
        }
    }
}
