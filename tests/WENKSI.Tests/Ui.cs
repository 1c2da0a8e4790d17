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

        /// <summary>
        /// 安定検討計算 from the point after its licence check: the blocks' areas, the calculation of
        /// the set method and the result switches, as the menu handler runs them. Returns its
        /// error code.
        /// </summary>
        public static int Calculate(MainFrm frm)
        {
            int blocks = frm.Block.GetCount(), points = frm.Sokuten.GetCount();
            int[] fwk = new int[points + 1], sno = new int[frm.Line.GetCount()], ban = new int[blocks];
            int[,] fwk2 = new int[blocks, points + 1];
            Call(frm, "ChkLPInfo", 1);
            for (int b = 0; b < blocks; b++)
            {
                CBlockZokusei zoku = frm.Block.GetZokusei(b);
                ban[b] = (int)Call(frm, "get_BlkArea", fwk, sno, zoku.GetPoint().x, zoku.GetPoint().y) + 1;
                Assert.True(ban[b] > 1);
                CPointD min = new CPointD(1.0E+14, 1.0E+14), max = new CPointD(-1.0E+14, -1.0E+14);
                for (int i = 0; i < ban[b]; i++)
                {
                    fwk2[b, i] = fwk[i];
                    if (i == ban[b] - 1) break;
                    CPointD p = frm.Sokuten.GetZokusei(fwk[i]).GetPoint();
                    max.x = Math.Max(max.x, p.x); min.x = Math.Min(min.x, p.x);
                    max.y = Math.Max(max.y, p.y); min.y = Math.Min(min.y, p.y);
                }
                zoku.SetXYMin(min);
                zoku.SetXYMax(max);
            }
            Call(frm, "PltDatClr");
            frm.CalBAtusa = Enumerable.Range(0, blocks).Select(i => new CCalBAtusa()).ToArray();
            int flag = frm.WEnk_Inf.CalFlag;
            int error = flag == 0 ? (int)Call(frm, "cal_enkf", ban, fwk2)
                : flag == 2 || flag == 4 ? (int)Call(frm, "cal_enkb", ban, fwk2, 0)
                : (int)Call(frm, "cal_line", ban, fwk2);
            if (error < 0)
                return error;
            if (flag != 5)
                Call(frm, "KindFSet");
            frm.WEnk_Inf.CalSw = 1;
            Call(frm, "MenuCalEx");
            if (flag != 5)
                frm.DigitalMap.SetDrawAnswer(frm.WEnk_Inf.DrawEnkSw);
            return error;
        }

        /// <summary>A click on the drawing at the world point (x, y), with the events of a real one.</summary>
        public static void ClickAt(MainFrm frm, double x, double y, MouseButtons button = MouseButtons.Left)
        {
            MouseEventArgs e = Mouse(frm, x, y, button);
            Call(frm, "pictureBox1_MouseDown", frm.pictureBox1, e);
            Call(frm, "pictureBox1_MouseClick", frm.pictureBox1, e);
            Call(frm, "pictureBox1_MouseUp", frm.pictureBox1, e);
        }

        public static MouseEventArgs Mouse(MainFrm frm, double x, double y, MouseButtons button = MouseButtons.None)
        {
            frm.Gamen.disp_xy(x, y, out int sx, out int sy);
            return new MouseEventArgs(button, button == MouseButtons.None ? 0 : 1, sx - frm.hScrollBar1.Value, sy - frm.vScrollBar1.Value, 0);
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

        /// <summary>Runs a menu handler (sender, EventArgs) by its name, sent by its menu item.</summary>
        public static void Click(MainFrm frm, string handler, string item = null)
        {
            Call(frm, handler, Get<object>(frm, item ?? handler.Substring(0, handler.LastIndexOf('_'))), EventArgs.Empty);
        }

        /// <summary>
        /// Answers every modal form that opens while <paramref name="run"/> runs: a form of type T
        /// goes to <paramref name="answer"/>; a message box is answered with
        /// <paramref name="reply"/> and its text is kept in the returned list; a file dialog is
        /// answered with <paramref name="file"/>. An answer of None leaves the form open and asks
        /// again at the next tick.
        /// </summary>
        public static System.Collections.Generic.List<string> Answer<T>(Action run, Func<T, DialogResult> answer, DialogResult reply = DialogResult.OK, string file = null) where T : Form
        {
            var messages = new System.Collections.Generic.List<string>();
            var answered = new System.Collections.Generic.HashSet<Form>();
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
                    if (!f.Visible || !f.Modal || answered.Contains(f))
                        continue;
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        answered.Add(f);
                        messages.Add(string.Join("\n", Texts(f)));
                        f.DialogResult = reply;
                    }
                    else if (f.GetType().Name == "DialogForm" && file != null)
                    {
                        answered.Add(f);
                        object dialog = f.GetType().GetField("owner", All).GetValue(f);
                        Get<ComboBox>(dialog, "fileNameComboBox").Text = file;
                        Call(dialog, "OnClickOpenSaveButton", null, EventArgs.Empty);
                    }
                    else if (f is T t)
                    {
                        DialogResult r = answer(t);
                        if (r == DialogResult.None) continue;
                        answered.Add(f);
                        f.DialogResult = r;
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
