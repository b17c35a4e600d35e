/*
 * Copies a string array of arguments into a read-only list property when constructed; a null array
 * throws.
 */
using System.Collections.Generic;
using System.Linq;

namespace WelroLia.NamedPipe.Messages
{
    public class CommandArguments
    {
        public List<string> Args { get;}
        public CommandArguments(string[] args)
        {
            Args = args.ToList();
        }
    }
}
