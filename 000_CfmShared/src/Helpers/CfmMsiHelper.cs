// Stand-in for reading an installer (MSI) package: it records the package and the properties
// asked for, opens the package only when the file exists, and knows no property (every query
// answers null), so no update package passes the manufacturer and product checks. It installs
// nothing and changes nothing on the machine.
using System;
using System.Collections.Generic;
using System.IO;

namespace CfmShared.Helpers
{
    public class CfmMsiHelper : IDisposable
    {
        private readonly List<string> queriedProperties = new List<string>();

        public CfmMsiHelper(string msiPath)
        {
            MsiPath = msiPath;
        }

        public string MsiPath { get; private set; }

        public IList<string> QueriedProperties
        {
            get { return queriedProperties.AsReadOnly(); }
        }

        public bool Open()
        {
            return File.Exists(MsiPath);
        }

        public string QueryProperty(string name)
        {
            queriedProperties.Add(name);
            return null;
        }

        public void Dispose()
        {
        }
    }
}
