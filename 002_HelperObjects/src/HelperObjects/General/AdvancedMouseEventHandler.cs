/*
 * Signature for handlers receiving AdvancedMouseEventArgs along with the sender.
 */
using System.Windows.Forms;

namespace TALNENIX.Management
{
	public delegate void AdvancedMouseEventHandler(object sender, AdvancedMouseEventArgs e);
}
