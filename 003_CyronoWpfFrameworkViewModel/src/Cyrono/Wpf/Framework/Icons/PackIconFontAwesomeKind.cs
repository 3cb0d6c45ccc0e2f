namespace Cyrono.Wpf.Framework.Icons
{
	/// <summary>
	/// The icons the client draws; PackIconFontAwesomeDataFactory holds the path of each.
	/// </summary>
	public enum PackIconFontAwesomeKind
	{
		CheckSolid
	}
}
