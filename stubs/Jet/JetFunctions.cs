// Stand-in for the Microsoft Jet expression service: the Jet functions that the code's SQL calls,
// registered as SQLite functions.
using System;
using Mono.Data.Sqlite;

namespace Jet
{
    /// <summary>
    /// Jet's IIf, Round and Sum are rebuilt as SQLite functions named JETIIF, JETROUND and JETSUM,
    /// and the SQL rewriter puts these names in place of the Jet ones; registration runs once per
    /// process, on the first database Open.
    /// </summary>
    public static class JetFunctions
    {
        private static bool s_Registered;

        public static void Register()
        {
            if (s_Registered) return;
            SqliteFunction.RegisterFunction(typeof(IIf2));
            SqliteFunction.RegisterFunction(typeof(IIf3));
            SqliteFunction.RegisterFunction(typeof(JetRound1));
            SqliteFunction.RegisterFunction(typeof(JetRound2));
            SqliteFunction.RegisterFunction(typeof(JetSum));
            s_Registered = true;
        }

        internal static bool IsTrue(object v)
        {
            if (v == null || v is DBNull) return false;
            if (v is string) { double d; return double.TryParse((string)v, out d) && d != 0; }
            return Convert.ToDouble(v) != 0;
        }

        // Jet rounds halves to even, as VBA's Round does.
        internal static object Round(object v, int digits)
        {
            if (v == null || v is DBNull) return DBNull.Value;
            return Math.Round(Convert.ToDouble(v), digits, MidpointRounding.ToEven);
        }
    }

    // IIf(condition, truePart) : a missing false part is Null.
    [SqliteFunction(Name = "JETIIF", Arguments = 2, FuncType = FunctionType.Scalar)]
    public class IIf2 : SqliteFunction
    {
        public override object Invoke(object[] args) { return JetFunctions.IsTrue(args[0]) ? args[1] : DBNull.Value; }
    }

    [SqliteFunction(Name = "JETIIF", Arguments = 3, FuncType = FunctionType.Scalar)]
    public class IIf3 : SqliteFunction
    {
        public override object Invoke(object[] args) { return JetFunctions.IsTrue(args[0]) ? args[1] : args[2]; }
    }

    // Sum ignores Null and gives a Double; over no values it gives Null.
    [SqliteFunction(Name = "JETSUM", Arguments = 1, FuncType = FunctionType.Aggregate)]
    public class JetSum : SqliteFunction
    {
        public override void Step(object[] args, int stepNumber, ref object contextData)
        {
            if (args[0] == null || args[0] is DBNull) return;
            contextData = (contextData == null ? 0.0 : (double)contextData) + Convert.ToDouble(args[0]);
        }

        public override object Final(object contextData) { return contextData ?? DBNull.Value; }
    }

    [SqliteFunction(Name = "JETROUND", Arguments = 1, FuncType = FunctionType.Scalar)]
    public class JetRound1 : SqliteFunction
    {
        public override object Invoke(object[] args) { return JetFunctions.Round(args[0], 0); }
    }

    [SqliteFunction(Name = "JETROUND", Arguments = 2, FuncType = FunctionType.Scalar)]
    public class JetRound2 : SqliteFunction
    {
        public override object Invoke(object[] args) { return JetFunctions.Round(args[0], Convert.ToInt32(args[1])); }
    }
}
