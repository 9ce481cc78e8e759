using System;
using System.Collections.Generic;
using Xunit;
using static AlvoVel.SEventManager;

namespace AlvoVel.Tests
{
    public class EventBusTests
    {
        [Fact]
        public void RegisteredCallbackGetsEventAndArgsUntilUnregistered()
        {
            List<object[]> calls = new List<object[]>();
            // Arguments arrive as one object[], so args[0] is the first value passed to FireEvent.
            EventCallbackDelegate cb = (ev, args) => calls.Add(new object[] { ev, args });
            RegisterEvent(EVENT.BEGIN, cb);
            FireEvent(EVENT.BEGIN, 7, "a");
            UnregisterEvent(EVENT.BEGIN, cb);
            // Fired after unregistering, so it must not reach cb.
            FireEvent(EVENT.BEGIN, 8);

            Assert.Single(calls);
            Assert.Equal(EVENT.BEGIN, calls[0][0]);
            Assert.Equal(new object[] { 7, "a" }, (object[])calls[0][1]);
        }

        [Fact]
        public void DestroyAllSceneEventKeepsOnlyGlobalCallbacks()
        {
            int sceneCalls = 0, globalCalls = 0;
            EventCallbackDelegate scene = (ev, args) => sceneCalls++;
            EventCallbackDelegate global = (ev, args) => globalCalls++;
            RegisterEvent(EVENT.BEGIN, scene);
            RegisterGlobalEvent(EVENT.BEGIN, global);
            DestroyAllSceneEvent();
            FireEvent(EVENT.BEGIN);
            // The event table is static and shared by all tests, so the global callback is removed
            // too or it would run in later tests.
            UnregisterEvent(EVENT.BEGIN, scene);
            UnregisterEvent(EVENT.BEGIN, global);

            Assert.Equal(0, sceneCalls);
            Assert.Equal(1, globalCalls);
        }

        [Fact]
        public void ThrowingCallbackIsLoggedAndOthersStillRun()
        {
            int calls = 0;
            EventCallbackDelegate bad = (ev, args) => { throw new InvalidOperationException("boom"); };
            EventCallbackDelegate good = (ev, args) => calls++;
            RegisterEvent(EVENT.BEGIN, bad);
            RegisterEvent(EVENT.BEGIN, good);
            // The throwing callback is first, so good still running shows one error does not stop
            // the rest.
            string errors = TestHost.Errors(() => FireEvent(EVENT.BEGIN));
            UnregisterEvent(EVENT.BEGIN, bad);
            UnregisterEvent(EVENT.BEGIN, good);

            Assert.Contains("Event:BEGIN cb error. message:boom", errors);
            Assert.Equal(1, calls);
        }

        [Fact]
        public void EventFiredInsideCallbackRunsAfterItReturns()
        {
            List<string> order = new List<string>();
            EventCallbackDelegate cb = (ev, args) =>
            {
                order.Add("in " + args[0]);
                if ((int)args[0] == 1)
                {
                    // The nested fire is queued: "in 2" comes only after "out 1", not in between.
                    FireEvent(EVENT.BEGIN, 2);
                }
                order.Add("out " + args[0]);
            };
            RegisterEvent(EVENT.BEGIN, cb);
            FireEvent(EVENT.BEGIN, 1);
            UnregisterEvent(EVENT.BEGIN, cb);

            Assert.Equal(new[] { "in 1", "out 1", "in 2", "out 2" }, order);
        }
    }
}
