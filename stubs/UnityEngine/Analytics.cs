// Stand-in for Unity Analytics (UnityEngine.Analytics): an event is printed with its parameters.
using System;
using System.Collections.Generic;

namespace UnityEngine.Analytics
{
    public static class Analytics
    {
        public static void CustomEvent(string customEventName, IDictionary<string, object> eventData)
        {
            List<string> parametros = new List<string>();
            foreach (KeyValuePair<string, object> p in eventData)
            {
                parametros.Add(p.Key + "=" + p.Value);
            }
            Console.WriteLine("Analytics: " + customEventName + " " + string.Join(", ", parametros));
        }
    }
}
