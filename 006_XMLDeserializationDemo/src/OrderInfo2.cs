/*
 * Holds an order for the standard XmlSerializer, which fills the public fields from like-named
 * elements; the internal ProfitPercent is not serialized.
 */
using System;

namespace XMLDeserializationDemo
{
    public class OrderInfo2
    {
        public string OrderId;
        public DateTime OrderDate;
        public decimal Cost;
        internal int ProfitPercent = 75;

        public override string ToString()
        {
            return string.Format("OrderId:{0}, OrderDate:{1}, Cost:{2}",
                OrderId,
                OrderDate.ToString("d"),
                Cost.ToString());
        }
    }
}
