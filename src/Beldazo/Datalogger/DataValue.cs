/*
 * Holds one sample as a timestamp with one or two readings. Neither constructor sets X, so it
 * stays 0 until assigned, and the single-reading constructor leaves Y2 at 0.
 */
using System;

namespace Beldazo.Datalogger
{
    public class DataValue
    {
        private DateTime xDateTime;
        private double x;
        private double y1;
        private double y2;

        public DateTime XDateTime { get => xDateTime; set => xDateTime = value; }
        public double X { get => x; set => x = value; }
        public double Y1 { get => y1; set => y1 = value; }
        public double Y2 { get => y2; set => y2 = value; }

        public DataValue (DateTime spezXDateTime, double spezY1Value)
        {
            y1 = spezY1Value;
            xDateTime = spezXDateTime;
        }
        public DataValue (DateTime spezXDateTime, double spezY1Value, double spezY2Value)
        {
            y1 = spezY1Value;
            y2 = spezY2Value;
            xDateTime = spezXDateTime;
        }
    }
}
