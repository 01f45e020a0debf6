/*
 * Declares a callback type that receives a cell's formatting arguments.
 */
using System;

namespace ColoredRowTestApp
{
	/// <summary>
	/// The ref parameter lets a handler replace the caller's arguments object.
	/// </summary>
	public delegate void CellPaint(Object o, ref FormatEventArgs e);
}
