// Stand-in for a HART multidrop bus and its field devices, kept in a text file (STANDIN_HART_BUS, else StandInHartBus.txt beside this assembly).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace StandIn
{
    /// <summary>
    /// A field device on the bus: one line of the bus file.
    /// </summary>
    internal class BusDevice
    {
        public int Line, Address, ManufacturerId, DeviceType, DeviceRevision, DeviceId, Unit;
        public string Tag, Descriptor;
        public float Pv;
        public DateTime Date;

        public XElement LongAddress(XNamespace ns) => new XElement(ns + "LongAddress", new XAttribute("manufacturerId", ManufacturerId), new XAttribute("deviceTypeId", DeviceType),
            new XAttribute("address1", DeviceId >> 16 & 0xFF), new XAttribute("address2", DeviceId >> 8 & 0xFF), new XAttribute("address3", DeviceId & 0xFF));

        /// <summary>
        /// Answers a HART command with its data bytes and response code (5: too few data bytes, 64: command not implemented).
        /// </summary>
        public byte[] Answer(int command, byte[] data, out int responseCode)
        {
            responseCode = 0;
            switch (command)
            {
                case 0:  // read unique identifier: 254, manufacturer, type, preambles, universal rev, device rev, software rev, hardware rev, flags, device id
                    return new byte[] { 254, (byte)ManufacturerId, (byte)DeviceType, 5, 5, (byte)DeviceRevision, 1, 1 << 3, 0, (byte)(DeviceId >> 16), (byte)(DeviceId >> 8), (byte)DeviceId };
                case 1:  // read primary variable: unit code, value
                    return new[] { (byte)Unit }.Concat(Hart.Float(Pv)).ToArray();
                case 13: // read tag, descriptor, date
                    return Hart.Pack(Tag, 8).Concat(Hart.Pack(Descriptor, 16)).Concat(new[] { (byte)Date.Day, (byte)Date.Month, (byte)(Date.Year - 1900) }).ToArray();
                case 18: // write tag, descriptor, date
                    if (data.Length < 21)
                    {
                        responseCode = 5;
                        return new byte[0];
                    }
                    Date = new DateTime(1900 + data[20], data[19], data[18]);
                    Tag = Hart.Unpack(data, 0, 8);
                    Descriptor = Hart.Unpack(data, 6, 16);
                    Bus.Write(this);
                    return data.Take(21).ToArray();
                default:
                    responseCode = 64;
                    return new byte[0];
            }
        }
    }

    /// <summary>
    /// The bus file, read again at each connect, scan and transaction so that edits show.
    /// </summary>
    internal static class Bus
    {
        private static readonly object mLock = new object();

        private static string FilePath => Environment.GetEnvironmentVariable("STANDIN_HART_BUS")
            ?? Path.Combine(Path.GetDirectoryName(new Uri(typeof(Bus).Assembly.CodeBase).LocalPath), "StandInHartBus.txt");

        public static List<BusDevice> Read()
        {
            lock (mLock)
                return File.ReadAllLines(FilePath).Select(Parse).Where(d => d != null).ToList();
        }

        /// <summary>
        /// Runs one HART command on the device at address; null when no device answers.
        /// </summary>
        public static byte[] Transact(int address, int command, byte[] data, out int responseCode)
        {
            Console.Error.WriteLine("StandIn bus: device {0} command {1}", address, command);
            responseCode = 0;
            lock (mLock)
                return Read().FirstOrDefault(d => d.Address == address)?.Answer(command, data, out responseCode);
        }

        public static void Write(BusDevice d)
        {
            lock (mLock)
            {
                string[] lines = File.ReadAllLines(FilePath);
                lines[d.Line] = string.Join("; ", d.Address, d.ManufacturerId, d.DeviceType, d.DeviceRevision, d.DeviceId, d.Tag, d.Descriptor, d.Unit,
                    d.Pv.ToString("R", CultureInfo.InvariantCulture), d.Date.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
                File.WriteAllLines(FilePath, lines);
            }
        }

        private static BusDevice Parse(string line, int index)
        {
            if (line.Trim().Length == 0 || line.TrimStart().StartsWith("#"))
                return null;
            string[] f = line.Split(';').Select(s => s.Trim()).ToArray();
            int N(int i) => int.Parse(f[i], CultureInfo.InvariantCulture);
            return new BusDevice
            {
                Line = index, Address = N(0), ManufacturerId = N(1), DeviceType = N(2), DeviceRevision = N(3), DeviceId = N(4), Tag = f[5], Descriptor = f[6], Unit = N(7),
                Pv = float.Parse(f[8], CultureInfo.InvariantCulture), Date = DateTime.ParseExact(f[9], "yyyy-MM-dd", CultureInfo.InvariantCulture)
            };
        }
    }
}
