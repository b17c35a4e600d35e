namespace IXVEVO.CDX.Utils.MgrTran
{
    /// <summary>
    /// class use to hold return code ranges for the class
    /// </summary>
    static public class RtnCMgrTrans
    {
        /// <summary>
        /// Base code passed to the logger engine for this component.
        /// </summary>
        public static int Code
        {
            get { return (28000000); }            
        }
    }
}
