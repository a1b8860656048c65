// Stand-in for Boo.Lang.Runtime (NuGet serves no Boo.Lang): the one call the scripts make, Boo's string concatenation.
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static string op_Addition(string lhs, object rhs)
		{
			return lhs + rhs;
		}
	}
}
