/*
 * Declares an empty public Cookies class with only a parameterless constructor.
 */
using System.Web;

namespace ObriFen.Common
{
	public class Cookies
	{
		public Cookies()
		{}

	}

	
}
