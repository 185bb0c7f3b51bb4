/*
 * Event arguments that carry no data beyond EventArgs.
 */
using System;

namespace Selbedex.AdvInstProjectEditor
{
	public class AipChangeEventArgs : EventArgs
	{
	}
}
