// Stand-in for DevExpress XPO (DevExpress.Xpo, .Xpo.DB, .Xpo.Metadata, DevExpress.Data.Filtering),
// which cannot be had here. Persistent classes are stored in the table named after the class, one
// column per public field (a reference to another persistent object is stored as its ID) and per
// property marked [Delayed], through System.Data.SqlClient on the session's connection string.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using DevExpress.Data.Filtering;
using DevExpress.Xpo.DB;
using DevExpress.Xpo.Metadata;

namespace DevExpress.Data.Filtering
{
    public class CriteriaOperator
    {
        /// <summary>
        /// Parse keeps the text here without checking it, unlike XPO, which parses it into an
        /// operator tree and throws on invalid syntax.
        /// </summary>
        internal string Text;
        /// <summary>Holds an aggregate such as "Max(ID)", which the session evaluates in SQL.</summary>
        public static CriteriaOperator Parse(string text) { return new CriteriaOperator { Text = text }; }
    }
}

namespace DevExpress.Xpo.DB
{
    /// <summary>Runs one parameterised statement on a new connection.</summary>
    internal static class SqlRunner
    {
        internal static T Run<T>(string connectionString, string sql, object[] values, Func<SqlCommand, T> action)
        {
            using (var connection = new SqlConnection(connectionString))
            using (var command = new SqlCommand(sql, connection))
            {
                for (int i = 0; i < (values ?? new object[0]).Length; i++)
                    command.Parameters.AddWithValue("@p" + i, values[i] ?? DBNull.Value);
                connection.Open();
                return action(command);
            }
        }
    }
}

namespace DevExpress.Xpo.Metadata
{
    /// <summary>The table and columns of a persistent class.</summary>
    internal class XPClassInfo
    {
        static readonly Dictionary<Type, XPClassInfo> cache = new Dictionary<Type, XPClassInfo>();
        internal string Table;
        internal List<MemberInfo> Members = new List<MemberInfo>();

        internal static XPClassInfo Get(Type type)
        {
            lock (cache)
            {
                XPClassInfo info;
                if (cache.TryGetValue(type, out info)) return info;
                info = new XPClassInfo { Table = type.Name };
                info.Members.AddRange(type.GetFields(BindingFlags.Public | BindingFlags.Instance));
                info.Members.AddRange(type.GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(p => p.IsDefined(typeof(DelayedAttribute), true)));
                return cache[type] = info;
            }
        }

        internal static Type TypeOf(MemberInfo m) { return m is FieldInfo f ? f.FieldType : ((PropertyInfo)m).PropertyType; }

        /// <summary>The column values of an object: unset dates as NULL, references as their ID.</summary>
        internal object[] Values(object o)
        {
            return Members.Select(m =>
            {
                object v = m is FieldInfo f ? f.GetValue(o) : ((PropertyInfo)m).GetValue(o, null);
                if (v is XPObject x) return (object)x.ID;
                if (v is DateTime d && d == DateTime.MinValue) return null;
                return v;
            }).ToArray();
        }

        internal void Set(object o, MemberInfo m, object value)
        {
            if (m is FieldInfo f) f.SetValue(o, value); else ((PropertyInfo)m).SetValue(o, value, null);
        }
    }
}

namespace DevExpress.Xpo
{
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
    public class DisplayNameAttribute : Attribute { public DisplayNameAttribute(string displayName) { } }
    /// <summary>
    /// Size ignores its argument in this stub, unlike XPO, which uses it as the column length when
    /// it creates the schema.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
    public class SizeAttribute : Attribute { public SizeAttribute(int size) { } }
    [AttributeUsage(AttributeTargets.Property)]
    public class DelayedAttribute : Attribute { public DelayedAttribute(string fieldName) { } }

    /// <summary>Holds a delayed property's value; it is loaded and saved with its row.</summary>
    public class XPDelayedProperty { public object Value { get; set; } }

    public class Session : Component
    {
        public static Session DefaultSession { get; } = new Session();
        public string ConnectionString { get; set; }

        internal T Run<T>(string sql, object[] values, Func<SqlCommand, T> action) { return SqlRunner.Run(ConnectionString, sql, values, action); }

        /// <summary>Evaluates an aggregate over the class's table; null when it has no value (Max of an empty table).</summary>
        public object Evaluate<T>(CriteriaOperator expression, CriteriaOperator criteria)
        {
            // The criteria argument is ignored in this stub, unlike XPO, which evaluates the
            // aggregate only over objects matching it.
            object value = Run("SELECT " + expression.Text + " FROM `" + XPClassInfo.Get(typeof(T)).Table + "`", null, c => c.ExecuteScalar());
            return value is DBNull ? null : value;
        }

        internal List<object> Load(Type type, string member, object value, bool filtered)
        {
            var info = XPClassInfo.Get(type);
            string sql = "SELECT * FROM `" + info.Table + "`" + (!filtered ? "" : value == null ? " WHERE `" + member + "` IS NULL" : " WHERE `" + member + "` = @p0");
            return Run(sql, value == null ? null : new[] { value }, c =>
            {
                var rows = new List<object[]>();
                var names = new List<string>();
                using (var r = c.ExecuteReader())
                {
                    for (int i = 0; i < r.FieldCount; i++) names.Add(r.GetName(i));
                    while (r.Read()) { var row = new object[r.FieldCount]; r.GetValues(row); rows.Add(row); }
                }
                return rows.Select(row => Materialize(type, info, names, row)).ToList();
            });
        }

        object Materialize(Type type, XPClassInfo info, List<string> names, object[] row)
        {
            var o = (XPObject)Activator.CreateInstance(type, this);
            o.ID = Convert.ToInt32(row[names.IndexOf("ID")]);
            foreach (MemberInfo m in info.Members)
            {
                int i = names.FindIndex(n => n.Equals(m.Name, StringComparison.OrdinalIgnoreCase));
                if (i < 0 || row[i] is DBNull) continue;
                Type t = XPClassInfo.TypeOf(m);
                object v = row[i];
                if (typeof(XPObject).IsAssignableFrom(t)) v = Load(t, "ID", v, true).FirstOrDefault();
                else if (!t.IsInstanceOfType(v)) v = Convert.ChangeType(v, t);
                info.Set(o, m, v);
            }
            o.IsNewObject = false;
            o.Saved = info.Values(o);
            return o;
        }

        /// <summary>Writes a new or changed object; an unchanged one writes nothing.</summary>
        internal void Save(XPObject o)
        {
            var info = XPClassInfo.Get(o.GetType());
            if (!o.IsNewObject && Same(info.Values(o), o.Saved)) return;
            o.OnSaving();
            object[] values = info.Values(o);
            string[] columns = info.Members.Select(m => "`" + m.Name + "`").ToArray();
            if (o.IsNewObject)
            {
                string sql = "INSERT INTO `" + info.Table + "` (" + string.Join(", ", columns) + ") VALUES (" + string.Join(", ", columns.Select((c, i) => "@p" + i)) + "); SELECT LAST_INSERT_ID()";
                o.ID = Convert.ToInt32(Run(sql, values, c => c.ExecuteScalar()));
                o.IsNewObject = false;
            }
            else
            {
                string sql = "UPDATE `" + info.Table + "` SET " + string.Join(", ", columns.Select((c, i) => c + " = @p" + i)) + " WHERE ID = @p" + columns.Length;
                Run(sql, values.Concat(new object[] { o.ID }).ToArray(), c => c.ExecuteNonQuery());
            }
            o.Saved = values;
            o.OnSaved();
        }

        static bool Same(object[] a, object[] b)
        {
            return b != null && a.Zip(b, (x, y) => x is byte[] bx && y is byte[] by ? bx.SequenceEqual(by) : Equals(x, y)).All(s => s);
        }
    }

    /// <summary>The persistent base: an auto-increment ID, saved through its session.</summary>
    public abstract class XPObject
    {
        internal object[] Saved;
        protected XPObject() : this(Session.DefaultSession) { }
        /// <summary>
        /// AfterConstruction runs here for objects loaded from the table as well, since Materialize
        /// builds them through this constructor. XPO, by contrast, calls it only for new objects.
        /// </summary>
        protected XPObject(Session session) { Session = session; AfterConstruction(); }
        public Session Session { get; }
        public int ID { get; internal set; }
        public bool IsNewObject { get; internal set; } = true;
        /// <summary>
        /// Always false in this stub, which has no Delete, unlike XPO, where it becomes true once
        /// the object is deleted.
        /// </summary>
        public bool IsDeleted { get; }
        public virtual void AfterConstruction() { }
        protected internal virtual void OnSaving() { }
        protected internal virtual void OnSaved() { }
        public virtual void Save() { Session.Save(this); }
    }

    /// <summary>The stored objects of ObjectType, loaded when first read and again after Reload.</summary>
    public class XPCollection : Component, ISupportInitialize, IEnumerable
    {
        List<object> objects;
        public XPCollection(IContainer container) { container.Add(this); }
        public Type ObjectType { get; set; }
        public void Reload() { objects = null; }
        public IEnumerator GetEnumerator() { return ObjectType == null ? new object[0].GetEnumerator() : (objects ?? (objects = Session.DefaultSession.Load(ObjectType, null, null, false))).GetEnumerator(); }
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A LINQ source of the stored objects of T; queries run over the loaded objects.</summary>
    public class XPQuery<T> : IQueryable<T>
    {
        readonly IQueryable<T> loaded;
        /// <summary>
        /// The whole table is read once when the query is built, and LINQ then runs over that list.
        /// XPO instead translates the query and runs it against the database each time it is
        /// enumerated.
        /// </summary>
        public XPQuery(Session session) { loaded = session.Load(typeof(T), null, null, false).Cast<T>().ToList().AsQueryable(); }
        public Type ElementType => typeof(T);
        public System.Linq.Expressions.Expression Expression => loaded.Expression;
        public IQueryProvider Provider => loaded.Provider;
        public IEnumerator<T> GetEnumerator() { return loaded.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }
}
