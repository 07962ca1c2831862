// Stand-in for xLua (namespace XLua): LuaEnv and LuaTable, with the members the project calls. The Lua
// side is run by MoonSharp (a managed Lua interpreter): a LuaEnv is a MoonSharp Script, a LuaTable wraps
// a MoonSharp Table. C# objects handed to Lua are reachable through MoonSharp's automatic userdata
// registration, so scripts call them as `self:Method()`; Lua functions fetched into C# delegate types
// (System.Action, System.Action<int,object>, ...) call back into the script.
using System;
using System.Linq.Expressions;
using System.Reflection;
using MoonSharp.Interpreter;

namespace XLua
{
    public class LuaEnv
    {
        internal readonly Script script;
        readonly LuaTable global;

        public LuaEnv()
        {
            UserData.RegistrationPolicy = MoonSharp.Interpreter.Interop.InteropRegistrationPolicy.Automatic;
            script = new Script();
            global = new LuaTable(this, script.Globals);
        }

        public LuaTable Global
        {
            get { return global; }
        }

        public LuaTable NewTable()
        {
            return new LuaTable(this, new Table(script));
        }

        /// <summary>Runs chunk with env as its global table (the real globals when env is null).</summary>
        public object[] DoString(string chunk, string chunkName = "chunk", LuaTable env = null)
        {
            DynValue ret = script.DoString(chunk, env != null ? env.table : null, chunkName);
            if (ret.Type == DataType.Tuple)
            {
                object[] all = new object[ret.Tuple.Length];
                for (int i = 0; i < all.Length; i++) all[i] = ToClr(ret.Tuple[i], typeof(object));
                return all;
            }
            return ret.IsNil() ? null : new object[] { ToClr(ret, typeof(object)) };
        }

        /// <summary>MoonSharp collects garbage through the .NET collector, so there is nothing to tick.</summary>
        public void Tick()
        {
        }

        internal DynValue ToLua(object value)
        {
            if (value == null) return DynValue.Nil;
            LuaTable t = value as LuaTable;
            if (t != null) return DynValue.NewTable(t.table);
            return DynValue.FromObject(script, value);
        }

        internal object ToClr(DynValue value, Type type)
        {
            if (value == null || value.IsNil()) return null;
            if (value.Type == DataType.Table && (type == typeof(LuaTable) || type == typeof(object)))
                return new LuaTable(this, value.Table);
            if (value.Type == DataType.Function && typeof(Delegate).IsAssignableFrom(type))
                return MakeDelegate(value, type);
            return value.ToObject(type);
        }

        // Builds a delegate of the asked type whose body calls the Lua function with its arguments.
        Delegate MakeDelegate(DynValue function, Type delegateType)
        {
            MethodInfo invoke = delegateType.GetMethod("Invoke");
            ParameterExpression[] ps = Array.ConvertAll(invoke.GetParameters(), p => Expression.Parameter(p.ParameterType, p.Name));
            Expression args = Expression.NewArrayInit(typeof(object), Array.ConvertAll(ps, p => (Expression)Expression.Convert(p, typeof(object))));
            LuaCall call = new LuaCall(this, function, invoke.ReturnType);
            Expression body = Expression.Call(Expression.Constant(call), typeof(LuaCall).GetMethod("Invoke"), args);
            body = invoke.ReturnType == typeof(void) ? (Expression)body : Expression.Convert(body, invoke.ReturnType);
            return Expression.Lambda(delegateType, body, ps).Compile();
        }

        class LuaCall
        {
            readonly LuaEnv env;
            readonly DynValue function;
            readonly Type returnType;
            public LuaCall(LuaEnv env, DynValue function, Type returnType) { this.env = env; this.function = function; this.returnType = returnType; }
            public object Invoke(object[] args)
            {
                DynValue[] luaArgs = Array.ConvertAll(args, a => env.ToLua(a));
                DynValue ret = env.script.Call(function, luaArgs);
                return returnType == typeof(void) ? null : env.ToClr(ret, returnType);
            }
        }
    }

    public class LuaTable : IDisposable
    {
        readonly LuaEnv env;
        internal Table table;

        internal LuaTable(LuaEnv env, Table table)
        {
            this.env = env;
            this.table = table;
        }

        /// <summary>Setting null removes the entry.</summary>
        public void Set<TKey, TValue>(TKey key, TValue value)
        {
            table.Set(env.ToLua(key), env.ToLua(value));
        }

        /// <summary>A missing entry gives the default (null for delegates and tables).</summary>
        public void Get<TKey, TValue>(TKey key, out TValue value)
        {
            object o = env.ToClr(table.Get(env.ToLua(key)), typeof(TValue));
            value = o == null ? default(TValue) : (TValue)o;
        }

        public TValue Get<TValue>(string key)
        {
            TValue value;
            Get<string, TValue>(key, out value);
            return value;
        }

        public void SetMetaTable(LuaTable metaTable)
        {
            table.MetaTable = metaTable != null ? metaTable.table : null;
        }

        /// <summary>Drops this C# reference only; the Lua table lives on while Lua refers to it.</summary>
        public void Dispose()
        {
        }
    }
}
