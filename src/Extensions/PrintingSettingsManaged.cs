/*
 * Holds printer settings as plain fields (printer name, X and Y offsets, an orientation flag and a
 * PageSettings object) behind paired setter and getter methods. Each getter returns what its
 * setter last stored, or the field default (null, 0 or false) if that setter was never called. No
 * value is checked on set. The PageSettings reference is kept as given, so later changes to that
 * object show through GetPageSettings.
 */
namespace Nokia.CareSuite.Extensions
{

    public class PrintingSettingsManaged : System.IDisposable
    {
        private string m_printerName;
        private int m_offsetX;
        private int m_offsetY;
        private bool m_isHorizontal;
        private System.Drawing.Printing.PageSettings m_pageSettings;
        public PrintingSettingsManaged()
        {

        }

        private void ReleaseResources()
        {
        }
        public void SetPrinterName(string printerName)
        {
            m_printerName = printerName;
        }

        public string GetPrinterName()
        {
            return m_printerName;
        }

        public void SetOffsets(int offsetX, int offsetY)
        {
            m_offsetX = offsetX;
            m_offsetY = offsetY;
        }

        public int GetOffsetX()
        {
            return m_offsetX;
        }

        public int GetOffsetY()
        {
            return m_offsetY;
        }

        /// <summary>
        /// MarshalAs U1 makes this bool cross an interop boundary as one byte instead of the
        /// default four-byte Win32 BOOL.
        /// </summary>
        public void SetIsHorizontal([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool isHorizontal)
        {
            m_isHorizontal = isHorizontal;
        }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public bool GetIsHorizontal()
        {
            return m_isHorizontal;
        }

        public void SetPageSettings(System.Drawing.Printing.PageSettings pageSettings)
        {
            m_pageSettings = pageSettings;
        }

        public System.Drawing.Printing.PageSettings GetPageSettings()
        {
            return m_pageSettings;
        }
        /// <summary>
        /// Calls ReleaseResources only when disposing is true, which is the path the public Dispose
        /// takes.
        /// </summary>
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
                ReleaseResources();
        }
        public void Dispose()
        {
            Dispose(true);
            // Tells the runtime not to run a finalizer for this object once it has been disposed
            // explicitly.
            System.GC.SuppressFinalize(this);
        }
    }
}
