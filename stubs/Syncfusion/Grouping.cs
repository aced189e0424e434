// Stand-in for Syncfusion.Grouping (Syncfusion.Grouping.Base): the table/record object model
// behind the grouping grid: field descriptors, expression fields, unbound fields filled through
// QueryValue/SaveValue, records over the bound list.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;

namespace Syncfusion.Grouping
{
    public enum SummaryType { None, Count, DoubleAggregate, Int32Aggregate, Custom }
    public enum EngineOptimizations { None, DisableCounters, RecordsAsDisplayElements, All }
    public enum EngineCounters { All, FilteredRecords, YAmount, Recalc }

    public delegate void FieldValueEventHandler(object sender, FieldValueEventArgs e);

    public class FieldValueEventArgs : EventArgs
    {
        public FieldValueEventArgs(FieldDescriptor field, Record record, object value)
        {
            Field = field;
            Record = record;
            Value = value;
        }

        public FieldDescriptor Field { get; }
        public Record Record { get; }
        public object Value { get; set; }
    }

    public class FieldDescriptor
    {
        public FieldDescriptor() { }

        public FieldDescriptor(string name, string mappingName, bool readOnly, string defaultValue)
        {
            Name = name;
            MappingName = mappingName;
            ReadOnly = readOnly;
            DefaultValue = defaultValue;
        }

        public string Name { get; set; }
        public string MappingName { get; set; }
        public bool ReadOnly { get; set; }
        public string DefaultValue { get; set; }
    }

    /// <summary>A computed field: [Field] references with + - * / and parentheses.</summary>
    public class ExpressionFieldDescriptor : FieldDescriptor
    {
        private Func<Func<string, object>, double> _compiled;

        public ExpressionFieldDescriptor(string name, string expression) : this(name, expression, "System.Double") { }

        public ExpressionFieldDescriptor(string name, string expression, string typeName)
        {
            Name = name;
            Expression = expression;
            TypeName = typeName;
        }

        public string Expression { get; set; }
        /// <summary>
        /// The type name is kept but not applied. Evaluate always yields a double, or null when
        /// parsing or evaluation throws, so an expression declared with another type still gives a
        /// double here.
        /// </summary>
        public string TypeName { get; set; }

        internal object Evaluate(Func<string, object> field)
        {
            try
            {
                if (_compiled == null) _compiled = new ExpressionParser(Expression).Parse();
                return _compiled(field);
            }
            catch (Exception) { return null; }
        }

        private sealed class ExpressionParser
        {
            private readonly string _s;
            private int _p;

            public ExpressionParser(string s) { _s = s ?? ""; }

            public Func<Func<string, object>, double> Parse()
            {
                var e = Sum();
                Skip();
                if (_p < _s.Length) throw new FormatException("Unexpected '" + _s[_p] + "' in " + _s);
                return e;
            }

            private void Skip() { while (_p < _s.Length && char.IsWhiteSpace(_s[_p])) _p++; }

            private bool Take(char c)
            {
                Skip();
                if (_p < _s.Length && _s[_p] == c) { _p++; return true; }
                return false;
            }

            private Func<Func<string, object>, double> Sum()
            {
                var left = Product();
                while (true)
                {
                    var l = left;
                    if (Take('+')) { var r = Product(); left = f => l(f) + r(f); }
                    else if (Take('-')) { var r = Product(); left = f => l(f) - r(f); }
                    else return left;
                }
            }

            private Func<Func<string, object>, double> Product()
            {
                var left = Unary();
                while (true)
                {
                    var l = left;
                    if (Take('*')) { var r = Unary(); left = f => l(f) * r(f); }
                    else if (Take('/')) { var r = Unary(); left = f => l(f) / r(f); }
                    else return left;
                }
            }

            private Func<Func<string, object>, double> Unary()
            {
                if (Take('-')) { var u = Unary(); return f => -u(f); }
                if (Take('('))
                {
                    var e = Sum();
                    if (!Take(')')) throw new FormatException("Missing ')' in " + _s);
                    return e;
                }
                if (Take('['))
                {
                    var end = _s.IndexOf(']', _p);
                    if (end < 0) throw new FormatException("Missing ']' in " + _s);
                    var name = _s.Substring(_p, end - _p);
                    _p = end + 1;
                    return f => ToDouble(f(name));
                }
                Skip();
                var start = _p;
                while (_p < _s.Length && (char.IsDigit(_s[_p]) || _s[_p] == '.')) _p++;
                if (start == _p) throw new FormatException("Bad expression " + _s);
                var n = double.Parse(_s.Substring(start, _p - start), CultureInfo.InvariantCulture);
                return f => n;
            }
        }

        internal static double ToDouble(object v) =>
            v == null || v is DBNull ? 0d : Convert.ToDouble(v, CultureInfo.CurrentCulture);
    }

    public class FieldDescriptorCollection : Collection<FieldDescriptor>
    {
        public void AddRange(FieldDescriptor[] fields) { foreach (var f in fields) Add(f); }
    }

    public class ExpressionFieldDescriptorCollection : Collection<ExpressionFieldDescriptor>
    {
        public void AddRange(ExpressionFieldDescriptor[] fields) { foreach (var f in fields) Add(f); }
    }

    /// <summary>Describes the bound table: its fields and where each field's value comes from.</summary>
    public class TableDescriptor
    {
        private string _name;

        public event FieldValueEventHandler QueryValue;
        public event FieldValueEventHandler SaveValue;

        /// <summary>Raised when the descriptor changes what the grid shows (true = the columns).</summary>
        internal event Action<bool> Changed;

        internal void OnChanged(bool structure) => Changed?.Invoke(structure);

        public string Name { get => _name; set { _name = value; OnChanged(false); } }
        public ExpressionFieldDescriptorCollection ExpressionFields { get; } = new ExpressionFieldDescriptorCollection();
        public FieldDescriptorCollection UnboundFields { get; } = new FieldDescriptorCollection();
        /// <summary>
        /// These three flags are only stored; the stub grid stays read-only and offers no add-new
        /// row or delete, whatever they hold. Syncfusion's grid allows editing, adding and removing
        /// records while they are true.
        /// </summary>
        public bool AllowEdit { get; set; } = true;
        public bool AllowNew { get; set; } = true;
        public bool AllowRemove { get; set; } = true;

        /// <summary>The bound list, supplied by the grid.</summary>
        internal Func<IList> List = () => null;

        internal FieldDescriptor FindUnbound(string name)
        {
            foreach (var f in UnboundFields) if (f.Name == name) return f;
            return null;
        }

        internal ExpressionFieldDescriptor FindExpression(string name)
        {
            foreach (var f in ExpressionFields) if (f.Name == name) return f;
            return null;
        }

        internal bool IsComputed(string name) => FindUnbound(name) != null || FindExpression(name) != null;

        /// <summary>The value of a field for a record: unbound (QueryValue), expression, or the item's property.</summary>
        internal object GetValue(Record record, string name)
        {
            if (string.IsNullOrEmpty(name)) return null;
            var unbound = FindUnbound(name);
            if (unbound != null)
            {
                var e = new FieldValueEventArgs(unbound, record, null);
                QueryValue?.Invoke(this, e);
                return e.Value;
            }
            var expression = FindExpression(name);
            if (expression != null) return expression.Evaluate(n => GetValue(record, n));
            var item = record.GetData();
            if (item == null) return null;
            var property = TypeDescriptor.GetProperties(item).Find(name, true);
            return property?.GetValue(item);
        }

        internal void SetValue(Record record, string name, object value)
        {
            var unbound = FindUnbound(name);
            if (unbound != null)
            {
                SaveValue?.Invoke(this, new FieldValueEventArgs(unbound, record, value));
                OnChanged(false);
                return;
            }
            var item = record.GetData();
            var property = item == null ? null : TypeDescriptor.GetProperties(item).Find(name, true);
            if (property != null && !property.IsReadOnly) property.SetValue(item, value);
        }
    }

    public class Element
    {
        internal Element(int id) { Id = id; }

        /// <summary>Stable for a record while the list is unchanged: its position in the bound list.</summary>
        public int Id { get; }
    }

    public class Record : Element
    {
        private readonly TableDescriptor _descriptor;
        private readonly object _data;

        internal Record(TableDescriptor descriptor, object data, int index) : base(index)
        {
            _descriptor = descriptor;
            _data = data;
        }

        public object GetData() => _data;
        public object GetValue(string fieldName) => _descriptor.GetValue(this, fieldName);
        public void SetValue(string fieldName, object value) => _descriptor.SetValue(this, fieldName, value);
    }

    /// <summary>The records of the bound list, in list (display) order, read at the time of the call.</summary>
    public class RecordsInTableCollectionBase : IEnumerable<Record>
    {
        private readonly TableDescriptor _descriptor;

        internal RecordsInTableCollectionBase(TableDescriptor descriptor) { _descriptor = descriptor; }

        public int Count => _descriptor.List()?.Count ?? 0;
        public Record this[int index] => new Record(_descriptor, _descriptor.List()[index], index);

        public IEnumerator<Record> GetEnumerator()
        {
            var list = _descriptor.List();
            if (list == null) yield break;
            for (var i = 0; i < list.Count; i++) yield return new Record(_descriptor, list[i], i);
        }

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class Table
    {
        internal Table(TableDescriptor descriptor) { Records = new RecordsInTableCollectionBase(descriptor); }

        public RecordsInTableCollectionBase Records { get; }
        public bool AllowThreading { get; set; }
    }
}
