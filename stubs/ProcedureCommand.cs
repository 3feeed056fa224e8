// The stand-in for SQL Server: the command EF gets for a stored procedure call. SQLite has no
// stored procedures, so it runs the procedure itself through StoredProcedures.
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.Core.Metadata.Edm;
using System.Data.SqlClient;
using System.Linq;

namespace SqlServerStandIn
{
    /// <summary>
    /// Its parameters can be outputs, which EF copies back into the caller's ObjectParameters.
    /// </summary>
    public class ProcedureCommand : DbCommand, ICloneable
    {
        private readonly SqlParameterCollection mParameters = new SqlCommand().Parameters;

        public ProcedureCommand(DbFunctionCommandTree _tree)
        {
            CommandText = _tree.EdmFunction.Name;
            foreach (FunctionParameter p in _tree.EdmFunction.Parameters)
            {
                mParameters.Add(new SqlParameter { ParameterName = p.Name, Direction = p.Mode == ParameterMode.In ? ParameterDirection.Input : ParameterDirection.InputOutput });
            }
        }

        private ProcedureCommand(ProcedureCommand _prototype)
        {
            CommandText = _prototype.CommandText;
            mParameters.AddRange(_prototype.mParameters.Cast<ICloneable>().Select(p => p.Clone()).ToArray());
        }

        public override string CommandText { get; set; }
        public override int CommandTimeout { get; set; }
        public override CommandType CommandType { get; set; } = CommandType.StoredProcedure;
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }
        protected override DbConnection DbConnection { get; set; }
        protected override DbParameterCollection DbParameterCollection => mParameters;
        protected override DbTransaction DbTransaction { get; set; }

        public object Clone() => new ProcedureCommand(this);
        /// <summary>
        /// Cancel and Prepare do nothing here; SqlCommand.Cancel tries to stop a running command
        /// and SqlCommand.Prepare prepares the command on the server.
        /// </summary>
        public override void Cancel() { }
        public override void Prepare() { }
        protected override DbParameter CreateDbParameter() => new SqlParameter();
        /// <summary>
        /// ExecuteScalar always throws here, while SqlCommand.ExecuteScalar runs the command and
        /// gives the first column of the first row, or null when there is no row.
        /// </summary>
        public override object ExecuteScalar() => throw new NotSupportedException("A stored procedure call gives no result set.");
        public override int ExecuteNonQuery() => new StoredProcedures(DbConnection, DbTransaction).Run(CommandText, mParameters);

        /// <summary>
        /// EF executes a function import as a reader and takes the procedure's row count from it.
        /// </summary>
        protected override DbDataReader ExecuteDbDataReader(CommandBehavior _behavior) => new RowCountReader(ExecuteNonQuery());

        /// <summary>
        /// An empty result that carries the number of rows the procedure changed.
        /// </summary>
        private class RowCountReader : DbDataReader
        {
            private bool mClosed;

            public RowCountReader(int _rows) { RecordsAffected = _rows; }

            public override int RecordsAffected { get; }
            public override bool IsClosed => mClosed;
            public override void Close() => mClosed = true;
            public override bool Read() => false;
            public override bool NextResult() => false;
            public override bool HasRows => false;
            public override int FieldCount => 0;
            public override int Depth => 0;
            public override IEnumerator GetEnumerator() => Enumerable.Empty<object>().GetEnumerator();
            private static Exception NoRow() => new InvalidOperationException("A stored procedure call gives no rows.");
            public override object this[int _i] => throw NoRow();
            public override object this[string _name] => throw NoRow();
            public override bool GetBoolean(int _i) => throw NoRow();
            public override byte GetByte(int _i) => throw NoRow();
            public override long GetBytes(int _i, long _offset, byte[] _buffer, int _at, int _length) => throw NoRow();
            public override char GetChar(int _i) => throw NoRow();
            public override long GetChars(int _i, long _offset, char[] _buffer, int _at, int _length) => throw NoRow();
            public override string GetDataTypeName(int _i) => throw NoRow();
            public override DateTime GetDateTime(int _i) => throw NoRow();
            public override decimal GetDecimal(int _i) => throw NoRow();
            public override double GetDouble(int _i) => throw NoRow();
            public override Type GetFieldType(int _i) => throw NoRow();
            public override float GetFloat(int _i) => throw NoRow();
            public override Guid GetGuid(int _i) => throw NoRow();
            public override short GetInt16(int _i) => throw NoRow();
            public override int GetInt32(int _i) => throw NoRow();
            public override long GetInt64(int _i) => throw NoRow();
            public override string GetName(int _i) => throw NoRow();
            public override int GetOrdinal(string _name) => throw NoRow();
            public override string GetString(int _i) => throw NoRow();
            public override object GetValue(int _i) => throw NoRow();
            public override int GetValues(object[] _values) => throw NoRow();
            public override bool IsDBNull(int _i) => throw NoRow();
        }
    }
}
