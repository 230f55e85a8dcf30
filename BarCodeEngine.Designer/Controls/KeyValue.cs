namespace BarCodeEngine.Designer.Controls
{
    /// <summary>
    /// A row of a lookup list (ucMPDF, ucMX, ucRSS). The property names must stay Key and Value,
    /// because the editors' DisplayMember and ValueMember refer to them by those strings.
    /// </summary>
    public class KeyValue<TKey, TValue>
    {
        public KeyValue(TKey key, TValue value)
        {
            Key = key;
            Value = value;
        }

        public TKey Key { get; set; }

        public TValue Value { get; set; }
    }
}
