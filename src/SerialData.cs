/*
 * Holds a segment count and three SerialDataS segments as one serializable record.
 */
using System;

namespace TelmeNex
{
    [Serializable]
    public class SerialData
    {
        public int NumofSeg;
        public SerialDataS DataSeg1;
        public SerialDataS DataSeg2;
        public SerialDataS DataSeg3;     
    }
}
