using System;
using System.Windows.Forms;

namespace TALNENIX.Management
{
	public interface IDockPanel
	{
		void Show();
		void Dispose();
		void updateSettings();
		void updatePanel();

		DockStyle Dock { set; get; }
		Control Parent { set; get; }

		event EventHandler OnLock;
		event EventHandler OnUnlock;
	}
}
