using System.Collections.Generic;

namespace Cyrono.Wpf.Framework.Icons
{
	/// <summary>
	/// Simple filled icons drawn on a 16 x 16 grid, as path markup.
	/// </summary>
	public static class PackIconFontAwesomeDataFactory
	{
		public static IDictionary<PackIconFontAwesomeKind, string> Create()
		{
			return new Dictionary<PackIconFontAwesomeKind, string>
			{
				{ PackIconFontAwesomeKind.CheckSolid, "M1,8 L3,6 L6,9 L13,2 L15,4 L6,13 Z" }
			};
		}
	}
}
