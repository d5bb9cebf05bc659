namespace SELRIREN.CRETA.Database.DbEntity.Entities.INullable
{
    /// <summary>A date stored as a number of days, as the database holds it.</summary>
    public class DoubleDateTime
    {
        public double Value { get; }

        public DoubleDateTime(double value)
        {
            Value = value;
        }

        public DoubleDateTime(decimal value) : this((double)value)
        {
        }
    }
}
