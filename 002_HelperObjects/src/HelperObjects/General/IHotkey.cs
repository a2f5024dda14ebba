/*
 * Members a hotkey-bindable item exposes; ConfigurationSetting implements it by mapping its type
 * to a HotkeyType.
 */
namespace TALNENIX.Management
{
    public interface IHotkey
    {
        string Name { get; set; }
        string ToolTip { get; }
        Hotkey Hotkey { get; set; }
        HotkeyType HotkeyType { get; }
        bool Inactive { get; set; }
    }
}
