// Engine stand-in, play scene pieces: the Java bridge as on a machine that is not an Android phone (no Java VM: every call answers an empty object or the default value).
using System;

namespace UnityEngine
{
	public partial class AndroidJavaObject : IDisposable
	{
		public AndroidJavaObject() { }

		public T Get<T>(string fieldName)
		{
			return Empty<T>();
		}

		public T GetStatic<T>(string fieldName)
		{
			return Empty<T>();
		}

		public T Call<T>(string methodName, params object[] args)
		{
			return Empty<T>();
		}

		static T Empty<T>()
		{
			if (typeof(AndroidJavaObject).IsAssignableFrom(typeof(T)))
				return (T)(object)new AndroidJavaObject();
			return default(T);
		}

		public void Dispose() { }
	}

	public partial class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) { }
	}
}
