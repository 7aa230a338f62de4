/*
 * Describes one peripheral by four string fields.
 */
using System;

namespace DallaLio.Cloud
{
    public class PeripheralInfo_
    {
        public string PeriType { get; set; }
        public string PeriFirmVer { get; set; }
        public string PeriSN { get; set; }
        public string PeriStatus { get; set; }
        /// <summary>
        /// Sets every field to "" so a fresh instance carries no nulls, and writes a line to the
        /// console on each construction.
        /// </summary>
        public PeripheralInfo_()
        {
            Console.WriteLine("PeripheralInfo_");
            PeriType = "";
            PeriFirmVer = "";
            PeriSN = "";
            PeriStatus = "";
        }

    }
}
