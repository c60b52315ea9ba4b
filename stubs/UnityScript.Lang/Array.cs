// Stand-in for the UnityScript runtime's Array and its length extension.
using System.Collections.Generic;

namespace UnityScript.Lang
{
	public class Array : List<object>
	{
		public Array()
		{
		}

		public Array(object[] items) : base(items)
		{
		}

		public object pop()
		{
			object last = this[Count - 1];
			RemoveAt(Count - 1);
			return last;
		}
	}

	public static class Extensions
	{
		public static int get_length(System.Array array)
		{
			return array.Length;
		}
	}
}
