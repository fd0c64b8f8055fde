// Stands in for the Jet OLE DB engine (System.Data.OleDb.OleDbParameter, OleDbParameterCollection,
// OleDbType): parameter values that OleDbCommand binds by position.
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;

namespace System.Data.OleDb
{
    /// <summary>
    /// This enum has fewer members than System.Data.OleDb.OleDbType.
    /// </summary>
    public enum OleDbType
    {
        Empty = 0, SmallInt = 2, Integer = 3, Single = 4, Double = 5, Currency = 6, Date = 7, BSTR = 8,
        Boolean = 11, Variant = 12, Decimal = 14, TinyInt = 16, UnsignedTinyInt = 17, UnsignedSmallInt = 18,
        UnsignedInt = 19, BigInt = 20, UnsignedBigInt = 21, Guid = 72, Binary = 128, Char = 129, WChar = 130,
        Numeric = 131, DBDate = 133, DBTime = 134, DBTimeStamp = 135, VarChar = 200, LongVarChar = 201,
        VarWChar = 202, LongVarWChar = 203, VarBinary = 204, LongVarBinary = 205
    }

    public sealed class OleDbParameter : DbParameter
    {
        private static readonly OleDbType[] oleTypes = { OleDbType.VarWChar, OleDbType.WChar, OleDbType.VarChar, OleDbType.Guid,
            OleDbType.Integer, OleDbType.SmallInt, OleDbType.BigInt, OleDbType.TinyInt, OleDbType.Boolean, OleDbType.Date,
            OleDbType.DBDate, OleDbType.Currency, OleDbType.Decimal, OleDbType.Double, OleDbType.Single, OleDbType.Binary,
            OleDbType.Variant, OleDbType.LongVarWChar, OleDbType.Numeric, OleDbType.DBTimeStamp };
        private static readonly DbType[] dbTypes = { DbType.String, DbType.StringFixedLength, DbType.AnsiString, DbType.Guid,
            DbType.Int32, DbType.Int16, DbType.Int64, DbType.SByte, DbType.Boolean, DbType.DateTime,
            DbType.Date, DbType.Currency, DbType.Decimal, DbType.Double, DbType.Single, DbType.Binary,
            DbType.Object, DbType.String, DbType.Decimal, DbType.DateTime };

        public OleDbParameter() { }
        public OleDbParameter(string name, OleDbType dataType) { ParameterName = name; OleDbType = dataType; }
        public OleDbParameter(string name, OleDbType dataType, int size, string srcColumn) : this(name, dataType)
        {
            Size = size;
            SourceColumn = srcColumn;
        }

        /// <summary>
        /// Stays VarWChar until set: unlike the real parameter, this stub never infers the type
        /// from Value, not even through AddWithValue.
        /// </summary>
        public OleDbType OleDbType { get; set; } = OleDbType.VarWChar;
        public override DbType DbType
        {
            // Types missing from these tables fall back to DbType.Object or OleDbType.Variant,
            // where the real class maps Char to AnsiStringFixedLength and Byte to UnsignedTinyInt.
            // Setting DbType.DateTime gives Date here, not DBTimeStamp.
            get { int i = Array.IndexOf(oleTypes, OleDbType); return i < 0 ? DbType.Object : dbTypes[i]; }
            set { int i = Array.IndexOf(dbTypes, value); OleDbType = i < 0 ? OleDbType.Variant : oleTypes[i]; }
        }
        public override ParameterDirection Direction { get; set; } = ParameterDirection.Input;
        public override bool IsNullable { get; set; }
        public override string ParameterName { get; set; } = "";
        public override int Size { get; set; }
        public override string SourceColumn { get; set; } = "";
        public override bool SourceColumnNullMapping { get; set; }
        public override DataRowVersion SourceVersion { get; set; } = DataRowVersion.Current;
        public override object Value { get; set; }
        public override void ResetDbType() { OleDbType = OleDbType.VarWChar; }
    }

    public sealed class OleDbParameterCollection : DbParameterCollection
    {
        private readonly List<OleDbParameter> items = new List<OleDbParameter>();

        public new OleDbParameter this[int index] { get { return items[index]; } set { items[index] = value; } }
        /// <summary>
        /// A name that is not listed gives the list's ArgumentOutOfRangeException here, where the
        /// real collection throws IndexOutOfRangeException.
        /// </summary>
        public new OleDbParameter this[string name] { get { return items[IndexOf(name)]; } set { items[IndexOf(name)] = value; } }
        public override int Count { get { return items.Count; } }
        public override object SyncRoot { get { return ((ICollection)items).SyncRoot; } }

        /// <summary>
        /// This stub accepts a parameter already held by another collection, which the real
        /// collection rejects.
        /// </summary>
        public OleDbParameter Add(OleDbParameter value) { items.Add(value); return value; }
        public OleDbParameter Add(string name, OleDbType dataType) { return Add(new OleDbParameter(name, dataType)); }
        public OleDbParameter Add(string name, OleDbType dataType, int size, string sourceColumn) { return Add(new OleDbParameter(name, dataType, size, sourceColumn)); }
        public OleDbParameter AddWithValue(string name, object value) { return Add(new OleDbParameter { ParameterName = name, Value = value }); }
        public override int Add(object value) { items.Add((OleDbParameter)value); return items.Count - 1; }
        public override void AddRange(Array values) { foreach (OleDbParameter p in values) items.Add(p); }
        public override void Clear() { items.Clear(); }
        public override bool Contains(object value) { return IndexOf(value) >= 0; }
        public override bool Contains(string value) { return IndexOf(value) >= 0; }
        public override void CopyTo(Array array, int index) { ((ICollection)items).CopyTo(array, index); }
        public override IEnumerator GetEnumerator() { return items.GetEnumerator(); }
        public override int IndexOf(object value) { return items.IndexOf(value as OleDbParameter); }
        public override int IndexOf(string parameterName) { return items.FindIndex(p => string.Equals(p.ParameterName, parameterName, StringComparison.OrdinalIgnoreCase)); }
        public override void Insert(int index, object value) { items.Insert(index, (OleDbParameter)value); }
        public override void Remove(object value) { items.Remove((OleDbParameter)value); }
        public override void RemoveAt(int index) { items.RemoveAt(index); }
        public override void RemoveAt(string parameterName) { items.RemoveAt(IndexOf(parameterName)); }
        protected override DbParameter GetParameter(int index) { return items[index]; }
        protected override DbParameter GetParameter(string parameterName) { return this[parameterName]; }
        protected override void SetParameter(int index, DbParameter value) { items[index] = (OleDbParameter)value; }
        protected override void SetParameter(string parameterName, DbParameter value) { items[IndexOf(parameterName)] = (OleDbParameter)value; }
    }
}
