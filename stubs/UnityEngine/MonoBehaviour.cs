// Stand-in of the Unity engine: only what the game's scripts call.
using System;
using System.Collections;

namespace UnityEngine
{
    public class MonoBehaviour : Component
    {
        internal bool awoken, started;

        public void StartCoroutine(IEnumerator routine) => Host.StartCoroutine(this, routine);

        public void StartCoroutine(string methodName) => StartCoroutine((IEnumerator)Host.Find(GetType(), methodName).Invoke(this, null));

        public static void print(object message) => Console.WriteLine(message);
    }
}
