/*
 * A modal form for entering a title, a value, a multi-line body and one choice from a seven-entry
 * drop-down list, with OK and Cancel buttons that close it with the matching DialogResult. The
 * constructor builds every control once through InitializeComponent. Captions, control names and
 * list entries come from StringTable by number. The public Get and Set pairs read and write those
 * controls directly. Every property assignment goes through a static helper that takes object
 * arguments and casts them, so passing the wrong control type fails at run time with
 * InvalidCastException rather than at compile time.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

using TALNENIX.Management;
using ResourceStrings;

namespace InputDialogs
{
  internal partial class InputDialog : Form
  {
    private readonly IContainer components = (IContainer) null;
    private Label titleLabel;
    private TextBox titleTextBox;
    private Label valueLabel;
    private TextBox valueTextBox;
    private Label bodyLabel;
    private TextBox bodyTextBox;
    private Label choiceLabel;
    private ComboBox choiceComboBox;
    private Button okButton;
    private Button cancelButton;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public InputDialog()
    {
      this.InitializeComponent();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public string GetTitle() => (string) InputDialog.ReadControlText((object) this.titleTextBox);

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void SetTitle(string o) => InputDialog.WriteControlText((object) this.titleTextBox, o);

    [MethodImpl(MethodImplOptions.NoInlining)]
    public string GetValue() => (string) InputDialog.ReadControlText((object) this.valueTextBox);

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void SetValue(string o) => InputDialog.WriteControlText((object) this.valueTextBox, o);

    [MethodImpl(MethodImplOptions.NoInlining)]
    public string GetBody() => (string) InputDialog.ReadControlText((object) this.bodyTextBox);

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void SetBody(string o) => InputDialog.WriteControlText((object) this.bodyTextBox, o);

    /// <summary>
    /// Returns -1 while nothing is selected, which is the starting state because
    /// InitializeComponent adds the entries without selecting one.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public int GetChoiceIndex() => InputDialog.ReadListIndex((object) this.choiceComboBox);

    /// <summary>
    /// Accepts -1 to clear the selection or 0 to 6 for the seven entries. Any other value makes the
    /// ComboBox throw ArgumentOutOfRangeException.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void SetChoiceIndex(int o) => InputDialog.WriteListIndex((object) this.choiceComboBox, o);

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void OnHelpRequested(object sender, HelpEventArgs e)
    {
      // The sender and event arguments are ignored, so F1 always opens the same help topic, whose
      // key is read from StringTable.
      HelpHandler.ShowHelp(StringTable.GetString(13820), null);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        InputDialog.DisposeObject((object) this.components);
      // base.Dispose runs whether or not disposing is true, so the form and its child controls are
      // always released.
      base.Dispose(disposing);
    }

    /// <summary>
    /// Layout is suspended while the controls are configured and resumed with false, so
    /// PerformLayout at the end does one layout pass. The body box is anchored to all four edges
    /// and stretches with the form, while the choice row and buttons are anchored to the bottom so
    /// they stay below it. The tab order runs top to bottom, from 0 to 9. Enter triggers OK through
    /// AcceptButton, except in the body box, where AcceptsReturn lets Enter insert a new line.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void InitializeComponent()
    {
      ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(InputDialog));
      this.titleLabel = new Label();
      this.titleTextBox = new TextBox();
      this.valueLabel = new Label();
      this.valueTextBox = new TextBox();
      this.bodyLabel = new Label();
      this.bodyTextBox = new TextBox();
      this.okButton = new Button();
      this.cancelButton = new Button();
      this.choiceComboBox = new ComboBox();
      this.choiceLabel = new Label();
      InputDialog.SuspendControlLayout((object) this);
      InputDialog.SetAutoSize((object) this.titleLabel, true);
      InputDialog.SetLocation((object) this.titleLabel, new Point(12, 15));
      InputDialog.SetControlName((object) this.titleLabel, StringTable.GetString(13842));
      InputDialog.SetSize((object) this.titleLabel, new Size(35, 13));
      InputDialog.SetTabIndex((object) this.titleLabel, 0);
      InputDialog.WriteControlText((object) this.titleLabel, StringTable.GetString(13864));
      InputDialog.SetLocation((object) this.titleTextBox, new Point(141, 12));
      InputDialog.SetControlName((object) this.titleTextBox, StringTable.GetString(13878));
      InputDialog.SetSize((object) this.titleTextBox, new Size(333, 20));
      InputDialog.SetTabIndex((object) this.titleTextBox, 1);
      InputDialog.SetAutoSize((object) this.valueLabel, true);
      InputDialog.SetLocation((object) this.valueLabel, new Point(12, 41));
      InputDialog.SetControlName((object) this.valueLabel, StringTable.GetString(13904));
      InputDialog.SetSize((object) this.valueLabel, new Size(99, 13));
      InputDialog.SetTabIndex((object) this.valueLabel, 2);
      InputDialog.WriteControlText((object) this.valueLabel, StringTable.GetString(13932));
      InputDialog.SetLocation((object) this.valueTextBox, new Point(141, 38));
      InputDialog.SetControlName((object) this.valueTextBox, StringTable.GetString(13976));
      InputDialog.SetSize((object) this.valueTextBox, new Size(333, 20));
      InputDialog.SetTabIndex((object) this.valueTextBox, 3);
      InputDialog.SetAutoSize((object) this.bodyLabel, true);
      InputDialog.SetLocation((object) this.bodyLabel, new Point(12, 67));
      InputDialog.SetControlName((object) this.bodyLabel, StringTable.GetString(14008));
      InputDialog.SetSize((object) this.bodyLabel, new Size(32, 13));
      InputDialog.SetTabIndex((object) this.bodyLabel, 4);
      InputDialog.WriteControlText((object) this.bodyLabel, StringTable.GetString(14030));
      InputDialog.SetAcceptsReturn((object) this.bodyTextBox, true);
      InputDialog.SetAnchor((object) this.bodyTextBox, AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
      InputDialog.SetFont((object) this.bodyTextBox, new Font(StringTable.GetString(14044), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0));
      InputDialog.SetLocation((object) this.bodyTextBox, new Point(141, 64));
      InputDialog.SetMultiline((object) this.bodyTextBox, true);
      InputDialog.SetControlName((object) this.bodyTextBox, StringTable.GetString(14070));
      InputDialog.SetSize((object) this.bodyTextBox, new Size(333, 138));
      InputDialog.SetTabIndex((object) this.bodyTextBox, 5);
      InputDialog.SetAnchor((object) this.okButton, AnchorStyles.Bottom | AnchorStyles.Right);
      InputDialog.SetDialogResult((object) this.okButton, DialogResult.OK);
      InputDialog.SetLocation((object) this.okButton, new Point(318, 235));
      InputDialog.SetControlName((object) this.okButton, StringTable.GetString(14096));
      InputDialog.SetSize((object) this.okButton, new Size(75, 23));
      InputDialog.SetTabIndex((object) this.okButton, 8);
      InputDialog.WriteControlText((object) this.okButton, StringTable.GetString(13592));
      InputDialog.SetUseVisualStyleBackColor((object) this.okButton, true);
      InputDialog.SetAnchor((object) this.cancelButton, AnchorStyles.Bottom | AnchorStyles.Right);
      InputDialog.SetDialogResult((object) this.cancelButton, DialogResult.Cancel);
      InputDialog.SetLocation((object) this.cancelButton, new Point(399, 235));
      InputDialog.SetControlName((object) this.cancelButton, StringTable.GetString(13528));
      InputDialog.SetSize((object) this.cancelButton, new Size(75, 23));
      InputDialog.SetTabIndex((object) this.cancelButton, 9);
      InputDialog.WriteControlText((object) this.cancelButton, StringTable.GetString(13556));
      InputDialog.SetUseVisualStyleBackColor((object) this.cancelButton, true);
      InputDialog.SetAnchor((object) this.choiceComboBox, AnchorStyles.Bottom | AnchorStyles.Left);
      InputDialog.SetDropDownStyle((object) this.choiceComboBox, ComboBoxStyle.DropDownList);
      InputDialog.SetFormattingEnabled((object) this.choiceComboBox, true);
      InputDialog.AddItems(InputDialog.GetItems((object) this.choiceComboBox), (object) new object[] { (object) StringTable.GetString(14116), (object) StringTable.GetString(14132), (object) StringTable.GetString(14152), (object) StringTable.GetString(14170), (object) StringTable.GetString(14188), (object) StringTable.GetString(14202), (object) StringTable.GetString(14238) });
      InputDialog.SetLocation((object) this.choiceComboBox, new Point(141, 208));
      InputDialog.SetControlName((object) this.choiceComboBox, StringTable.GetString(14252));
      InputDialog.SetSize((object) this.choiceComboBox, new Size(333, 21));
      InputDialog.SetTabIndex((object) this.choiceComboBox, 7);
      InputDialog.SetAnchor((object) this.choiceLabel, AnchorStyles.Bottom | AnchorStyles.Left);
      InputDialog.SetAutoSize((object) this.choiceLabel, true);
      InputDialog.SetLocation((object) this.choiceLabel, new Point(12, 211));
      InputDialog.SetControlName((object) this.choiceLabel, StringTable.GetString(14280));
      InputDialog.SetSize((object) this.choiceLabel, new Size(31, 13));
      InputDialog.SetTabIndex((object) this.choiceLabel, 6);
      InputDialog.WriteControlText((object) this.choiceLabel, StringTable.GetString(14302));
      InputDialog.SetAcceptButton((object) this, (object) this.okButton);
      InputDialog.SetAutoScaleDimensions((object) this, new SizeF(6f, 13f));
      InputDialog.SetAutoScaleMode((object) this, AutoScaleMode.Font);
      InputDialog.SetCancelButton((object) this, (object) this.cancelButton);
      InputDialog.SetClientSize((object) this, new Size(486, 268));
      InputDialog.AddControl(InputDialog.GetControls((object) this), (object) this.choiceLabel);
      InputDialog.AddControl(InputDialog.GetControls((object) this), (object) this.choiceComboBox);
      InputDialog.AddControl(InputDialog.GetControls((object) this), (object) this.cancelButton);
      InputDialog.AddControl(InputDialog.GetControls((object) this), (object) this.okButton);
      InputDialog.AddControl(InputDialog.GetControls((object) this), (object) this.bodyTextBox);
      InputDialog.AddControl(InputDialog.GetControls((object) this), (object) this.bodyLabel);
      InputDialog.AddControl(InputDialog.GetControls((object) this), (object) this.valueTextBox);
      InputDialog.AddControl(InputDialog.GetControls((object) this), (object) this.valueLabel);
      InputDialog.AddControl(InputDialog.GetControls((object) this), (object) this.titleTextBox);
      InputDialog.AddControl(InputDialog.GetControls((object) this), (object) this.titleLabel);
      InputDialog.SetIcon((object) this, (object) (Icon) InputDialog.GetResourceObject((object) componentResourceManager, (object) StringTable.GetString(12782)));
      InputDialog.SetMaximizeBox((object) this, false);
      InputDialog.SetMinimizeBox((object) this, false);
      InputDialog.SetFormName((object) this, (object) StringTable.GetString(14316));
      InputDialog.SetShowInTaskbar((object) this, false);
      InputDialog.SetStartPosition((object) this, FormStartPosition.CenterScreen);
      InputDialog.WriteControlText((object) this, (object) StringTable.GetString(8276));
      InputDialog.AddHelpRequested((object) this, (object) new HelpEventHandler(this.OnHelpRequested));
      InputDialog.ResumeControlLayout((object) this, false);
      InputDialog.PerformControlLayout((object) this);
    }

    /// <summary>
    /// Returns the text as object, so callers such as GetTitle cast it back to string.
    /// </summary>
    internal static object ReadControlText(object o) => (object) ((Control) o).Text;

    internal static void WriteControlText(object o, object aq) => ((Control) o).Text = (string) aq;

    internal static int ReadListIndex(object o) => ((ListControl) o).SelectedIndex;

    internal static void WriteListIndex(object o, int aq) => ((ListControl) o).SelectedIndex = aq;

    /// <summary>
    /// The cast throws InvalidCastException if the argument does not implement IDisposable.
    /// </summary>
    internal static void DisposeObject(object o) => ((IDisposable) o).Dispose();

    internal static void SuspendControlLayout(object o) => ((Control) o).SuspendLayout();

    internal static void SetAutoSize(object o, bool aq) => ((Control) o).AutoSize = aq;

    internal static void SetLocation(object o, Point aq) => ((Control) o).Location = aq;

    internal static void SetControlName(object o, object aq) => ((Control) o).Name = (string) aq;

    internal static void SetSize(object o, Size aq) => ((Control) o).Size = aq;

    internal static void SetTabIndex(object o, int aq) => ((Control) o).TabIndex = aq;

    internal static void SetAcceptsReturn(object o, bool aq) => ((TextBox) o).AcceptsReturn = aq;

    internal static void SetAnchor(object o, AnchorStyles aq) => ((Control) o).Anchor = aq;

    internal static void SetFont(object o, object aq) => ((Control) o).Font = (Font) aq;

    internal static void SetMultiline(object o, bool aq) => ((TextBoxBase) o).Multiline = aq;

    internal static void SetDialogResult(object o, DialogResult aq) => ((Button) o).DialogResult = aq;

    internal static void SetUseVisualStyleBackColor(object o, bool aq) => ((ButtonBase) o).UseVisualStyleBackColor = aq;

    internal static void SetDropDownStyle(object o, ComboBoxStyle aq) => ((ComboBox) o).DropDownStyle = aq;

    internal static void SetFormattingEnabled(object o, bool aq) => ((ListControl) o).FormattingEnabled = aq;

    internal static object GetItems(object o) => (object) ((ComboBox) o).Items;

    /// <summary>
    /// The second argument must be an object[]; AddRange appends its entries in array order, so
    /// entry order fixes the choice indices.
    /// </summary>
    internal static void AddItems(object o, object aq) => ((ComboBox.ObjectCollection) o).AddRange((object[]) aq);

    internal static void SetAcceptButton(object o, object aq) => ((Form) o).AcceptButton = (IButtonControl) aq;

    internal static void SetAutoScaleDimensions(object o, SizeF aq) => ((ContainerControl) o).AutoScaleDimensions = aq;

    internal static void SetAutoScaleMode(object o, AutoScaleMode aq) => ((ContainerControl) o).AutoScaleMode = aq;

    internal static void SetCancelButton(object o, object aq) => ((Form) o).CancelButton = (IButtonControl) aq;

    internal static void SetClientSize(object o, Size aq) => ((Form) o).ClientSize = aq;

    internal static object GetControls(object o) => (object) ((Control) o).Controls;

    /// <summary>
    /// The order of addition sets the z-order among sibling controls.
    /// </summary>
    internal static void AddControl(object o, object aq) => ((Control.ControlCollection) o).Add((Control) aq);

    /// <summary>
    /// ResourceManager.GetObject returns null when the key is missing.
    /// </summary>
    internal static object GetResourceObject(object o, object aq) => ((ResourceManager) o).GetObject((string) aq);

    internal static void SetIcon(object o, object aq) => ((Form) o).Icon = (Icon) aq;

    internal static void SetMaximizeBox(object o, bool aq) => ((Form) o).MaximizeBox = aq;

    internal static void SetMinimizeBox(object o, bool aq) => ((Form) o).MinimizeBox = aq;

    /// <summary>
    /// Does the same thing as SetControlName and is applied only to the form.
    /// </summary>
    internal static void SetFormName(object o, object aq) => ((Control) o).Name = (string) aq;

    internal static void SetShowInTaskbar(object o, bool aq) => ((Form) o).ShowInTaskbar = aq;

    internal static void SetStartPosition(object o, FormStartPosition aq) => ((Form) o).StartPosition = aq;

    internal static void AddHelpRequested(object o, object aq) => ((Control) o).HelpRequested += (HelpEventHandler) aq;

    /// <summary>
    /// Passing false skips the immediate layout, and PerformLayout is called right after.
    /// </summary>
    internal static void ResumeControlLayout(object o, bool aq) => ((Control) o).ResumeLayout(aq);

    internal static void PerformControlLayout(object o) => ((Control) o).PerformLayout();
  }
}
