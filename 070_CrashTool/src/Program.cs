/*
 * Waits five seconds, then divides one by a value that stays zero unless a first argument is
 * non-null.
 */
using System.Threading.Tasks;

namespace CrashTool
{
    class Program
    {
        static void Main(string[] args)
        {
            // wait to attach debugger
            Task.Delay(5000).Wait();

            var i = 0;
            // With no arguments, reading args[0] throws IndexOutOfRangeException before the
            // division is reached.
            if (args[0] != null)
            {
                i = 1;
            }

            // Integer division by zero throws DivideByZeroException, so this line throws whenever
            // i is still zero.
            var j = 1 / i;            
        }
    }
}
