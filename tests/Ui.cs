using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace Welranor.Tests
{
    /// <summary>Drives the windows as a user would: finds them, types into them, presses their buttons.</summary>
    public static class Ui
    {
        public static void Pump()
        {
            for (int i = 0; i < 10; i++)
            {
                Application.DoEvents();
                Thread.Sleep(5);
            }
        }

        public static T Open<T>() where T : Form
        {
            Pump();
            return Application.OpenForms.OfType<T>().Last(f => !f.IsDisposed);
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).First();
        }

        /// <summary>Presses the button; returns the text of a message box it showed, closing the box.</summary>
        public static string Click(Control parent, string button)
        {
            string shown = null;
            System.Windows.Forms.Timer timer = WhenOpen<Form>(box =>
            {
                shown = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                box.Close();
            }, "MessageBoxForm");
            Find<Button>(parent, button).PerformClick();
            Pump();
            timer.Stop();
            return shown;
        }

        /// <summary>Types text and leaves the box, so its binding takes the value.</summary>
        public static void Type(Control parent, string box, string text)
        {
            Control control = Find<Control>(parent, box);
            control.Text = text;
            foreach (Binding binding in control.DataBindings) binding.WriteValue();
        }

        /// <summary>Types a row into the grid's new row cell by cell: current cell, edit, text, end of edit.</summary>
        public static void TypeRow(DataGridView grid, params string[] texts)
        {
            int row = grid.NewRowIndex;
            for (int column = 0; column < texts.Length; column++)
            {
                grid.CurrentCell = grid.Rows[row].Cells[column];
                grid.BeginEdit(true);
                grid.EditingControl.Text = texts[column];
                grid.EndEdit();
            }
        }

        /// <summary>Selects the browse row whose column holds the value.</summary>
        public static void Select(Control parent, string column, object value)
        {
            DataGridView grid = parent.Controls.OfType<DataGridView>().First();
            DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().First(r => Equals(r.Cells[column].Value, value));
            grid.CurrentCell = row.Cells[column];
        }

        /// <summary>Runs the action on the next window of type T once it opens, even a modal one.</summary>
        public static System.Windows.Forms.Timer WhenOpen<T>(Action<T> action, string typeName = null) where T : Form
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && (typeName == null || f.GetType().Name == typeName));
                if (form == null) return;
                timer.Stop();
                action(form);
            };
            timer.Start();
            return timer;
        }
    }
}
