// Stand-in for the Unity engine's Java bridge and for the game's Java class behind it, with its ad,
// analytics, OpenFeint and billing services: each call is printed on standard output, nothing is
// sent back and no purchase is granted.
using System;
using System.Linq;

namespace UnityEngine
{
    public class AndroidJavaObject
    {
        private readonly string className;

        public AndroidJavaObject(string className) {
            this.className = className;
        }

        public void Call(string methodName, params object[] args) {
            string shown = string.Join(", ", args.Select(a => a is string ? "\"" + a + "\"" : a.ToString()));
            Console.WriteLine("[Java] " + className + "." + methodName + "(" + shown + ")");
        }
    }
}
