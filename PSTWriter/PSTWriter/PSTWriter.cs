using Logger;

namespace PSTWriter.PSTWriter
{
    /// <summary>
    /// Base of the writers: their log, and the drive-full handshake with the caller.
    /// </summary>
    public abstract class PSTWriter
    {
        /// <summary>
        /// Handlers run synchronously inside the save loop. The loop tries again only after the
        /// handler returns, and only while DiskFullContinue is still true.
        /// </summary>
        public delegate void ExportDriveFull();

        /// <summary>
        /// Raised when the drive of the export is full: the handler makes room, or sets DiskFullContinue to false to stop.
        /// </summary>
        public event ExportDriveFull OnExportDriveFull;

        /// <summary>
        /// True until the caller stops the export.
        /// </summary>
        public bool DiskFullContinue = true;

        protected ExceptionLogger m_objLogFile = new ExceptionLogger("PSTWriter");

        /// <summary>
        /// Tells the caller that the drive is full; with no one to tell, the export stops.
        /// </summary>
        protected void RaiseOnExportDriveFull()
        {
            // With no subscriber, stopping is the only safe choice. Without this,
            // saveSysEmailToPST would keep retrying a save that fails for lack of disk space.
            if (OnExportDriveFull != null)
                OnExportDriveFull();
            else
                DiskFullContinue = false;
        }
    }
}
