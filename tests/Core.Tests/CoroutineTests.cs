/*
 * Checks CoroutineManager with the helpers in Coroutines, inside a Scene. DoActionForTime must
 * hand its action rising fractions and then stop. A routine that yields WaitForTime must go on
 * only once that wait is done, which on a paused layer means not until the layer runs again.
 */
using System.Collections;
using System.Collections.Generic;
using Core.Utility;
using Xunit;

namespace Core.Tests
{
    public class CoroutineTests
    {
        [Fact]
        public void DoActionForTimeHandsRisingPercentsUntilItsTimeHasRun()
        {
            using (var scene = new Scene())
            {
                var percents = new List<float>();
                CoroutineManager.StartCoroutine(Coroutines.DoActionForTime(0.1f, percents.Add));

                for (int i = 0; i < 15; i++)
                    scene.FrameAfter(10);
                // After fifteen frames the time has run, so one more frame must add no call.
                int calls = percents.Count;
                scene.FrameAfter(10);

                Assert.Equal(calls, percents.Count);
                Assert.True(calls > 2);
                for (int i = 1; i < calls; i++)
                    Assert.True(percents[i] > percents[i - 1]);
                // The percents rise strictly and the last stays below 1, so the action is not
                // handed a full 1.
                Assert.True(percents[calls - 1] < 1);
            }
        }

        static IEnumerator WaitThenSet(float seconds, UpdateLayer layer, List<string> log)
        {
            yield return Coroutines.WaitForTime(seconds, layer);
            log.Add("done");
        }

        [Fact]
        public void ARoutineGoesOnOnlyAfterTheWaitItYielded()
        {
            using (var scene = new Scene())
            {
                var log = new List<string>();
                // _NumLayers is the clock that never pauses, so only frame time holds this wait
                // back.
                CoroutineManager.StartCoroutine(WaitThenSet(0.05f, UpdateLayer._NumLayers, log));

                scene.Frame(3);
                Assert.Empty(log);

                scene.FrameAfter(60);
                Assert.Equal(new[] { "done" }, log);
            }
        }

        [Fact]
        public void ATimerOnAPausedLayerWaitsForTheLayerToRun()
        {
            using (var scene = new Scene())
            {
                var log = new List<string>();
                CoroutineManager.StartCoroutine(WaitThenSet(0.05f, UpdateLayer.World, log));
                // The Timer reads World's clock, which stands still while World is paused, so no
                // frame time counts toward the wait.
                UpdateManager.SetPause(UpdateLayer.World, true);

                scene.FrameAfter(60);
                Assert.Empty(log);

                UpdateManager.SetPause(UpdateLayer.World, false);
                scene.FrameAfter(60);
                Assert.Equal(new[] { "done" }, log);
            }
        }
    }
}
