// Stand-in for the Delphi runtime: only the members this program uses.
using System;

namespace Borland.Delphi.System
{
	public class TClass
	{
	}
	public class Unit
	{
		public static bool IsConsole;
		public static object s;
	}
}
namespace Borland.Delphi.Compatibility
{
	public class TAliasTypeAttribute : Attribute
	{
		public TAliasTypeAttribute(Type AType)
		{
		}
	}
}
