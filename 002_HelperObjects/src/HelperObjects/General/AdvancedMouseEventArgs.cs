using System.Windows.Forms;

namespace TALNENIX.Management
{
	/// <summary>
	/// Mouse event data that a handler can mark as handled
	/// </summary>
	public class AdvancedMouseEventArgs : MouseEventArgs
	{
		public AdvancedMouseEventArgs(MouseButtons button, int clicks, int x, int y, int delta)
			: base(button, clicks, x, y, delta)
		{
		}

		public bool Handled { get; set; }
	}
}
