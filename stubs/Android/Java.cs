// Stand-in of Xamarin's Java.Lang, Java.IO and Android.Runtime (shared/android-standin.md).
using System;
using System.Collections.Generic;

namespace Java.Lang
{
	public class Object : Android.Runtime.IJavaObject, IDisposable
	{
		/// <summary>
		/// Xamarin returns the Java peer's handle here, but this stub always returns IntPtr.Zero,
		/// and its Dispose releases nothing.
		/// </summary>
		public IntPtr Handle { get { return IntPtr.Zero; } }
		public Class Class { get { return new Class (GetType ()); } }
		public void Dispose ()
		{
		}
	}

	public class String : Object
	{
		private string valore;
		public String (string valore) { this.valore = valore; }
		public override string ToString () { return valore; }
	}

	public class Class : Object
	{
		internal Type Tipo;
		internal Class (Type tipo) { Tipo = tipo; }
	}
}

namespace Java.IO
{
	public class File : Java.Lang.Object
	{
		public string Path { get; private set; }
		public File (string path) { Path = path; }
		public override string ToString () { return Path; }
	}
}

namespace Android.Runtime
{
	public interface IJavaObject
	{
		IntPtr Handle { get; }
	}

	public class JavaList<T> : List<T>
	{
		public JavaList (IEnumerable<T> items) : base (items)
		{
		}
	}

	public static class ResourceIdManager
	{
		public static void UpdateIdValues ()
		{
		}
	}
}
