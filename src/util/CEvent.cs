/*
 * Runs event registration, unregistration and firing as commands on one static queue, in order. A
 * callback that registers, unregisters or fires during a dispatch therefore only takes effect
 * after the current command finishes. Callbacks registered as global are kept when
 * DestroyAllSceneEvent strips the rest.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace AlvoVel
{
    public static class SEventManager
    {
        /// <summary>
        /// Only values from BEGIN up to but not including END get a table entry. A value placed
        /// after END would make lookups in mEventTable throw.
        /// </summary>
        public enum EVENT
        {
            BEGIN,
            END
        }
        public delegate void EventCallbackDelegate(EVENT ev, object[] args);

        static SEventManager()
        {
            mEventTable = new Dictionary<EVENT, EventCallbackDelegate>();
            for (EVENT ev = EVENT.BEGIN; ev < EVENT.END; ev++)
            {
                // Seeding every entry with the dummy callback keeps each delegate non-null, so
                // GetInvocationList always has a list to return. Adding the dummy to the global
                // list stops DestroyAllSceneEvent from removing it.
                mEventTable[ev] = DummyEventCallback;
            }

            mGlobalEventList = new List<EventCallbackDelegate>();
            mGlobalEventList.Add(DummyEventCallback);
        }

        //过场景用，清除
        public static void DestroyAllSceneEvent()
        {
            for (EVENT ev = EVENT.BEGIN; ev < EVENT.END; ev++)
            {
                // Works on a snapshot of the invocation list, so removing entries during the loop
                // does not disturb the iteration.
                Delegate[] delegateList = mEventTable[ev].GetInvocationList();
                foreach (var cb in delegateList)
                {
                    if (!mGlobalEventList.Contains(cb as EventCallbackDelegate))
                        mEventTable[ev] -= cb as EventCallbackDelegate;
                }
            }
        }

        private static void DummyEventCallback(EVENT ev, object[] args)
        {
         
        }

        /// <summary>
        /// 注册事件
        /// </summary>
        public static void RegisterGlobalEvent(EVENT ev, EventCallbackDelegate cb)
        {          
            mCmdList.Add(() => {
                mGlobalEventList.Add(cb);
                mEventTable[ev] += cb;
            });
            LoopCmdList();
        }

        public static void RegisterEvent(EVENT ev, EventCallbackDelegate cb)
        {
            mCmdList.Add(() => {
                mEventTable[ev] += cb;
            });
            LoopCmdList();
        }


        public static void UnregisterEvent(EVENT ev, EventCallbackDelegate cb)
        {
            mCmdList.Add(() => {
                mEventTable[ev] -= cb;
                mGlobalEventList.Remove(cb);//同时移除掉全局的
            });
            LoopCmdList();
        }

        //非线程安全，只能在主线程驱动！
        private static void LoopCmdList()
        {
            // More than one entry means an outer call is already draining the queue and the new
            // command sits behind the one running. In that case it returns and lets the outer loop
            // run the command next.
            if (mCmdList.Count > 1) return;
            while (mCmdList.Count > 0)
            {
                var cb = mCmdList[0];
                try
                {
                    cb();
                }
                catch (Exception e)
                {
                    Debug.LogError(string.Format("LoopCmdListError！Copy this log to programmer！" + e.StackTrace));
                }
                finally
                {
                    // The command is removed only after it has run, so it stays in the list during
                    // the call and any nested call sees a count above one.
                    mCmdList.RemoveAt(0);
                }
            }
        }

        private static void InternalFireEvent(EVENT ev, object[] args)
        {
            Delegate[] delegateList = mEventTable[ev].GetInvocationList();
            foreach (var cb in delegateList)
            {
                // Each callback has its own try block, so one that throws is logged and the
                // remaining callbacks still run.
                try
                {
                    (cb as EventCallbackDelegate)(ev, args);
                }
                catch (Exception e)
                {
                    Debug.LogError(string.Format("Event:{0} cb error. message:{1} {2}", ev.ToString(), e.Message, e.StackTrace));
                }
            }
        }

        public static void FireEvent(EVENT ev, params object[] args)
        {
            mCmdList.Add(() => InternalFireEvent(ev, args));
            LoopCmdList();
        }

        private static List<Action> mCmdList = new List<Action>();
        private static Dictionary<EVENT, EventCallbackDelegate> mEventTable;
        private static List<EventCallbackDelegate> mGlobalEventList;
    }
}
