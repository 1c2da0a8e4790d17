// Stand-in for the report viewer ViewAEC2007.exe, a host program that 計算書印刷
// (MainFrmMenu.cs) starts with "/PDTOPEN /NOTEDIT" in the program folder and waits for.
// The real viewer lays the report files out on their forms (*.PFM) for reading and printing.
// This stand-in only shows the text of the report files (*.PDT, Shift_JIS) of the current
// folder, SB_CHK01.PDT first and the others in name order, in a read-only text box.
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

static class Program
{
    [STAThread]
    static void Main(string[] args)
    {
        Application.EnableVisualStyles();

        var files = Directory.GetFiles(Environment.CurrentDirectory, "*.PDT")
            .OrderBy(f => Path.GetFileName(f).StartsWith("SB_CHK", StringComparison.OrdinalIgnoreCase) ? 0 : 1)
            .ThenBy(f => Path.GetFileName(f), StringComparer.OrdinalIgnoreCase);
        var text = new StringBuilder();
        foreach (string f in files)
        {
            text.Append("■ " + Path.GetFileName(f) + "\r\n");
            foreach (string line in File.ReadAllLines(f, Encoding.GetEncoding("Shift_JIS")))
                text.Append(line + "\r\n");
            text.Append("\r\n");
        }

        var box = new TextBox
        {
            Multiline = true,
            ReadOnly = true,
            ScrollBars = ScrollBars.Both,
            WordWrap = false,
            Dock = DockStyle.Fill,
            Font = new Font(FontFamily.GenericMonospace, 9F),
            Text = text.ToString(),
        };
        var form = new Form { Text = "計算書", ClientSize = new Size(800, 600) };
        form.Controls.Add(box);
        form.Shown += (s, e) => box.Select(0, 0);
        Application.Run(form);
    }
}
