using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using WENKSI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WENKSI.Tests
{
    /// <summary>
    /// Drives the program as its menus do: calls MainFrm's private handlers and answers the modal
    /// dialogs and message boxes they open.
    /// </summary>
    static class Ui
    {
        public const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        /// <summary>The program's folder, as Main sets it.</summary>
        public static string SysPath
        {
            get
            {
                GlobalObjects.gSysPath = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\');
                Environment.CurrentDirectory = GlobalObjects.gSysPath;
                return GlobalObjects.gSysPath;
            }
        }

        /// <summary>MainFrm as Main creates it, shown so that its Load runs.</summary>
        public static MainFrm Start()
        {
            _ = SysPath;
            var frm = new MainFrm();
            frm.Show();
            Application.DoEvents();
            return frm;
        }

        /// <summary>MainFrm with the test section opened as ファイル → 開く opens it.</summary>
        public static MainFrm Open(string name = "section.sdw")
        {
            MainFrm frm = Start();
            Assert.True((bool)Call(frm, "OpenDocument1", Path.Combine(SysPath, "data", name), 0));
            return frm;
        }

        public static T Get<T>(object o, string name)
        {
            Type t = o as Type ?? o.GetType();
            object target = o is Type ? null : o;
            FieldInfo f = Field(t, name);
            if (f != null)
                return (T)f.GetValue(target);
            return (T)t.GetProperty(name, All).GetValue(target);
        }

        public static void Set(object o, string name, object value)
        {
            Type t = o as Type ?? o.GetType();
            Field(t, name).SetValue(o is Type ? null : o, value);
        }

        static FieldInfo Field(Type t, string name)
        {
            for (; t != null; t = t.BaseType)
                if (t.GetField(name, All) is FieldInfo f) return f;
            return null;
        }

        public static object Call(object o, string name, params object[] args)
        {
            Type t = o as Type ?? o.GetType();
            MethodInfo m = null;
            for (; m == null; t = t.BaseType)
                m = t.GetMethods(All).FirstOrDefault(x => x.Name == name && x.GetParameters().Length == args.Length);
            try
            {
                return m.Invoke(o is Type ? null : o, args);
            }
            catch (TargetInvocationException e)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        /// <summary>Runs a menu handler (sender, EventArgs) by its name.</summary>
        public static void Click(MainFrm frm, string handler)
        {
            Call(frm, handler, Get<object>(frm, handler.Substring(0, handler.LastIndexOf('_'))), EventArgs.Empty);
        }

        /// <summary>
        /// Answers every modal form that opens while <paramref name="run"/> runs: a form of type T
        /// goes to <paramref name="answer"/>; a message box is answered with
        /// <paramref name="reply"/> and its text is kept in the returned list; a file dialog is
        /// answered with <paramref name="file"/>. An answer of None leaves closing to the form.
        /// </summary>
        public static System.Collections.Generic.List<string> Answer<T>(Action run, Func<T, DialogResult> answer, DialogResult reply = DialogResult.OK, string file = null) where T : Form
        {
            var messages = new System.Collections.Generic.List<string>();
            var timer = new Timer { Interval = 50 };
            DateTime limit = DateTime.Now.AddSeconds(60);
            timer.Tick += (s, e) =>
            {
                if (DateTime.Now > limit)
                {
                    // A form left open would stop the run: close every modal form and say so.
                    messages.Add("timeout");
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(x => x.Modal).ToArray())
                        f.DialogResult = DialogResult.Cancel;
                    return;
                }
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                {
                    if (!f.Visible || !f.Modal || f.Tag as string == "answered")
                        continue;
                    if (f is T t)
                    {
                        f.Tag = "answered";
                        DialogResult r = answer(t);
                        if (r != DialogResult.None) f.DialogResult = r;
                    }
                    else if (f.GetType().Name == "DialogForm" && file != null)
                    {
                        f.Tag = "answered";
                        object dialog = f.GetType().GetField("owner", All).GetValue(f);
                        Get<ComboBox>(dialog, "fileNameComboBox").Text = file;
                        Call(dialog, "OnClickOpenSaveButton", null, EventArgs.Empty);
                    }
                    else if (f.GetType().Name == "MessageBoxForm")
                    {
                        f.Tag = "answered";
                        messages.Add(string.Join("\n", Texts(f)));
                        f.DialogResult = reply;
                    }
                }
            };
            timer.Start();
            try { run(); }
            finally { timer.Stop(); timer.Dispose(); }
            return messages;
        }

        public static System.Collections.Generic.List<string> Answer(Action run, DialogResult reply = DialogResult.OK, string file = null)
        {
            return Answer<MessageBoxLess>(run, f => DialogResult.Cancel, reply, file);
        }

        static System.Collections.Generic.IEnumerable<string> Texts(Form f)
        {
            yield return f.Text;
            yield return f.GetType().GetField("msgbox_text", All).GetValue(f) as string;
        }

        sealed class MessageBoxLess : Form { }
    }
}
