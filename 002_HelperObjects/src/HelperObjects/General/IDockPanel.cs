/*
 * Contract for panels docked in a parent control: show, refresh settings and content, report
 * changes, and raise lock, unlock and update events.
 */
using System;
using System.Windows.Forms;

namespace TALNENIX.Management
{
	public interface IDockPanel
	{
		void Show();
		void Dispose();
		void UpdateSettings();
		void UpdatePanel();

		bool IsChanged { get; }
		DockStyle Dock { set; get; }
		Control Parent { set; get; }

		event EventHandler OnLock;
		event EventHandler OnUnlock;
		event EventHandler OnUpdate;
	}
}
