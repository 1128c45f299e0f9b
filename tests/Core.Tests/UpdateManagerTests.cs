/*
 * Drives UpdateManager through frames of a Scene and reads each Item's shared log to check the
 * order of Initialize, Tick, LateTick and Cleanup. It also checks per-layer pausing and clocks,
 * that a failing item doesn't stop the others, and what happens on a duplicate removal. Each test
 * builds its own Scene, whose constructor already runs one frame, and disposes it at the end.
 * UpdateManager state is static, which is why these tests must not run in parallel.
 */
using System;
using System.Collections.Generic;
using Xunit;

namespace Core.Tests
{
    public class UpdateManagerTests
    {
        [Fact]
        public void ItemsInitializeByStartOrderTickByUpdateOrderAndCleanUpAfterRemove()
        {
            using (var scene = new Scene())
            {
                var log = new List<string>();
                // Traced: start orders b=1, a=2, c=3 give Initialize b, a, c, and update orders
                // c=0, a=1, b=2 give Tick c, a, b. Items added before a frame are initialized in
                // that frame before any Tick.
                var a = new Item("a", log, updateOrder: 1, startOrder: 2);
                UpdateManager.Add(a);
                UpdateManager.Add(new Item("b", log, updateOrder: 2, startOrder: 1));
                UpdateManager.Add(new Item("c", log, updateOrder: 0, startOrder: 3));
                scene.Frame();

                Assert.Equal(new[] { "Initialize b", "Initialize a", "Initialize c",
                    "Tick c", "Tick a", "Tick b", "LateTick c", "LateTick a", "LateTick b" }, log);

                log.Clear();
                // Removal is deferred: a still ticks and late-ticks in this frame, and its Cleanup
                // runs after every LateTick.
                UpdateManager.Remove(a);
                scene.Frame();
                Assert.Equal(new[] { "Tick c", "Tick a", "Tick b",
                    "LateTick c", "LateTick a", "LateTick b", "Cleanup a" }, log);

                log.Clear();
                scene.Frame();
                // From the following frame on a is gone, and the empty error text shows nothing
                // was logged.
                Assert.Equal(new[] { "Tick c", "Tick b", "LateTick c", "LateTick b" }, log);
                Assert.Equal("", scene.Errors);
            }
        }

        [Fact]
        public void ItemsSharingAnUpdateOrderInitializeByStartOrder()
        {
            using (var scene = new Scene())
            {
                var log = new List<string>();
                UpdateManager.Add(new Item("late", log, updateOrder: 5, startOrder: 2));
                // Both share update order 5, so start order breaks the tie: early initializes
                // first although it was added second.
                UpdateManager.Add(new Item("early", log, updateOrder: 5, startOrder: 1));
                scene.Frame();

                Assert.Equal(new[] { "Initialize early", "Initialize late" }, log.GetRange(0, 2));
            }
        }

        [Fact]
        public void ASecondUpdateManagerLeavesTheLayerClocksRunning()
        {
            using (var scene = new Scene())
            {
                // Real time passes before the reading, so the World clock has had time to move.
                scene.FrameAfter(20);
                long worldTime = UpdateManager.GetLayerTime(UpdateLayer.World);

                // Adding a second UpdateManager must not reset the shared clocks, so the later
                // reading can't fall below the earlier one.
                scene.Make("Second").AddComponent<UpdateManager>();
                Assert.True(UpdateManager.GetLayerTime(UpdateLayer.World) >= worldTime);
            }
        }

        [Fact]
        public void PausedLayerSkipsItsItemsAndStopsItsClock()
        {
            using (var scene = new Scene())
            {
                var log = new List<string>();
                // A layer other than World, made by a cast.
                var other = (UpdateLayer)1;
                UpdateManager.Add(new Item("world", log), UpdateLayer.World);
                UpdateManager.Add(new Item("other", log), other);
                scene.Frame();

                // Clock readings are taken after pausing, so a paused World must keep exactly this
                // value.
                UpdateManager.PauseAllExcept(other);
                long worldTime = UpdateManager.GetLayerTime(UpdateLayer.World);
                long otherTime = UpdateManager.GetLayerTime(other);
                log.Clear();
                scene.FrameAfter(20);

                Assert.Equal(new[] { "Tick other", "LateTick other" }, log);
                Assert.Equal(worldTime, UpdateManager.GetLayerTime(UpdateLayer.World));
                // Over the 20 ms wait the unpaused layer's clock advances strictly, while World's
                // stays frozen.
                Assert.True(UpdateManager.GetLayerTime(other) > otherTime);

                // Unpausing World alone brings back both its items and its clock.
                UpdateManager.SetPause(UpdateLayer.World, false);
                log.Clear();
                scene.FrameAfter(20);
                Assert.Contains("Tick world", log);
                Assert.True(UpdateManager.GetLayerTime(UpdateLayer.World) > worldTime);
            }
        }

        [Fact]
        public void AThrowingTickIsLoggedAndTheOthersStillTick()
        {
            using (var scene = new Scene())
            {
                var log = new List<string>();
                // bad has the lower update order, so it ticks first; its exception message reaches
                // the error text that Scene captures, yet good still gets Tick and LateTick.
                UpdateManager.Add(new Item("bad", log, updateOrder: 0) { Throws = true });
                UpdateManager.Add(new Item("good", log, updateOrder: 1));
                scene.Frame();

                Assert.Contains("bad failed", scene.Errors);
                Assert.Contains("Tick good", log);
                Assert.Contains("LateTick good", log);
            }
        }

        [Fact]
        public void RemovingTheSameItemTwiceInOneFrameThrows()
        {
            using (var scene = new Scene())
            {
                var item = new Item("item", new List<string>());
                UpdateManager.Add(item);
                scene.Frame();

                // Removing the same item a second time within one frame raises ArgumentException.
                UpdateManager.Remove(item);
                Assert.Throws<ArgumentException>(() => UpdateManager.Remove(item));
            }
        }
    }
}
