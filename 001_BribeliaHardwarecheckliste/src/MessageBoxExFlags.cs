/*
 * Bit flags that can be OR-combined; Modal|NoClose gives 5.
 */
using System;

namespace Bribelia.Hardwarecheckliste
{
	[Flags]
	public enum MessageBoxExFlags
	{
		None = 0,
		Modal = 1,
		NoEscape = 2,
		NoClose = 4,
	}
}
