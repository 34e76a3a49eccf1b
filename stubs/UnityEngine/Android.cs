// Stand-in for Unity's Android bridge, not the engine: there is no Java here, so each call is
// written to the log and kept in a list; a call that returns an object returns a new stand-in.
using System;
using System.Collections.Generic;

namespace UnityEngine {

	public class AndroidJavaObject {

		public static readonly List<(string target, string method, object[] args)> calls = new List<(string, string, object[])> ();

		readonly string name;

		protected AndroidJavaObject (string name) {
			this.name = name;
		}

		public AndroidJavaObject (string className, params object[] args) : this (className) {
			Record ("new", args);
		}

		public void Call (string methodName, params object[] args) {
			Record (methodName, args);
		}

		public T Call<T> (string methodName, params object[] args) {
			Record (methodName, args);
			return Result<T> (methodName);
		}

		public T CallStatic<T> (string methodName, params object[] args) {
			Record (methodName, args);
			return Result<T> (methodName);
		}

		/// <summary>A string field gives the class and field name.</summary>
		public T GetStatic<T> (string fieldName) {
			Record (fieldName, new object[0]);
			return Result<T> (fieldName);
		}

		T Result<T> (string member) {
			return (T)(typeof (T) == typeof (string) ? name + "." + member : (object)new AndroidJavaObject (name + "." + member));
		}

		void Record (string member, object[] args) {
			calls.Add ((name, member, args));
			Console.WriteLine ("Android " + name + "." + member + "(" + string.Join (", ", args) + ")");
		}

		public override string ToString () {
			return name;
		}
	}

	public class AndroidJavaClass : AndroidJavaObject {
		public AndroidJavaClass (string className) : base (className) {
		}
	}
}
