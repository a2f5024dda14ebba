/*
 * Signature for hotkey notifications, passing the sender and an integer id.
 */
namespace TALNENIX.Management
{
	public delegate void HotkeyEventHandler(object Sender, int id);
}
