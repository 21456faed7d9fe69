using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using PhotoResizer;

namespace PhotoResizer.Tests
{
    /// <summary>
    /// Drives the program's windows in tests: answers the dialogs it opens, calls its private
    /// handlers and pumps messages until its background work is done.
    /// </summary>
    public static class Ui
    {
        private const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        static Ui()
        {
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
        }

        public static object Field(object target, string name)
        {
            return target.GetType().GetField(name, All).GetValue(target);
        }

        public static object Call(object target, string name, params object[] args)
        {
            try
            {
                return target.GetType().GetMethod(name, All).Invoke(target, args);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        public static void Click(object target, string handler)
        {
            Call(target, handler, target, EventArgs.Empty);
        }

        /// <summary>
        /// Runs the action; every dialog it opens is answered by the handler (by default with
        /// answer). Returns the texts of the dialogs (caption and message).
        /// </summary>
        public static List<string> Answer(DialogResult answer, Action action, Func<Form, DialogResult> handler = null)
        {
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            List<string> texts = new List<string>();
            HashSet<Form> before = new HashSet<Form>();
            foreach (Form form in Application.OpenForms)
            {
                before.Add(form);
            }
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 100;
            timer.Tick += delegate
            {
                List<Form> open = new List<Form>();
                foreach (Form form in Application.OpenForms)
                {
                    open.Add(form);
                }
                foreach (Form form in open)
                {
                    if (!before.Contains(form) && form.Visible && form.Modal)
                    {
                        before.Add(form);
                        string text = form.Text;
                        foreach (FieldInfo field in form.GetType().GetFields(All))
                        {
                            if (field.FieldType == typeof(string))
                            {
                                text += " | " + field.GetValue(form);
                            }
                        }
                        texts.Add(text);
                        form.DialogResult = handler == null ? answer : handler(form);
                    }
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Stop();
            }
            return texts;
        }

        /// <summary>
        /// Pumps messages until the condition holds, at most 30 s.
        /// </summary>
        public static void Pump(Func<bool> done)
        {
            DateTime end = DateTime.Now.AddSeconds(30);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Application.DoEvents();
        }

        /// <summary>
        /// A panel in a main window, as the program makes them, with a fresh settings folder.
        /// </summary>
        public static C_ResizePanel NewPanel()
        {
            C_ProcessSettings settings = new C_ProcessSettings(null);
            if (Directory.Exists(settings.DataPath))
            {
                Directory.Delete(settings.DataPath, true);
            }
            Program.FormMain = new FormMain();
            C_PanelItems items = (C_PanelItems)Field(Program.FormMain, "c_PanelItems");
            return (C_ResizePanel)items.flowLayoutPanelItems.Controls[0];
        }

        /// <summary>
        /// Drops the files on the panel's source button and waits until the batch is done.
        /// </summary>
        public static void Drop(C_ResizePanel panel, params string[] files)
        {
            DataObject data = new DataObject(DataFormats.FileDrop, files);
            Call(panel, "buttonSource_DragDrop", panel, new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
            Pump(() => !(bool)Field(panel, "_isBusy"));
        }

        public static string TempFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "PhotoResizerTests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }
    }
}
