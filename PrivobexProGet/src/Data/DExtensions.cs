/*
 * Turns each DataRow of a DataTable into a new TResult whose public settable properties are filled
 * from the columns of the same name. For every TResult, AdapterFactory emits one DynamicMethod the
 * first time that type is used and keeps it as a cached delegate; AsStrongTyped then calls that
 * delegate once per row. Reference-type and Nullable<T> properties go through DBNullCastClass or
 * DBNullUnbox, so DBNull becomes null; other value types are unboxed directly.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Reflection.Emit;

namespace Privobex.ProGet.Data
{
    public static class DExtensions
    {
        /// <summary>
        /// Because the method is an iterator, neither the null check nor the adapter check runs
        /// until the first MoveNext, so a null table throws when enumerated, not when the method is
        /// called.
        /// </summary>
        public static IEnumerable<TResult> AsStrongTyped<TResult>(this DataTable table) where TResult : class, new()
        {
            if (table == null)
                throw new ArgumentNullException("table");
            var adapter = AdapterFactory<TResult>.Adapter;
            // A null adapter means BuildAdapter threw inside the static constructor; the type
            // initializer does not run again, so every later call for that TResult throws here as
            // well.
            if (adapter == null)
                throw new ArgumentException();

            foreach (var row in table.Rows)
            {
                yield return adapter((DataRow)row);
            }
        }

        /// <summary>
        /// Getter of DataRow's string indexer; a property name with no matching column makes it
        /// throw ArgumentException when the adapter runs.
        /// </summary>
        private static readonly MethodInfo DataRowIndexer = typeof(DataRow).GetProperty("Item", typeof(object), new[] { typeof(string) }).GetGetMethod();
        private static readonly MethodInfo _DBNullCastClass = typeof(DExtensions).GetMethod("DBNullCastClass", BindingFlags.Static | BindingFlags.NonPublic);
        private static readonly MethodInfo _DBNullUnbox = typeof(DExtensions).GetMethod("DBNullUnbox", BindingFlags.Static | BindingFlags.NonPublic);

        private static class AdapterFactory<T> where T : class, new()
        {
            static AdapterFactory()
            {
                try 
	            {	
                    Adapter = BuildAdapter();
	            }
	            catch 
	            {
                    //if anything fails, Adapter will remain null, which 
                    //will trigger an ArgumentException instead
                    //of un-safe, implicit exceptions
                }
            }

            public static Func<DataRow, T> Adapter { get; private set; }
            
            private static Func<DataRow, T> BuildAdapter()
            {
                // Tying the method to DExtensions lets the emitted code call the private
                // DBNullCastClass and DBNullUnbox helpers.
                var dm = new DynamicMethod("", typeof(T), new[] { typeof(DataRow) }, typeof(DExtensions));
                var gen = dm.GetILGenerator();

                gen.Emit(OpCodes.Newobj, typeof(T).GetConstructor(Type.EmptyTypes)); // result

                foreach (var prop in typeof(T).GetProperties())
                {
                    // GetSetMethod returns only a public setter, so read-only and privately set
                    // properties are skipped and need no column.
                    if (prop.GetSetMethod() == null)
                        continue;

                    gen.Emit(OpCodes.Dup); // result, result
                    gen.Emit(OpCodes.Ldarg_0); // result, result, dataRow
                    gen.Emit(OpCodes.Ldstr, prop.Name); // result, result, dataRow, "prop.Name"
                    gen.Emit(OpCodes.Callvirt, DataRowIndexer); // result, result, value

                    // Example: an Int32 property takes Unbox_Any, so DBNull or a boxed Int64 there
                    // throws InvalidCastException; a String goes to DBNullCastClass<string>, and a
                    // DateTime? goes to DBNullUnbox<DateTime>.
                    if (!IsNullable(prop.PropertyType))
                    {
                        //result, result, unboxedValue
                        gen.Emit(OpCodes.Unbox_Any, prop.PropertyType);
                    }
                    else
                    {
                        if (prop.PropertyType.IsClass)
                        {
                            //result, result, castValue
                            gen.Emit(OpCodes.Call, _DBNullCastClass.MakeGenericMethod(prop.PropertyType));
                        }
                        else
                        {
                            //result, result, unboxedValue
                            gen.Emit(OpCodes.Call, _DBNullUnbox.MakeGenericMethod(prop.PropertyType.GetGenericArguments()[0]));
                        }
                    }

                    gen.Emit(OpCodes.Callvirt, prop.GetSetMethod()); //result
                }

                gen.Emit(OpCodes.Ret);
                return (Func<DataRow, T>)dm.CreateDelegate(typeof(Func<DataRow, T>));
            }
        }

        private static bool IsNullable(Type t)
        {
            return t.IsClass || ((t.IsGenericType) && (t.GetGenericTypeDefinition() == typeof(Nullable<>)));
        }

        private static TResult DBNullCastClass<TResult>(object value) where TResult : class
        {
            if (value == DBNull.Value)
                return null;
            else
                return (TResult)value;
        }

        private static TResult? DBNullUnbox<TResult>(object value) where TResult : struct
        {
            if (value == DBNull.Value)
                return null;
            else
                return (TResult)value;
        }
    }
}
