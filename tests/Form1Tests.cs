/*
 * Tests Form1 with xunit. Each test gets a fresh form, which the constructor shows and Dispose
 * closes. The tests click its buttons with PerformClick and check the rich text, the labels, the
 * clipboard or a message box prompt. A message box blocks the click, so ClickAndReadMessage polls
 * for it from a WinForms timer, which keeps ticking inside the modal box's message loop, and
 * closes the box itself. One test runs the whole application through MyApplication.Main instead of
 * the fresh form.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using WindowsApplication1;
using WindowsApplication1.My;
using Xunit;

public class Form1Tests : IDisposable
{
    private readonly Form1 form = new Form1();

    public Form1Tests()
    {
        form.Show();
        // Lets the messages queued by Show run, so the form has finished showing before a test
        // acts on it.
        Application.DoEvents();
    }

    public void Dispose()
    {
        form.Close();
    }

    // Clicks the button and returns the prompt of the message box it shows (Mono's MessageBoxForm).
    private static string ClickAndReadMessage(Button button)
    {
        string prompt = null;
        // The tick runs on the UI thread inside the loop the modal box runs, so it reaches the box
        // while PerformClick is still blocked.
        var timer = new Timer { Interval = 50 };
        timer.Tick += (sender, e) =>
        {
            foreach (Form open in Application.OpenForms)
            {
                if (open.GetType().Name == "MessageBoxForm")
                {
                    timer.Stop();
                    // If the private msgbox_text field is missing, GetField gives null and the
                    // tick throws.
                    prompt = (string)open.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(open);
                    // Closing the box ends its modal loop and lets PerformClick return.
                    open.Close();
                    return;
                }
            }
        };
        timer.Start();
        button.PerformClick();
        // When the click shows no box, PerformClick returns before any tick, so prompt stays null.
        timer.Dispose();
        return prompt;
    }

    private string[] Lines()
    {
        // Each appended result ends in a newline; TrimEnd drops the last one, so four results
        // split into four lines, not five with an empty one.
        return form.RichTextBox1.Text.TrimEnd('\n').Split('\n');
    }

    [Fact]
    public void StartOpensForm1AndShutsDownWhenItCloses()
    {
        string seen = null;
        bool shutdown = false;
        Assert.NotNull(MySettings.Default);
        // Subscribed before Main, because Run raises Shutdown only after the main form closes.
        MyProject.Application.Shutdown += (sender, e) => shutdown = true;
        EventHandler idle = null;
        // Main blocks in its message loop, so the checks run from the first Idle event. The
        // handler removes itself to run once, then closes the form so Main can return.
        idle = (sender, e) =>
        {
            Application.Idle -= idle;
            var main = (Form1)MyProject.Application.MainForm;
            seen = main.Text + "|" + main.Label1.Text + "|" + main.Button10.Text + "|" + main.Icon.Width;
            main.Close();
        };
        Application.Idle += idle;
        MyApplication.Main(new string[0]);
        Assert.Equal("Zendevex CPU response tester V1.3|350 milliseconds|x 5|16", seen);
        Assert.True(shutdown);
    }

    [Fact]
    public void StaticBurstsAppendTheirTimes()
    {
        // Button4 is clicked before Button3 because the lines are expected in click order as Tiny,
        // Small, Medium, Long.
        form.Button1.PerformClick();
        form.Button2.PerformClick();
        form.Button4.PerformClick();
        form.Button3.PerformClick();
        string[] lines = Lines();
        Assert.Equal(4, lines.Length);
        Assert.Matches(@"^Tiny: \d+ milliseconds\.$", lines[0]);
        Assert.Matches(@"^Small: \d+ milliseconds\.$", lines[1]);
        Assert.Matches(@"^Medium: \d+ milliseconds\.$", lines[2]);
        Assert.Matches(@"^Long: \d+ milliseconds\.$", lines[3]);
    }

    [Fact]
    public void SliderSetsTheLimitAndTheBurstCount()
    {
        form.TrackBar1.Value = 3;
        Assert.Equal("3 milliseconds", form.Label1.Text);
        Assert.Equal("x 666", form.Button10.Text);
    }

    [Fact]
    public void OneBurstAppendsPoints()
    {
        form.TrackBar1.Value = 50;
        form.Button7.PerformClick();
        Assert.Matches(@"^\d+ points\n$", form.RichTextBox1.Text);
    }

    [Fact]
    public void SeveralBurstsAppendALineEachAndCopyThemToTheClipboard()
    {
        form.TrackBar1.Value = 500;
        // Seeding the clipboard first shows that the click replaced its content.
        Clipboard.SetText("before");
        form.Button10.PerformClick();
        string[] lines = Lines();
        Assert.Equal(4, lines.Length);
        Assert.All(lines, line => Assert.Matches(@"^\d+$", line));
        Assert.Equal(form.RichTextBox1.Text, Clipboard.GetText());
    }

    [Fact]
    public void AverageOfTheSelectedValues()
    {
        form.RichTextBox1.Text = "Tiny: 4 milliseconds.\n\"x 9\" 0 8";
        form.RichTextBox1.SelectAll();
        Assert.Equal("Average: 4", ClickAndReadMessage(form.Button8));
        // An empty selection at the start gives no values to average.
        form.RichTextBox1.Select(0, 0);
        Assert.Equal("No values in selected text", ClickAndReadMessage(form.Button8));
    }

    [Fact]
    public void ChopSeparatesAtTabsAndNewLinesAndAnOpenQuoteTakesTheRest()
    {
        form.RichTextBox1.Text = "1\t2\n3 \"6 x";
        form.RichTextBox1.SelectAll();
        Assert.Equal("Average: 3", ClickAndReadMessage(form.Button8));
    }

    [Fact]
    public void SelectAllSelectsTheWholeText()
    {
        form.RichTextBox1.Text = "1 2 3";
        form.Button9.PerformClick();
        Assert.Equal("1 2 3", form.RichTextBox1.SelectedText);
    }

    [Fact]
    public void ClearEmptiesTheText()
    {
        form.RichTextBox1.Text = "1 2 3";
        form.Button6.PerformClick();
        Assert.Equal("", form.RichTextBox1.Text);
    }

    [Fact]
    public void HelpAsksTheSystemToOpenItsPage()
    {
        // Mono here cannot open a URL (README): the click reaches Process.Start, which refuses.
        var error = Assert.Throws<Win32Exception>(() => form.Button5.PerformClick());
        // Checks that the throw comes through the form's Button5_Click handler.
        Assert.Contains("Button5_Click", error.StackTrace);
    }
}
