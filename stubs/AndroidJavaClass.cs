// Stand-in for Unity's bridge to the app's Java classes (UnityEngine.AndroidJavaClass), here the AdMob ad
// service, which is not rebuilt: the constructor and CallStatic record and print each call.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class AndroidJavaClass
	{
		public static readonly List<string> calls = new List<string>();
		readonly string className;

		public AndroidJavaClass(string className)
		{
			this.className = className;
			Record("new " + className);
		}

		public void CallStatic(string methodName, params object[] args)
		{
			Record(className + "." + methodName);
		}

		static void Record(string call)
		{
			calls.Add(call);
			Console.WriteLine("ad call: " + call);
		}
	}
}
