/*
 * Draws a fixed 60×26 on/off switch by hand and tracks whether it is checked. A click flips the
 * checked state and raises CheckedChanged with the control as sender. Setting Checked from code
 * repaints the control but raises nothing. The mouse overrides only record a pointer state and
 * request a repaint. OnPaint draws the whole switch into an offscreen bitmap and then copies it to
 * the screen: a dark track, then either a grey knob on the left with "OFF" or a blue knob on the
 * right with "ON".
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;

namespace Elden_Ring_By_TW
{
	/// <summary>
	/// Makes CheckedChanged the event the Windows Forms designer wires up when the control is
	/// double-clicked.
	/// </summary>
	[DefaultEvent("CheckedChanged")]
	public class MyToggle : Control
	{
		/// <summary>
		/// Handlers get no event arguments, so they read Checked from the sender to learn the new
		/// state.
		/// </summary>
		public delegate void CheckedChangedEventHandler(object sender);

		/// <summary>
		/// Width and height of the layout rectangle passed to DrawString for the label in OnPaint.
		/// </summary>
		private int W;

		private int H;

		/// <summary>
		/// Set to None when the pointer leaves, Over while it hovers or after release, and Down
		/// while a button is pressed.
		/// </summary>
		private MouseState State;

		/// <summary>
		/// Colour of the "OFF" label.
		/// </summary>
		private Color BaseColor;

		/// <summary>
		/// Colour of the "ON" label, the same blue as the bottom of the checked knob's fill.
		/// </summary>
		private Color BaseColorBlue;

		private bool _Checked;

		/// <summary>
		/// Backing delegate for CheckedChanged; it is null while there are no subscribers.
		/// </summary>
		private CheckedChangedEventHandler CheckedChangedEvent;

		protected override void OnMouseEnter(EventArgs e)
		{
			base.OnMouseEnter(e);
			State = MouseState.Over;
			Invalidate();
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			State = MouseState.Down;
			Invalidate();
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);
			State = MouseState.None;
			Invalidate();
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			// The pointer is still over the control on release, so the state goes back to Over
			// rather than None.
			State = MouseState.Over;
			Invalidate();
		}

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			Invalidate();
		}

		public bool Checked
		{
			get
			{
				return _Checked;
			}
			set
			{
				// Only a click raises CheckedChanged; this setter just stores the value and
				// repaints.
				_Checked = value;
				Invalidate();
			}
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			// Any resize is undone, so the control always stays 60×26, the size the hard-coded
			// knob coordinates in OnPaint are laid out for.
			Size = new Size(60, 26);
		}

		protected override void OnClick(EventArgs e)
		{
			// The state flips before handlers run, so they see the new value.
			_Checked = !_Checked;
			// Copying the delegate to a local first means a handler removed on another thread
			// after the null check cannot leave a null delegate to invoke.
			CheckedChangedEventHandler checkedChangedEventHandler = this.CheckedChangedEvent;
			if (checkedChangedEventHandler != null)
			{
				CheckedChangedEventHandler checkedChangedEventHandler2 = checkedChangedEventHandler;
				checkedChangedEventHandler2(this);
			}
			base.OnClick(e);
		}

		public event CheckedChangedEventHandler CheckedChanged
		{
			add
			{
				// Lock-free add: combine the new handler with a snapshot of the field, and let
				// CompareExchange store the result only if the field still holds that snapshot;
				// otherwise retry with the newer value.
				CheckedChangedEventHandler checkedChangedEventHandler = this.CheckedChangedEvent;
				CheckedChangedEventHandler checkedChangedEventHandler2;
				do
				{
					checkedChangedEventHandler2 = checkedChangedEventHandler;
					CheckedChangedEventHandler value2 = (CheckedChangedEventHandler)Delegate.Combine(checkedChangedEventHandler2, value);
					checkedChangedEventHandler = System.Threading.Interlocked.CompareExchange(ref this.CheckedChangedEvent, value2, checkedChangedEventHandler2);
				}
				while (checkedChangedEventHandler != checkedChangedEventHandler2);
			}
			remove
			{
				// Same retry loop as add, but removing the handler from the snapshot.
				CheckedChangedEventHandler checkedChangedEventHandler = this.CheckedChangedEvent;
				CheckedChangedEventHandler checkedChangedEventHandler2;
				do
				{
					checkedChangedEventHandler2 = checkedChangedEventHandler;
					CheckedChangedEventHandler value2 = (CheckedChangedEventHandler)Delegate.Remove(checkedChangedEventHandler2, value);
					checkedChangedEventHandler = System.Threading.Interlocked.CompareExchange(ref this.CheckedChangedEvent, value2, checkedChangedEventHandler2);
				}
				while (checkedChangedEventHandler != checkedChangedEventHandler2);
			}
		}

		public MyToggle()
		{
			State = MouseState.None;
			BaseColor = Color.White;
			BaseColorBlue = Color.FromArgb(65, 177, 225);
			// User painting, painting only in WM_PAINT and double buffering keep the switch from
			// flickering. SupportsTransparentBackColor must be set before BackColor is assigned
			// Transparent below.
			SetStyle(ControlStyles.UserPaint, value: true);
			SetStyle(ControlStyles.AllPaintingInWmPaint, value: true);
			SetStyle(ControlStyles.OptimizedDoubleBuffer, value: true);
			SetStyle(ControlStyles.SupportsTransparentBackColor, value: true);
			Size = new Size(60, 26);
			BackColor = Color.Transparent;
			ForeColor = Color.White;
			DoubleBuffered = true;
			Font = new Font("Nirmala UI", 8f);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			// Everything is composed on this bitmap and drawn onto the control in one call at the
			// end.
			Bitmap bitmap = new Bitmap(Width, Height);
			Graphics graphics = Graphics.FromImage(bitmap);
			graphics.SmoothingMode = SmoothingMode.HighQuality;
			graphics.TextRenderingHint = TextRenderingHint.AntiAlias;
			int radius = 4;
			graphics.Clear(BackColor);
			graphics.Clear(Color.Transparent);
			graphics.FillPath(new SolidBrush(Color.FromArgb(49, 50, 54)), Draw.RoundRect(new Rectangle(0, 0, checked(Width - 1), checked(Height - 1)), radius));
			Color[] array = new Color[6]
			{
				Color.FromArgb(43, 44, 48),
				Color.FromArgb(44, 45, 49),
				Color.FromArgb(45, 46, 50),
				Color.FromArgb(46, 47, 51),
				Color.FromArgb(47, 48, 52),
				Color.FromArgb(48, 49, 53)
			};
			// Draws six inset outlines that grow lighter inward. For a 60×26 control, num 0 gives
			// (1,1,57,23) and num 5 gives (6,6,47,13).
			int num = 0;
			while (true)
			{
				if (num > 5)
				{
					break;
				}
				graphics.DrawPath(new Pen(array[num]), Draw.RoundRect(new Rectangle(checked(num + 1), checked(num + 1), checked(Width - (2 * num + 3)), checked(Height - (2 * num + 3))), radius));
				num = checked(num + 1);
			}
			// A vertical gradient from transparent at the top to lighter grey at the bottom gives
			// the track a highlight along its lower edge.
			LinearGradientBrush linearGradientBrush = new LinearGradientBrush(new Rectangle(0, 0, checked(Width - 1), checked(Height - 1)), Color.Transparent, Color.FromArgb(87, 88, 92), 90f);
			graphics.DrawPath(new Pen(linearGradientBrush), Draw.RoundRect(new Rectangle(0, 0, checked(Width - 1), checked(Height - 2)), radius));
			graphics.DrawPath(new Pen(Color.FromArgb(32, 33, 37)), Draw.RoundRect(new Rectangle(0, 0, checked(Width - 1), checked(Height - 3)), radius));
			// The unchecked knob covers x 0 to 30 on the left; the checked knob below covers x 29
			// to 59 on the right.
			if (!Checked)
			{
				LinearGradientBrush linearGradientBrush2 = new LinearGradientBrush(new Rectangle(0, 0, 30, checked(Height - 3)), Color.FromArgb(72, 79, 87), Color.FromArgb(48, 52, 55), 90f);
				graphics.FillPath(linearGradientBrush2, Draw.RoundRect(new Rectangle(0, 0, 30, checked(Height - 3)), radius));
				LinearGradientBrush linearGradientBrush3 = new LinearGradientBrush(new Rectangle(0, 0, 30, checked(Height - 3)), Color.FromArgb(29, 34, 40), Color.FromArgb(33, 34, 38), 90f);
				graphics.DrawPath(new Pen(linearGradientBrush3), Draw.RoundRect(new Rectangle(0, 0, 30, checked(Height - 3)), radius));
				LinearGradientBrush linearGradientBrush4 = new LinearGradientBrush(new Rectangle(1, 1, 28, checked(Height - 5)), Color.FromArgb(118, 123, 129), Color.FromArgb(66, 67, 71), 90f);
				graphics.DrawPath(new Pen(linearGradientBrush4), Draw.RoundRect(new Rectangle(1, 1, 28, checked(Height - 5)), radius));
				// The label is placed from x 43, to the right of the knob.
				graphics.DrawString("OFF", Font, new SolidBrush(BaseColor), new Rectangle(43, 13, W, H), Helpers.CenterSF);
				// Three grip ridges are drawn on the knob, each a lighter line at y 7, 11 and 15
				// with a darker line one pixel below, spanning x 7 to 22.
				int num5 = 0;
				while (true)
				{
					if (num5 > 2)
					{
						break;
					}
					checked
					{
						graphics.DrawLine(new Pen(Color.FromArgb(82, 86, 95)), new Point(7, 7 + num5 * 4), new Point(22, 7 + num5 * 4));
					}
					checked
					{
						graphics.DrawLine(new Pen(Color.FromArgb(47, 50, 57)), new Point(7, 7 + num5 * 4 + 1), new Point(22, 7 + num5 * 4 + 1));
					}
					num5 = checked(num5 + 1);
				}
			}
			else
			{
				LinearGradientBrush linearGradientBrush5 = new LinearGradientBrush(new Rectangle(29, 0, 30, checked(Height - 3)), Color.FromArgb(145, 204, 238), Color.FromArgb(65, 177, 225), 90f);
				graphics.FillPath(linearGradientBrush5, Draw.RoundRect(new Rectangle(29, 0, 30, checked(Height - 3)), radius));
				LinearGradientBrush linearGradientBrush6 = new LinearGradientBrush(new Rectangle(29, 0, 30, checked(Height - 3)), Color.FromArgb(21, 37, 52), Color.FromArgb(18, 37, 54), 90f);
				graphics.DrawPath(new Pen(linearGradientBrush6), Draw.RoundRect(new Rectangle(29, 0, 30, checked(Height - 3)), radius));
				LinearGradientBrush linearGradientBrush7 = new LinearGradientBrush(new Rectangle(30, 1, 28, checked(Height - 5)), Color.FromArgb(169, 228, 255), Color.FromArgb(65, 177, 225), 90f);
				graphics.DrawPath(new Pen(linearGradientBrush7), Draw.RoundRect(new Rectangle(30, 1, 28, checked(Height - 5)), radius));
				// The label is placed from x 15, to the left of the knob.
				graphics.DrawString("ON", Font, new SolidBrush(BaseColorBlue), new Rectangle(15, 13, W, H), Helpers.CenterSF);
				// Same ridge pattern as in the OFF branch, shifted to x 36 to 51 so it sits on the
				// right-hand knob.
				int num8 = 0;
				while (true)
				{
					if (num8 > 2)
					{
						break;
					}
					checked
					{
						graphics.DrawLine(new Pen(Color.FromArgb(109, 188, 244)), new Point(36, 7 + num8 * 4), new Point(51, 7 + num8 * 4));
					}
					checked
					{
						graphics.DrawLine(new Pen(Color.FromArgb(40, 123, 199)), new Point(36, 7 + num8 * 4 + 1), new Point(51, 7 + num8 * 4 + 1));
					}
					num8 = checked(num8 + 1);
				}
			}
			// The finished bitmap is drawn onto the control in one call; the bitmap and its
			// Graphics are disposed only after that.
			e.Graphics.DrawImage(bitmap, 0, 0);
			graphics.Dispose();
			bitmap.Dispose();
		}
	}
}
