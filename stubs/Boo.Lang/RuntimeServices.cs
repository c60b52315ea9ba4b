// Stand-in for the UnityScript runtime's helpers that the compiled scripts call.
using System;
using System.Globalization;

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static string op_Addition(string lhs, object rhs)
		{
			return lhs + rhs;
		}

		public static bool EqualityOperator(object lhs, object rhs)
		{
			return Equals(lhs, rhs);
		}

		public static object Coerce(object value, Type toType)
		{
			return value == null || toType.IsInstanceOfType(value) ? value : Convert.ChangeType(value, toType, CultureInfo.InvariantCulture);
		}
	}
}
