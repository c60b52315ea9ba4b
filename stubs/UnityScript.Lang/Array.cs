// Stand-in for the UnityScript runtime's Array.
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
}
