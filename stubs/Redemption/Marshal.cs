// Stand-in beside the Redemption stand-in: RedemptionWriter (namespace PSTWriter) releases RDO objects with
// Marshal.ReleaseComObject, which throws for the plain objects of the stand-in. This release passes real COM
// objects on to the runtime and leaves plain ones.
namespace PSTWriter
{
    public static class Marshal
    {
        /// <summary>
        /// A non-COM object gives 0 here, whereas the runtime's Marshal.ReleaseComObject throws
        /// ArgumentException.
        /// </summary>
        public static int ReleaseComObject(object p_object)
        {
            return System.Runtime.InteropServices.Marshal.IsComObject(p_object) ? System.Runtime.InteropServices.Marshal.ReleaseComObject(p_object) : 0;
        }
    }
}
