// Stand-in for the engine's AndroidJavaObject: no Java runs here, so a call is printed.
using System;

namespace UnityEngine
{
    public class AndroidJavaObject
    {
        protected readonly string className;

        public AndroidJavaObject(string className)
        {
            this.className = className;
        }

        public void Call(string methodName, params object[] args)
        {
            Console.WriteLine("AndroidJavaObject " + className + "." + methodName + "(" + string.Join(", ", args) + ")");
        }
    }
}
