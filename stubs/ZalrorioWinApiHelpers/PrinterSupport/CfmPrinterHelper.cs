// Stand-in for the outside Win API helper library's printer support (the Windows print spooler
// helper). Printers and whether they are usable come from System.Drawing.Printing; creating
// TCP/IP ports and binding printers to ports is recorded here, not done on the machine, and the
// port lists and port types are answered from what was recorded.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;

namespace ZalrorioWinApiHelpers.PrinterSupport
{
    public class CfmPrinterHelper
    {
        /// <summary>Kinds of printer port; the values match the order of the project's combo box.</summary>
        public enum PortConnectionType { Unknown = -1, Network = 0, Usb = 1, All = 2 }

        public class PrinterSettings
        {
            public enum PrinterStatus { Ready, Error, Offline, OutOfPaper, Paused, PaperJam, OutputBinFull, DoorOpen, OutOfMemory, NotAvailable, NoToner }

            public string PortName { get; set; }
            public PrinterStatus Status { get; set; }
        }

        private static readonly object sync = new object();
        private static readonly Dictionary<string, PortConnectionType> ports = new Dictionary<string, PortConnectionType>(StringComparer.OrdinalIgnoreCase);
        private static readonly Dictionary<string, string> printerPorts = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        private static bool IsInstalled(string printerName)
        {
            foreach (string name in System.Drawing.Printing.PrinterSettings.InstalledPrinters)
                if (string.Equals(name, printerName, StringComparison.OrdinalIgnoreCase)) return true;
            return false;
        }

        private static bool IsValid(string printerName)
        {
            return IsInstalled(printerName) && new System.Drawing.Printing.PrinterSettings { PrinterName = printerName }.IsValid;
        }

        public static bool IsPrinterOnline(string printerName)
        {
            return !string.IsNullOrEmpty(printerName) && IsValid(printerName);
        }

        /// <summary>The printer's port (as recorded) and status; null for a printer that is not installed.</summary>
        public static PrinterSettings GetPrinterSettings(string printerName)
        {
            if (string.IsNullOrEmpty(printerName) || !IsInstalled(printerName)) return null;
            string port;
            lock (sync) printerPorts.TryGetValue(printerName, out port);
            return new PrinterSettings
            {
                PortName = port ?? string.Empty,
                Status = IsValid(printerName) ? PrinterSettings.PrinterStatus.Ready : PrinterSettings.PrinterStatus.NotAvailable
            };
        }

        /// <summary>Records a TCP/IP port of that name for the host.</summary>
        public static bool AddTcpIPPort(string portName, string hostAddress)
        {
            if (string.IsNullOrEmpty(portName) || string.IsNullOrEmpty(hostAddress)) return false;
            lock (sync) ports[portName] = PortConnectionType.Network;
            return true;
        }

        /// <summary>Records that the installed printer now prints to the port.</summary>
        public static bool SetPrinterPort(string printerName, string portName)
        {
            if (string.IsNullOrEmpty(portName) || !IsInstalled(printerName)) return false;
            lock (sync)
            {
                if (!ports.ContainsKey(portName)) ports[portName] = TypeOfName(portName);
                printerPorts[printerName] = portName;
            }
            return true;
        }

        private static PortConnectionType TypeOfName(string portName)
        {
            return portName.StartsWith("USB", StringComparison.OrdinalIgnoreCase) ? PortConnectionType.Usb : PortConnectionType.Unknown;
        }

        public static string[] GetPrinterPortList(PortConnectionType type)
        {
            lock (sync)
                return ports.Where(p => type == PortConnectionType.All || p.Value == type).Select(p => p.Key).OrderBy(n => n).ToArray();
        }

        public static PortConnectionType GetPortConnectionType(string portName)
        {
            if (string.IsNullOrEmpty(portName)) return PortConnectionType.Unknown;
            PortConnectionType type;
            lock (sync) if (ports.TryGetValue(portName, out type)) return type;
            return TypeOfName(portName);
        }

        /// <summary>Prints one page naming the printer.</summary>
        public void PrintTestPage(string printerName)
        {
            using (var document = new PrintDocument())
            {
                document.PrinterSettings.PrinterName = printerName;
                document.DocumentName = "Test page";
                document.PrintPage += (s, e) =>
                {
                    using (var font = new Font(FontFamily.GenericSansSerif, 14))
                        e.Graphics.DrawString("Test page\r\n" + printerName + "\r\n" + DateTime.Now, font, Brushes.Black, e.MarginBounds);
                    e.HasMorePages = false;
                };
                document.Print();
            }
        }
    }
}
