/*
 * Builds a machine fingerprint from WMI data. The constructor queries Win32_Processor and
 * Win32_BaseBoard instances once. Value combines the first processor's ProcessorId and the first
 * board's SerialNumber with a caller key, hashes that text through TORMEVELFingerPrint.GetHash and
 * caches the hash. Either query may fail silently, leaving its collection null and its part of the
 * text empty. The instance owns the WMI objects and must be disposed.
 */
using System;
using System.Management;

namespace TORMEVEL.Security
{
    //generate fingerprint with ProcessorId and BaseBoard SerialNumber
    public class TORMEVELFingerPrintFast : IDisposable
    {
        /// <summary>
        /// Empty means not yet computed; Value fills it on the first call.
        /// </summary>
        private string fingerPrint = string.Empty;

        private ManagementClass mcWin32_Processor;
        private ManagementObjectCollection mocWin32_Processor;

        private ManagementClass mcWin32_BaseBoard;
        private ManagementObjectCollection mocWin32_BaseBoard;
        public TORMEVELFingerPrintFast()
        {
            // Failures are swallowed so that a machine where one WMI class cannot be read still
            // gets a fingerprint from the other.
            try
            {
                mcWin32_Processor = new ManagementClass("Win32_Processor");
                mocWin32_Processor = mcWin32_Processor.GetInstances();

            }
            catch
            {

            }
            try
            {
                mcWin32_BaseBoard = new ManagementClass("Win32_BaseBoard");
                mocWin32_BaseBoard = mcWin32_BaseBoard.GetInstances();

            }
            catch
            {

            }
        }

        /// <summary>
        /// Once fingerPrint is set, later calls return it unchanged, even with a different
        /// programHashKey. debugStr comes back empty here, and the per-part strings in cpu and plat
        /// are not passed out.
        /// </summary>
        public string Value(string programHashKey, out string debugStr)
        {
            
            debugStr = "";
         
            string cpu = "";
            string plat = "";
            if (string.IsNullOrEmpty(fingerPrint)) {
                // Example: cpu "A", board "B" and key "K" give "CPU >> A\nBASE >> BK"; the key is
                // appended directly after the board value.
                string fingerPrintSource = string.Format("CPU >> {0}\nBASE >> {1}{2}", cpuId(out cpu), baseId(out plat), programHashKey);
                fingerPrint = TORMEVELFingerPrint.GetHash(fingerPrintSource);
            }   
            return fingerPrint;
        }

        private string cpuId(out string debugStr)
        {
            return identifier(mocWin32_Processor, "ProcessorId", out debugStr);


        }

        private string baseId(out string debugStr)
        {
             return identifier(mocWin32_BaseBoard, "SerialNumber", out debugStr);

        }

        /// <summary>
        /// Only the first instance in the collection is examined: it returns the requested property
        /// if that is non-empty, else Name, else Caption, which may itself be empty. A null
        /// collection returns "" with debugStr "moc == null", and an empty collection returns "".
        /// </summary>
        private string identifier(ManagementObjectCollection moc, string wmiProperty, out string debugStr)
        {
            string result = "";
            debugStr = "";
            if (moc == null)
            {
                debugStr = "moc == null";
                return result;
            }

            foreach (ManagementObject mo in moc)
            {
                // string.Format turns a null property value into "", so the emptiness checks below
                // also cover missing values.
                string MoProperty = string.Format("{0}", mo.GetPropertyValue(wmiProperty));
                string MoName = string.Format("{0}", mo.GetPropertyValue("Name"));
                string MoCaption = string.Format("{0}", mo.GetPropertyValue("Caption"));

                if (!string.IsNullOrEmpty(MoProperty))
                {
                    debugStr = MoProperty;
                    return MoProperty;
                }
                if (!string.IsNullOrEmpty(MoName))
                {
                    debugStr = MoName;
                    return MoName;
                }

                debugStr = MoCaption;
                return MoCaption;
            }

            return result;

        }


        #region IDisposable Support
        private bool disposedValue = false; // Para detectar llamadas redundantes

        /// <summary>
        /// Each ManagementClass is disposed only when its collection is non-null, and only on the
        /// first call; later calls do nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                    if (mocWin32_Processor != null)
                    {
                        mocWin32_Processor.Dispose();
                        mcWin32_Processor.Dispose();
                    }

                    if (mocWin32_BaseBoard != null)
                    {
                        mocWin32_BaseBoard.Dispose();
                        mcWin32_BaseBoard.Dispose();
                    }
                }

                disposedValue = true;
            }
        }

        // Este código se agrega para implementar correctamente el patrón descartable.
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion

    }
}
