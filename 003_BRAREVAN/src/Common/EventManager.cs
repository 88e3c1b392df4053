/*
 * Keeps a static registry from event name to an ordered list of handlers. Register adds a handler
 * or moves it to the end. UnRegister drops one handler of a listener object. RaiserEvent calls
 * each handler for a name in list order on the caller's thread, and it ignores names that were
 * never registered.
 */
using System;
using System.Collections.Generic;

namespace BRAREVAN.Common
{
    public class EventManager
    {
        private static Dictionary<string, List<EventHandler<EventArgs>>> eventDict = new Dictionary<string, List<EventHandler<EventArgs>>>();

        public static void Register(string eventName, EventHandler<EventArgs> eventHandler)
        {
            // Removes this target's earlier handler first, so each listener object keeps at most
            // one handler per event. A static handler has no target: only the same handler is
            // replaced.
            if (eventHandler.Target != null)
                UnRegister(eventName, eventHandler.Target);

            List<EventHandler<EventArgs>> invokeList;
            if (!eventDict.TryGetValue(eventName, out invokeList))
            {
                invokeList = new List<EventHandler<EventArgs>>();
                invokeList.Add(eventHandler);

                eventDict.Add(eventName, invokeList);
            }
            else
            {
                // Delegate equality matches both method and target, so registering the same
                // handler again moves it to the end instead of adding a copy.
                invokeList.Remove(eventHandler);
                invokeList.Add(eventHandler);
            }
        }

        public static void UnRegister(string eventName, object listener)
        {
            List<EventHandler<EventArgs>> invokeList;
            if (!eventDict.TryGetValue(eventName, out invokeList))
            {
                return;
            }

            // Returning right after the removal stops the loop from going on over a list it has
            // just changed. Only the first handler whose target is the listener is removed.
            foreach (var val in invokeList)
            {
                if (val.Target == listener)
                {
                    invokeList.Remove(val);
                    return;
                }
            }
        }

        public static void RaiserEvent(string eventName, object sender, EventArgs arg)
        {
            List<EventHandler<EventArgs>> invokeList;
            if (!eventDict.TryGetValue(eventName, out invokeList))
            {
                return;
            }

            foreach (var val in invokeList)
            {
                val.Invoke(sender, arg);
            }
        }
    }
}
