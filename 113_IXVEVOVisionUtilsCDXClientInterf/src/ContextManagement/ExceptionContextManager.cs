using IXVEVO.Vision.Utils.CDXClientInterface.Api;

namespace IXVEVO.Vision.Utils.CDXClientInterface.ContextManagement
{
    public class ExceptionContextManager
    {
        /* Runs the lambda and returns the data it returned. Any failure surfaces
         as a CDXException: CDXExceptions pass through unchanged, every other
         exception is replaced by a general CDXException.
        
        Use case:
        var result = Execute(() => {

        });
        */
        public static T Execute<T>(Func<T> lambda)
        {
            try
            {
                // Keeping CDXException intact lets callers rely on a single exception type. Other
                // exceptions lose their original details.
                return lambda();
            }
            catch (CDXException)
            {
                throw;
            }
            catch (Exception)
            {
                throw new CDXException(); // general exception - indicates unexpected crash
            }
        }
    }
}
