// Stand-in for Microsoft SQL Server: the contract between the TDS front end (Tds/) and the
// T-SQL engine (Engine/). The front end decodes what SqlClient sends and hands it to a Session;
// the Session answers with a list of results that the front end encodes as TDS tokens.
namespace SqlServerStandIn
{
    /// <summary>SQL Server types the stand-in sends and receives.</summary>
    public enum SqlType
    {
        Int, BigInt, SmallInt, TinyInt, Bit, Float, Real, Decimal, Money,
        DateTime, Date, NVarChar, VarChar, NChar, Char, NText, Text, VarBinary, Image, UniqueIdentifier
    }

    /// <summary>A parameter of an RPC call (stored procedure or sp_executesql).</summary>
    public sealed class SqlParam
    {
        /// <summary>With its '@', as sent; may be empty for a positional parameter.</summary>
        public string Name;
        public SqlType Type;
        /// <summary>Characters for strings (-1 = max), bytes for binary.</summary>
        public int MaxLength;
        public byte Precision, Scale;
        /// <summary>CLR value (string, int, long, short, byte, bool, double, float, decimal, DateTime,
        /// byte[], Guid) or null for SQL NULL.</summary>
        public object Value;
        public bool IsOutput;
    }

    public sealed class ColumnInfo
    {
        public string Name;
        public SqlType Type;
        /// <summary>Characters for strings (-1 = max), bytes for binary.</summary>
        public int MaxLength;
        public byte Precision, Scale;
        public bool Nullable = true;
    }

    public abstract class BatchResult { }

    /// <summary>Rows of one SELECT. Each value is of the CLR type that matches its column's SqlType
    /// (Int: int, BigInt: long, SmallInt: short, TinyInt: byte, Bit: bool, Float: double, Real: float,
    /// Decimal/Money: decimal, DateTime/Date: DateTime, strings: string, binary: byte[],
    /// UniqueIdentifier: Guid) or null for SQL NULL.</summary>
    public sealed class ResultSet : BatchResult
    {
        public List<ColumnInfo> Columns = new List<ColumnInfo>();
        public List<object[]> Rows = new List<object[]>();
    }

    /// <summary>Rows touched by an INSERT, UPDATE or DELETE.</summary>
    public sealed class RowCount : BatchResult
    {
        public long Count;
    }

    /// <summary>The RETURN value of a stored procedure called by RPC.</summary>
    public sealed class ReturnStatus : BatchResult
    {
        public int Value;
    }

    /// <summary>An error (Class 11 and up) or an informational message (Class 10 and under).</summary>
    public sealed class Message : BatchResult
    {
        public int Number = 50000;
        public byte Class = 16;
        public byte State = 1;
        public string Text;
        public string Procedure = "";
        public int Line = 1;
    }
}
