/*
 * Test helpers that drive the controls through their own protected handlers instead of real input,
 * reaching those handlers by reflection. Tests place controls on a form with Show, then act on
 * them with Click, RightClick, Type or Enter. Pump runs the message loop so that timers and queued
 * messages take effect. OnDialog must be armed before the call that opens a modal dialog, because
 * its timer only fires inside that dialog's loop. Paint and CountPixels let tests check the drawn
 * output by colour, and the assembly attribute keeps tests from running in parallel.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Dorlario.HoningHMI.Controls.Tests
{
    /// <summary>
    /// Drives the controls as a user would: finds them by name, raises their protected event
    /// methods and runs the message loop.
    /// </summary>
    internal static class Hmi
    {
        public static T Find<T>(Control parent, string name) where T : Control
        {
            // The search covers all descendants, and Single throws when no control or more than
            // one control has the name.
            return (T)parent.Controls.Find(name, true).Single();
        }

        public static T Item<T>(ContextMenuStrip menu, string name) where T : ToolStripItem
        {
            return (T)Items(menu.Items).Single(i => i.Name == name);
        }

        private static IEnumerable<ToolStripItem> Items(ToolStripItemCollection items)
        {
            // The walk is depth-first with each parent before its drop-down children, so items in
            // nested submenus can also be found by name.
            foreach (ToolStripItem item in items)
            {
                yield return item;
                if (item is ToolStripDropDownItem)
                    foreach (ToolStripItem child in Items(((ToolStripDropDownItem)item).DropDownItems))
                        yield return child;
            }
        }

        public static void Raise(object target, string method, EventArgs e)
        {
            // Lookup needs an exact parameter type match on e's runtime type. If no method
            // matches, GetMethod returns null and Invoke then throws NullReferenceException.
            target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new[] { e.GetType() }, null).Invoke(target, new object[] { e });
        }

        public static void Click(Control control)
        {
            Raise(control, "OnClick", EventArgs.Empty);
        }

        /// <summary>
        /// Opens the control's context menu as a right-click does.
        /// </summary>
        public static void RightClick(Control control)
        {
            Point p = control.PointToScreen(new Point(5, 5));
            // The screen point goes into lParam with Y in the high word and X in the low word; for
            // example (120, 40) becomes (40 << 16) | 120.
            Message m = Message.Create(control.Handle, 0x007B, control.Handle, (IntPtr)((p.Y << 16) | p.X));
            // Control.WndProc is called directly, so the message is handled at once rather than
            // queued.
            typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { m });
        }

        /// <summary>
        /// Types the text into a menu's text box and presses Enter.
        /// </summary>
        public static void Enter(ToolStripTextBox box, string text)
        {
            box.Text = text;
            // Only the inner TextBox's KeyPress is raised, with a carriage return standing for
            // Enter.
            Raise(box.TextBox, "OnKeyPress", new KeyPressEventArgs('\r'));
        }

        /// <summary>
        /// Types the text into a field and leaves it.
        /// </summary>
        public static void Type(newTextBox field, string text)
        {
            field.Text = text;
            // Raising Leave lets any handling that runs on leaving the field act on the new text.
            Raise(field, "OnLeave", EventArgs.Empty);
        }

        public static void PasswordLogin(newTextBox field, string password)
        {
            Enter(Item<ToolStripTextBox>(field.ContextMenuStrip, "txt_Password"), password);
        }

        public static void Pump(int milliseconds)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            // Because this is a do-while, even 0 ms processes pending messages once.
            do
            {
                Application.DoEvents();
                Thread.Sleep(10);
            } while (DateTime.Now < end);
        }

        public static Form Show(params Control[] controls)
        {
            Form form = new Form { ClientSize = new Size(900, 400) };
            form.Controls.AddRange(controls);
            form.Show();
            // A short pump lets the form finish showing and laying out before the test acts; the
            // caller owns the form and disposes it.
            Pump(50);
            return form;
        }

        /// <summary>
        /// Fills the next modal dialog of type T once it is shown.
        /// </summary>
        public static void OnDialog<T>(Action<T> fill) where T : Form
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            // Ticks only happen while a message loop runs, such as the modal dialog's own loop,
            // and polling continues until a matching dialog is found.
            timer.Tick += (s, e) =>
            {
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && f.Modal);
                if (dialog == null)
                    return;
                // The timer is disposed before fill runs, so the dialog is filled only once even
                // if fill blocks or pumps messages.
                timer.Dispose();
                fill(dialog);
            };
            timer.Start();
        }

        /// <summary>
        /// Paints the control into a grey bitmap with the given clip rectangle.
        /// </summary>
        public static Bitmap Paint(Control control, Rectangle clip)
        {
            Bitmap bitmap = new Bitmap(control.Width, control.Height);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                // The grey background lets tests tell pixels the control painted from pixels it
                // left untouched. The caller owns the returned bitmap.
                g.Clear(Color.Gray);
                g.SetClip(clip);
                Raise(control, "OnPaint", new PaintEventArgs(g, clip));
            }
            return bitmap;
        }

        public static int CountPixels(Bitmap bitmap, Rectangle area, Func<Color, bool> match)
        {
            int count = 0;
            // Right and Bottom are exclusive, so a 2x3 area checks 6 pixels. An area outside the
            // bitmap makes GetPixel throw.
            for (int x = area.Left; x < area.Right; x++)
                for (int y = area.Top; y < area.Bottom; y++)
                    if (match(bitmap.GetPixel(x, y)))
                        count++;
            return count;
        }

        public static bool IsBlue(Color c)
        {
            // Color.Blue (0,0,255) matches, while Color.Navy (B 128) does not.
            return c.B > 150 && c.R < 100 && c.G < 100;
        }
    }
}
