/*
 * Builds a read-only, borderless RichTextBox that shows text without acting as an input. It cannot
 * be tabbed to or selected, keeps an arrow cursor, ignores right clicks and focus, and is created
 * with the transparent extended window style.
 */
using System.Windows.Forms;
using System.Windows.Input;

namespace AtherisCustomerFWU {
	/// <summary>
	/// Description of TransparentRichTextBox.
	/// </summary>
	public class TransparentRichTextBox : System.Windows.Forms.RichTextBox {
		private System.ComponentModel.IContainer components;
		
		public TransparentRichTextBox() {
			InitializeComponent();
			this.ReadOnly = true;
			this.BorderStyle = BorderStyle.None;
			this.TabStop = false;
			this.SetStyle(ControlStyles.Selectable, false);
			this.SetStyle(ControlStyles.UserMouse, true);
			// The cursor is reset on every move as well as on entry, so the text I-beam never
			// shows.
			this.MouseEnter += (sender, e) => {Cursor = System.Windows.Forms.Cursors.Arrow;};
			this.MouseMove += (sender, e) => {Cursor = System.Windows.Forms.Cursors.Arrow;};
		}
		protected override void WndProc(ref System.Windows.Forms.Message m) {
			// Returning before base.WndProc drops the message, so the RichTextBox never sees right
			// clicks and no context menu or caret appears.
			if(m.Msg == 0x0204/*WM_RBUTTONDOWN*/) return;
			if(m.Msg == 0x0205/*WM_RBUTTONUP*/) return;
			if(m.Msg == 0x0007/*WM_SETFOCUS*/) return; //suppress focus event to hide input cursor
			base.WndProc(ref m); 
		}
		protected override void OnPaint(PaintEventArgs e){
			base.OnPaint(e);
		}
		protected override CreateParams CreateParams {
			get {
				CreateParams cp = base.CreateParams;
				cp.ExStyle |= 0x20; // 0x20 = WS_EX_TRANSPARENT https://learn.microsoft.com/en-us/windows/win32/winmsg/extended-window-styles
				return cp;
			}
			
		}	
		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent() {
			components = new System.ComponentModel.Container();
		}
	}
}
