// Stand-in for Unity's bridge to the phone's Java classes: it answers the package manager calls
// that the game makes, from a list of installed package names that is empty unless filled.
using System.Collections.Generic;

namespace UnityEngine
{
    public class AndroidJavaObject
    {
        public static List<string> installedPackages = new List<string>();
        object javaObject;

        public AndroidJavaObject(object javaObject)
        {
            this.javaObject = javaObject;
        }

        public T Call<T>(string methodName, params object[] args)
        {
            List<string> list = javaObject as List<string>;
            switch (methodName)
            {
                case "getPackageManager": return (T)(object)new AndroidJavaObject("PackageManager");
                case "getInstalledPackages": return (T)(object)new AndroidJavaObject(new List<string>(installedPackages));
                case "size": return (T)(object)list.Count;
                case "get": return (T)(object)new AndroidJavaObject(list[(int)args[0]]);
            }
            throw new System.ArgumentException("No Java method " + methodName);
        }

        /// <summary>The one field read: a package info's packageName.</summary>
        public T Get<T>(string fieldName)
        {
            return (T)javaObject;
        }

        public T GetStatic<T>(string fieldName)
        {
            return (T)(object)new AndroidJavaObject("currentActivity");
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
    }
}
