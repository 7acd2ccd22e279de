// Stand-in for the engine's AndroidJavaClass: a static field of a Java class, as an object that prints its calls.
namespace UnityEngine
{
    public class AndroidJavaClass : AndroidJavaObject
    {
        private readonly string className;

        public AndroidJavaClass(string className) : base(className)
        {
            this.className = className;
        }

        public T GetStatic<T>(string fieldName)
        {
            return (T)(object)new AndroidJavaObject(className + "." + fieldName);
        }
    }
}
