using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Xunit;

namespace GameData.Tests
{
    /// <summary>
    /// The record work a game script does through a table's DAO classes, on the save that is open,
    /// and the rules every table shares: T is the DAO class, TList its list class.
    /// </summary>
    public static class RoundTrip
    {
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        public static void Check<T, TList>() where T : class
        {
            Type fields = Nested(typeof(T), "Fields");
            Type concurrency = Nested(typeof(T), "ConcurrencyOptions");
            string key = (string)typeof(T).GetProperty("LgPrimaryKeyName").GetValue(null);
            string table = (string)typeof(T).GetProperty("LgTableNameDelimited").GetValue(null);
            PropertyInfo id = typeof(T).GetProperties().First(p => p.Name.Equals(key, StringComparison.OrdinalIgnoreCase));
            PropertyInfo[] columns = typeof(T).GetProperties()
                .Where(p => p != id && p.CanWrite && p.SetMethod.IsPublic && Enum.IsDefined(fields, p.Name)).ToArray();

            // Insert with a distinct value in every column, then load by id: every value comes back.
            T record = New<T>();
            Fill(record, columns, 1);
            Call(record, "Save");
            long rowId = (long)id.GetValue(record);
            Assert.True(rowId > 0, table + ": no id after the insert");
            T loaded = New<T>(rowId);
            Same(table, columns, record, loaded);

            // Change every column and save again: the load sees the new values.
            Fill(loaded, columns, 2);
            Call(loaded, "Save");
            Same(table, columns, loaded, New<T>(rowId));

            // The list class finds it through GetAll and through a statement with a parameter.
            IList all = (IList)Activator.CreateInstance(typeof(TList));
            Call(all, "GetAll");
            Assert.Contains(all.Cast<T>(), r => (long)id.GetValue(r) == rowId);
            IList found = (IList)Activator.CreateInstance(typeof(TList));
            Call(found, "GetBySqlStatement", "SELECT * FROM " + table + " WHERE [" + key + "]={0}", new object[] { rowId });
            Assert.Single(found);
            Same(table, columns, loaded, (T)found[0]);

            // A float argument finds the row under a culture whose decimal separator is a comma.
            PropertyInfo real = columns.FirstOrDefault(c => c.PropertyType == typeof(float));
            if (real != null)
            {
                CultureInfo culture = CultureInfo.CurrentCulture;
                CultureInfo.CurrentCulture = new CultureInfo("es-ES");
                try
                {
                    IList byFloat = (IList)Activator.CreateInstance(typeof(TList));
                    Call(byFloat, "GetBySqlStatement", "SELECT * FROM " + table + " WHERE [" + real.Name + "]={0}", new object[] { real.GetValue(loaded) });
                    Assert.Single(byFloat);
                }
                finally
                {
                    CultureInfo.CurrentCulture = culture;
                }
            }

            if (columns.Length > 0)
            {
                PropertyInfo column = columns[0];
                object field = Enum.Parse(fields, column.Name);

                // A load of only some fields is read-only: Save refuses, Save(true) writes.
                IList partialFields = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(fields));
                partialFields.Add(field);
                T partial = New<T>(rowId, partialFields);
                Call(partial, "Save");
                column.SetValue(partial, Value(column.PropertyType, 3, 0));
                Assert.IsType<DAO.ReadOnlyException>(Thrown(() => Call(partial, "Save")));
                Call(partial, "Save", true);
                Assert.Equal(Value(column.PropertyType, 3, 0), column.GetValue(New<T>(rowId)));

                // With Strict concurrency, a Save after the row changed elsewhere is refused.
                T strict = New<T>(rowId, Enum.Parse(concurrency, "Strict"));
                T other = New<T>(rowId);
                column.SetValue(other, Value(column.PropertyType, 4, 0));
                Call(other, "Save");
                column.SetValue(strict, Value(column.PropertyType, 5, 0));
                Assert.IsType<DAO.OutOfSyncException>(Thrown(() => Call(strict, "Save")));

                // A Strict record saved with its strings left null, or with a field set to null,
                // saves again after a change.
                PropertyInfo[] set = columns.Where(c => c.PropertyType != typeof(string)).ToArray();
                if (set.Length > 0)
                {
                    object nulled = Enum.Parse(fields, set[0].Name);
                    T fresh = New<T>(Enum.Parse(concurrency, "Strict"));
                    Fill(fresh, set, 6);
                    Call(fresh, "SetNull", nulled);
                    Call(fresh, "Save");
                    set[0].SetValue(fresh, Value(set[0].PropertyType, 7, 0));
                    Call(fresh, "Save");
                    Call(fresh, "SetNull", nulled);
                    Call(fresh, "Save");
                    set[0].SetValue(fresh, Value(set[0].PropertyType, 8, 0));
                    Call(fresh, "Save");
                }

                // SetNull makes IsNull true, and the field is stored as NULL on update and on insert.
                Call(other, "SetNull", field);
                Assert.True((bool)Call(other, "IsNull", field));
                Call(other, "Save");
                Assert.True((bool)Call(New<T>(rowId), "IsNull", field), table + "." + column.Name + ": not NULL after an update");
                T blank = New<T>();
                foreach (PropertyInfo c in columns)
                    Call(blank, "SetNull", Enum.Parse(fields, c.Name));
                Call(blank, "Save");
                IList blanks = (IList)Activator.CreateInstance(typeof(TList));
                Call(blanks, "GetBySqlStatement", "SELECT * FROM " + table + " WHERE [" + key + "]={0}", new object[] { id.GetValue(blank) });
                foreach (object read in new[] { New<T>(id.GetValue(blank)), blanks[0] })
                    foreach (PropertyInfo c in columns)
                        Assert.True((bool)Call(read, "IsNull", Enum.Parse(fields, c.Name)), table + "." + c.Name + ": not NULL after an insert");
            }

            // Delete, and the next load finds no row.
            Call(loaded, "Delete");
            Assert.IsType<DAO.RowNotFoundException>(Thrown(() => New<T>(rowId)));
        }

        static Type Nested(Type type, string name)
        {
            return type.GetNestedType(name, BindingFlags.Public | BindingFlags.NonPublic) ?? Nested(type.BaseType, name);
        }

        /// <summary>Gives each column a value that differs from every other column's and from the other rounds'.</summary>
        static void Fill(object record, PropertyInfo[] columns, int round)
        {
            for (int i = 0; i < columns.Length; i++)
                columns[i].SetValue(record, Value(columns[i].PropertyType, round, i));
        }

        static object Value(Type type, int round, int index)
        {
            int n = round * 100 + index + 1;
            if (type == typeof(long)) return (long)n;
            if (type == typeof(int)) return n;
            if (type == typeof(float)) return n + 0.5f;
            if (type == typeof(double)) return n + 0.25;
            if (type == typeof(bool)) return round % 2 == 1;
            if (type == typeof(string)) return "text " + n;
            if (type == typeof(byte[])) return new byte[] { (byte)round, (byte)index };
            throw new NotSupportedException(type.Name);
        }

        static void Same(string table, PropertyInfo[] columns, object expected, object actual)
        {
            foreach (PropertyInfo column in columns)
                Assert.True(Equals(column.GetValue(expected), column.GetValue(actual)) ||
                    (column.PropertyType == typeof(byte[]) && ((byte[])column.GetValue(expected)).SequenceEqual((byte[])column.GetValue(actual))),
                    table + "." + column.Name + ": wrote " + column.GetValue(expected) + ", read " + column.GetValue(actual));
        }

        static T New<T>(params object[] args)
        {
            Type[] types = args.Select(a => a.GetType()).ToArray();
            ConstructorInfo ctor = typeof(T).GetConstructor(Any, null, types, null);
            Assert.True(ctor != null, typeof(T).Name + " has no constructor (" + string.Join(", ", types.Select(t => t.Name)) + ")");
            try
            {
                return (T)ctor.Invoke(args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        static object Call(object target, string name, params object[] args)
        {
            MethodInfo method = target.GetType().GetMethod(name, Any, null, args.Select(a => a.GetType()).ToArray(), null)
                ?? target.GetType().GetMethods(Any).First(m => m.Name == name && m.GetParameters().Length == args.Length);
            try
            {
                return method.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>The exception an action throws, unwrapped from the SQL wrappers around it.</summary>
        static Exception Thrown(Action action)
        {
            Exception e = Record.Exception(action);
            Assert.NotNull(e);
            while (e.InnerException != null && e.GetType() == typeof(Exception))
                e = e.InnerException;
            return e;
        }
    }
}
