/*
 * Declares an asynchronous request for the names of supported tests.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace WelroLia
{
	public interface IFrameworkClient
	{
		Task<List<string>> GetSupportedTestsAsync();
	}
}
