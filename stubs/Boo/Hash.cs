// Stand-in for Boo.Lang.Hash (the Boo runtime's dictionary): a Hashtable, as Logo.cs fills it.
using System.Collections;

namespace Boo.Lang
{
	public class Hash : Hashtable
	{
	}
}
