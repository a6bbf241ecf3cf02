namespace Ellatro.Common20
{
    /// <summary>Parameterless callback (named so that it does not clash with System.Action).</summary>
    public delegate void Action20();

    public delegate void Action20<T1, T2>(T1 arg1, T2 arg2);

    public delegate TResult Func20<TResult>();

    /// <summary>Data type of a control value, as stored in the database.</summary>
    public enum ControlDataType
    {
        String,
        Int32,
        Int64,
        Float,
        Double,
        DateTime
    }

    /// <summary>Display format of a date/time control.</summary>
    public enum TimeFormat
    {
        yMdHms,
        yMd,
        Hms
    }

    /// <summary>Logic relation of a query condition to its value.</summary>
    public enum DataLogicRelation
    {
        Equal,
        NotEqual,
        Greater,
        GreaterOrEqual,
        Less,
        LessOrEqual,
        Like
    }

    /// <summary>Target type of ConvertUtils conversions of text.</summary>
    public enum DataType4Convert
    {
        String,
        Int32,
        Int64,
        Double,
        Decimal,
        DateTime,
        Boolean
    }
}
