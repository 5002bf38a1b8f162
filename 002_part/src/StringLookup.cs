// Stand-in for Splash's hidden-string lookup. Like u.dy in the engine, Splash keeps these
// strings behind numeric ids, and the table behind them is not part of this source. Nothing here
// decodes an id: GetString gives back the id's own digits.
public static class StringLookup
{
	public static string GetString(int id)
	{
		return id.ToString();
	}
}
