using System.Collections.Generic;

namespace Cyrono.Wpf.Framework.Icons
{
	/// <summary>
	/// Simple filled icons drawn on a 16 x 16 grid, as path markup; "F0" paths cut their inner
	/// parts out.
	/// </summary>
	public static class PackIconFontAwesomeDataFactory
	{
		public static IDictionary<PackIconFontAwesomeKind, string> Create()
		{
			return new Dictionary<PackIconFontAwesomeKind, string>
			{
				{ PackIconFontAwesomeKind.CheckSolid, "M1,8 L3,6 L6,9 L13,2 L15,4 L6,13 Z" },
				{ PackIconFontAwesomeKind.PlusSolid, "M6,1 H10 V6 H15 V10 H10 V15 H6 V10 H1 V6 H6 Z" },
				{ PackIconFontAwesomeKind.TimesSolid, "M3,1 L8,6 L13,1 L15,3 L10,8 L15,13 L13,15 L8,10 L3,15 L1,13 L6,8 L1,3 Z" },
				{ PackIconFontAwesomeKind.InfoCircleSolid, "F0 M0,8 A8,8 0 1 1 16,8 A8,8 0 1 1 0,8 Z M7,3 H9 V5 H7 Z M7,7 H9 V13 H7 Z" },
				{ PackIconFontAwesomeKind.SaveSolid, "F0 M1,1 H12 L15,4 V15 H1 Z M4,2 V5 H11 V2 Z M6,11 A2,2 0 1 1 10,11 A2,2 0 1 1 6,11 Z" },
				{ PackIconFontAwesomeKind.SignOutAltSolid, "M1,1 H8 V3 H3 V13 H8 V15 H1 Z M6,7 H10 V4 L15,8 L10,12 V9 H6 Z" },
				{ PackIconFontAwesomeKind.FolderOpenSolid, "M0,2 H6 L7,4 H13 V7 H3.5 L0,13 Z M4.5,8 H16 L12.5,14 H1 Z" },
				{ PackIconFontAwesomeKind.EditSolid, "M12,0 L16,4 L14,6 L10,2 Z M9,3 L13,7 L5,15 L0,16 L1,11 Z" },
				{ PackIconFontAwesomeKind.TrashSolid, "M5,0 H11 V1 H15 V3 H1 V1 H5 Z M2,4 H14 L13,16 H3 Z" },
				{ PackIconFontAwesomeKind.CalculatorSolid, "F0 M2,0 H14 V16 H2 Z M4,2 V5 H12 V2 Z M4,7 H6 V9 H4 Z M7,7 H9 V9 H7 Z M10,7 H12 V9 H10 Z M4,11 H6 V13 H4 Z M7,11 H9 V13 H7 Z M10,11 H12 V13 H10 Z" }
			};
		}
	}
}
