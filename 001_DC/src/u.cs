// Stand-in for the engine's hidden-string table. The engine keeps many of its strings (paths,
// keys, patterns, formats) behind numeric ids, and the table that turns an id into its text is
// not part of this source. Nothing here decodes an id: dy gives back the id's own digits, so a
// path, key or pattern built from it names nothing that exists and matches nothing.
namespace DC
{
	public static class u
	{
		public static string dy(int id)
		{
			return id.ToString();
		}
	}
}
