// Stand-in for the Boo runtime library (not the real one; NuGet does not serve Boo.Lang): the
// callable interface and the two runtime services that the compiled scripts call.
using System;

namespace Boo.Lang
{
    public interface ICallable
    {
        object Call(object[] args);
    }
}

namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        /// <summary>The value when it already is of that type, null for null; else it throws.</summary>
        public static object Coerce(object value, Type toType)
        {
            if (value == null || (value is UnityEngine.Object o && !o)) return null;
            if (toType.IsInstanceOfType(value)) return value;
            throw new InvalidCastException("Cannot coerce " + value.GetType() + " to " + toType);
        }

        public static string op_Addition(string lhs, object rhs) => lhs + rhs;
    }
}
