// Stand-in for Unity's script runtime (Boo.Lang and UnityScript.Lang), the late-bound helpers that
// the scripts call; written from those calls, not Boo's or Unity's code. It works by
// reflection on the real objects.
using System;
using System.Reflection;

namespace Boo.Lang
{
	[AttributeUsage(AttributeTargets.All)]
	public class DuckTypedAttribute : Attribute { }
}

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		static bool IsNumber(object o) { return o is int || o is float || o is double || o is long || o is short || o is byte || o is decimal || o is uint || o is sbyte || o is ushort || o is ulong; }

		public static bool EqualityOperator(object a, object b)
		{
			if (a is UnityEngine.Object || b is UnityEngine.Object) return (a as UnityEngine.Object) == (b as UnityEngine.Object) && (a == null || a is UnityEngine.Object) && (b == null || b is UnityEngine.Object);
			if (a == null || b == null) return a == b;
			if (IsNumber(a) && IsNumber(b)) return Convert.ToDouble(a) == Convert.ToDouble(b);
			return a.Equals(b);
		}

		public static int NormalizeArrayIndex(Array array, int index) { return index < 0 ? index + array.Length : index; }

		public static int UnboxInt32(object value) { return Convert.ToInt32(value); }

		public static bool ToBool(object value)
		{
			if (value is bool) return (bool)value;
			if (value is UnityEngine.Object) return (UnityEngine.Object)value;
			if (IsNumber(value)) return Convert.ToDouble(value) != 0;
			return value != null;
		}

		public static object Coerce(object value, Type toType)
		{
			if (value == null) return toType.IsValueType ? Activator.CreateInstance(toType) : null;
			if (toType.IsInstanceOfType(value)) return value;
			return Convert.ChangeType(value, toType);
		}

		const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.IgnoreCase;

		public static object GetProperty(object target, string name)
		{
			PropertyInfo p = target.GetType().GetProperty(name, Members);
			return p != null ? p.GetValue(target, null) : target.GetType().GetField(name, Members).GetValue(target);
		}

		public static object SetProperty(object target, string name, object value)
		{
			PropertyInfo p = target.GetType().GetProperty(name, Members);
			if (p != null) p.SetValue(target, Coerce(value, p.PropertyType), null);
			else
			{
				FieldInfo f = target.GetType().GetField(name, Members);
				f.SetValue(target, Coerce(value, f.FieldType));
			}
			return value;
		}

		// Boo's late-bound arithmetic and comparison: strings concatenate, integers stay integers.
		public static object InvokeBinaryOperator(string operatorName, object lhs, object rhs)
		{
			if (operatorName == "op_Addition" && (lhs is string || rhs is string)) return "" + lhs + rhs;
			// Results here are only int or float: long operands come back as int and double
			// operands as float, whereas Boo's runtime returns a long or a double for them.
			bool integral = !(lhs is float || lhs is double || rhs is float || rhs is double);
			double a = Convert.ToDouble(lhs), b = Convert.ToDouble(rhs);
			switch (operatorName)
			{
				case "op_Addition": return Number(a + b, integral);
				case "op_Subtraction": return Number(a - b, integral);
				case "op_Multiply": return Number(a * b, integral);
				case "op_Division": return Number(integral ? Math.Truncate(a / b) : a / b, integral);
				case "op_Modulus": return Number(a % b, integral);
				case "op_GreaterThan": return a > b;
				case "op_GreaterThanOrEqual": return a >= b;
				case "op_LessThan": return a < b;
				case "op_LessThanOrEqual": return a <= b;
			}
			throw new MissingMethodException(operatorName);
		}

		static object Number(double v, bool integral) { return integral ? (object)(int)v : (float)v; }
	}
}

namespace UnityScript.Lang
{
	public static class UnityRuntimeServices
	{
		public static object Invoke(object target, string name, object[] args, Type scriptBaseType)
		{
			return target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(target, args);
		}
	}

	public static class Extensions
	{
		public static int get_length(Array a) { return a.Length; }
	}
}
