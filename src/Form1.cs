/*
 * Runs small CPU workloads on the UI thread and appends the elapsed time or a throughput score to
 * the rich text box. The four fixed-count bursts each reset and start the shared Stopwatch, run a
 * nested loop of arithmetic or string building, stop the watch and report milliseconds. The
 * time-limited bursts read the trackbar value as a duration in milliseconds, add a constant in a
 * busy loop until the watch passes that duration, and report the sum divided by the elapsed
 * milliseconds; one button runs this once, the other repeats it enough times to fill about 2000 ms
 * and also copies the results to the clipboard. The average button splits the selected text with
 * CHOP, which keeps its cursor in the fields com, l and compos, and averages every token that
 * reads as a number.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace WindowsApplication1
{
    [Microsoft.VisualBasic.CompilerServices.DesignerGenerated]
    public partial class Form1 : Form
    {
        private IContainer components;
        /// <summary>
        /// Each backing field is reached through the property of the same name, and the property
        /// setters move the event handlers, so assign the property and not the field or the control
        /// loses its Click or ValueChanged wiring.
        /// </summary>
        [AccessedThroughProperty("Button1")]
        private Button _Button1;
        [AccessedThroughProperty("Button2")]
        private Button _Button2;
        [AccessedThroughProperty("Button3")]
        private Button _Button3;
        [AccessedThroughProperty("Button4")]
        private Button _Button4;
        [AccessedThroughProperty("Button5")]
        private Button _Button5;
        [AccessedThroughProperty("RichTextBox1")]
        private RichTextBox _RichTextBox1;
        [AccessedThroughProperty("Button6")]
        private Button _Button6;
        [AccessedThroughProperty("GroupBox1")]
        private GroupBox _GroupBox1;
        [AccessedThroughProperty("GroupBox2")]
        private GroupBox _GroupBox2;
        [AccessedThroughProperty("Button7")]
        private Button _Button7;
        [AccessedThroughProperty("Label1")]
        private Label _Label1;
        [AccessedThroughProperty("TrackBar1")]
        private TrackBar _TrackBar1;
        [AccessedThroughProperty("Button8")]
        private Button _Button8;
        [AccessedThroughProperty("Button9")]
        private Button _Button9;
        [AccessedThroughProperty("Button10")]
        private Button _Button10;

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        [DebuggerStepThrough]
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            Button1 = new Button();
            Button2 = new Button();
            Button3 = new Button();
            Button4 = new Button();
            Button5 = new Button();
            RichTextBox1 = new RichTextBox();
            Button6 = new Button();
            GroupBox1 = new GroupBox();
            GroupBox2 = new GroupBox();
            Button10 = new Button();
            Button7 = new Button();
            Label1 = new Label();
            TrackBar1 = new TrackBar();
            Button8 = new Button();
            Button9 = new Button();
            GroupBox1.SuspendLayout();
            GroupBox2.SuspendLayout();
            TrackBar1.BeginInit();
            SuspendLayout();
            // 
            // Button1
            // 
            Button1.Location = new Point(6, 20);
            Button1.Name = "Button1";
            Button1.Size = new Size(75, 23);
            Button1.TabIndex = 0;
            Button1.Text = "Tiny";
            Button1.UseVisualStyleBackColor = true;
            // 
            // Button2
            // 
            Button2.Location = new Point(6, 49);
            Button2.Name = "Button2";
            Button2.Size = new Size(75, 23);
            Button2.TabIndex = 1;
            Button2.Text = "Small";
            Button2.UseVisualStyleBackColor = true;
            // 
            // Button3
            // 
            Button3.Location = new Point(6, 107);
            Button3.Name = "Button3";
            Button3.Size = new Size(75, 23);
            Button3.TabIndex = 2;
            Button3.Text = "Long";
            Button3.UseVisualStyleBackColor = true;
            // 
            // Button4
            // 
            Button4.Location = new Point(6, 78);
            Button4.Name = "Button4";
            Button4.Size = new Size(75, 23);
            Button4.TabIndex = 3;
            Button4.Text = "Medium";
            Button4.UseVisualStyleBackColor = true;
            // 
            // Button5
            // 
            Button5.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            Button5.Location = new Point(13, 341);
            Button5.Name = "Button5";
            Button5.Size = new Size(75, 23);
            Button5.TabIndex = 4;
            Button5.Text = "Help";
            Button5.UseVisualStyleBackColor = true;
            // 
            // RichTextBox1
            // 
            RichTextBox1.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            RichTextBox1.HideSelection = false;
            RichTextBox1.Location = new Point(102, 99);
            RichTextBox1.Name = "RichTextBox1";
            RichTextBox1.ScrollBars = RichTextBoxScrollBars.ForcedVertical;
            RichTextBox1.ShowSelectionMargin = true;
            RichTextBox1.Size = new Size(261, 265);
            RichTextBox1.TabIndex = 5;
            RichTextBox1.Text = "";
            // 
            // Button6
            // 
            Button6.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            Button6.Location = new Point(13, 312);
            Button6.Name = "Button6";
            Button6.Size = new Size(75, 23);
            Button6.TabIndex = 6;
            Button6.Text = "Clear";
            Button6.UseVisualStyleBackColor = true;
            // 
            // GroupBox1
            // 
            GroupBox1.Controls.Add(Button3);
            GroupBox1.Controls.Add(Button1);
            GroupBox1.Controls.Add(Button2);
            GroupBox1.Controls.Add(Button4);
            GroupBox1.Location = new Point(8, 99);
            GroupBox1.Name = "GroupBox1";
            GroupBox1.Size = new Size(88, 142);
            GroupBox1.TabIndex = 7;
            GroupBox1.TabStop = false;
            GroupBox1.Text = "Static bursts";
            // 
            // GroupBox2
            // 
            GroupBox2.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            GroupBox2.Controls.Add(Button10);
            GroupBox2.Controls.Add(Button7);
            GroupBox2.Controls.Add(Label1);
            GroupBox2.Controls.Add(TrackBar1);
            GroupBox2.Location = new Point(8, 8);
            GroupBox2.Name = "GroupBox2";
            GroupBox2.Size = new Size(355, 85);
            GroupBox2.TabIndex = 8;
            GroupBox2.TabStop = false;
            GroupBox2.Text = "Time limited bursts";
            // 
            // Button10
            // 
            Button10.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            Button10.Location = new Point(274, 54);
            Button10.Name = "Button10";
            Button10.Size = new Size(75, 23);
            Button10.TabIndex = 3;
            Button10.Text = "Button10";
            Button10.UseVisualStyleBackColor = true;
            // 
            // Button7
            // 
            Button7.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            Button7.Location = new Point(193, 54);
            Button7.Name = "Button7";
            Button7.Size = new Size(75, 23);
            Button7.TabIndex = 2;
            Button7.Text = "x 1";
            Button7.UseVisualStyleBackColor = true;
            // 
            // Label1
            // 
            Label1.AutoSize = true;
            Label1.Location = new Point(10, 59);
            Label1.Name = "Label1";
            Label1.Size = new Size(39, 13);
            Label1.TabIndex = 0;
            Label1.Text = "Label1";
            // 
            // TrackBar1
            // 
            TrackBar1.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            TrackBar1.LargeChange = 1;
            TrackBar1.Location = new Point(6, 19);
            TrackBar1.Maximum = 1000;
            TrackBar1.Minimum = 1;
            TrackBar1.Name = "TrackBar1";
            TrackBar1.Size = new Size(343, 45);
            TrackBar1.TabIndex = 1;
            TrackBar1.TickFrequency = 100;
            TrackBar1.Value = 20;
            // 
            // Button8
            // 
            Button8.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            Button8.Location = new Point(13, 283);
            Button8.Name = "Button8";
            Button8.Size = new Size(75, 23);
            Button8.TabIndex = 9;
            Button8.Text = "Average";
            Button8.UseVisualStyleBackColor = true;
            // 
            // Button9
            // 
            Button9.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            Button9.Location = new Point(13, 254);
            Button9.Name = "Button9";
            Button9.Size = new Size(75, 23);
            Button9.TabIndex = 10;
            Button9.Text = "Select all";
            Button9.UseVisualStyleBackColor = true;
            // 
            // Form1
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            ClientSize = new Size(372, 372);
            Controls.Add(Button9);
            Controls.Add(Button8);
            Controls.Add(GroupBox2);
            Controls.Add(Button6);
            Controls.Add(RichTextBox1);
            Controls.Add(Button5);
            Controls.Add(GroupBox1);
            Icon = (Icon)resources.GetObject("$this.Icon");
            MinimumSize = new Size(300, 400);
            Name = "Form1";
            Text = "Zendevex CPU response tester V1.3";
            GroupBox1.ResumeLayout(false);
            GroupBox2.ResumeLayout(false);
            GroupBox2.PerformLayout();
            TrackBar1.EndInit();
            ResumeLayout(false);
        }
        /// <summary>
        /// InitializeComponent assigns this property, and that assignment is what attaches
        /// Button1_Click to the new button. The Synchronized attribute makes the setter lock on the
        /// form instance while it swaps the button.
        /// </summary>
        internal virtual Button Button1
        {
            [DebuggerNonUserCode()]
            get
            {
                return _Button1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                // Removal matches delegates by target and method, so detaching this delegate stops
                // the old button from calling Button1_Click before the new one is attached.
                EventHandler handler = Button1_Click;
                if (_Button1 != null)
                {
                    _Button1.Click -= handler;
                }
                _Button1 = value;
                if (_Button1 != null)
                {
                    _Button1.Click += handler;
                }
            }
        }

        internal virtual Button Button2
        {
            [DebuggerNonUserCode()]
            get
            {
                return _Button2;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                EventHandler handler = Button2_Click;
                if (_Button2 != null)
                {
                    _Button2.Click -= handler;
                }
                _Button2 = value;
                if (_Button2 != null)
                {
                    _Button2.Click += handler;
                }
            }
        }

        internal virtual Button Button3
        {
            [DebuggerNonUserCode()]
            get
            {
                return _Button3;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                EventHandler handler = Button3_Click;
                if (_Button3 != null)
                {
                    _Button3.Click -= handler;
                }
                _Button3 = value;
                if (_Button3 != null)
                {
                    _Button3.Click += handler;
                }
            }
        }

        internal virtual Button Button4
        {
            [DebuggerNonUserCode()]
            get
            {
                return _Button4;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                EventHandler handler = Button4_Click;
                if (_Button4 != null)
                {
                    _Button4.Click -= handler;
                }
                _Button4 = value;
                if (_Button4 != null)
                {
                    _Button4.Click += handler;
                }
            }
        }

        internal virtual Button Button5
        {
            [DebuggerNonUserCode()]
            get
            {
                return _Button5;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                EventHandler handler = Button5_Click;
                if (_Button5 != null)
                {
                    _Button5.Click -= handler;
                }
                _Button5 = value;
                if (_Button5 != null)
                {
                    _Button5.Click += handler;
                }
            }
        }

        /// <summary>
        /// This setter wires no events; the text box is only written to by the handlers and read by
        /// the average button.
        /// </summary>
        internal virtual RichTextBox RichTextBox1
        {
            [DebuggerNonUserCode()]
            get
            {
                return _RichTextBox1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                _RichTextBox1 = value;
            }
        }

        internal virtual Button Button6
        {
            [DebuggerNonUserCode()]
            get
            {
                return _Button6;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                EventHandler handler = Button6_Click;
                if (_Button6 != null)
                {
                    _Button6.Click -= handler;
                }
                _Button6 = value;
                if (_Button6 != null)
                {
                    _Button6.Click += handler;
                }
            }
        }

        internal virtual GroupBox GroupBox1
        {
            [DebuggerNonUserCode()]
            get
            {
                return _GroupBox1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                _GroupBox1 = value;
            }
        }

        internal virtual GroupBox GroupBox2
        {
            [DebuggerNonUserCode()]
            get
            {
                return _GroupBox2;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                _GroupBox2 = value;
            }
        }

        internal virtual Button Button7
        {
            [DebuggerNonUserCode()]
            get
            {
                return _Button7;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                EventHandler handler = Button7_Click;
                if (_Button7 != null)
                {
                    _Button7.Click -= handler;
                }
                _Button7 = value;
                if (_Button7 != null)
                {
                    _Button7.Click += handler;
                }
            }
        }

        internal virtual Label Label1
        {
            [DebuggerNonUserCode()]
            get
            {
                return _Label1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                _Label1 = value;
            }
        }

        internal virtual TrackBar TrackBar1
        {
            [DebuggerNonUserCode()]
            get
            {
                return _TrackBar1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                // The setter attaches ValueChanged instead of Click, so every change of Value,
                // including the one in Form1_Load, refreshes the label and Button10's caption.
                EventHandler handler = TrackBar1_ValueChanged;
                if (_TrackBar1 != null)
                {
                    _TrackBar1.ValueChanged -= handler;
                }
                _TrackBar1 = value;
                if (_TrackBar1 != null)
                {
                    _TrackBar1.ValueChanged += handler;
                }
            }
        }

        internal virtual Button Button8
        {
            [DebuggerNonUserCode()]
            get
            {
                return _Button8;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                EventHandler handler = Button8_Click;
                if (_Button8 != null)
                {
                    _Button8.Click -= handler;
                }
                _Button8 = value;
                if (_Button8 != null)
                {
                    _Button8.Click += handler;
                }
            }
        }

        internal virtual Button Button9
        {
            [DebuggerNonUserCode()]
            get
            {
                return _Button9;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                EventHandler handler = Button9_Click;
                if (_Button9 != null)
                {
                    _Button9.Click -= handler;
                }
                _Button9 = value;
                if (_Button9 != null)
                {
                    _Button9.Click += handler;
                }
            }
        }

        internal virtual Button Button10
        {
            [DebuggerNonUserCode()]
            get
            {
                return _Button10;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                EventHandler handler = Button10_Click;
                if (_Button10 != null)
                {
                    _Button10.Click -= handler;
                }
                _Button10 = value;
                if (_Button10 != null)
                {
                    _Button10.Click += handler;
                }
            }
        }
    }
    public partial class Form1
    {
        /// <summary>
        /// Load is wired and the CHOP cursor state is set before InitializeComponent, so the
        /// Stopwatch exists before any button can be clicked.
        /// </summary>
        public Form1() : base()
        {
            Load += Form1_Load;
            t = new Stopwatch();
            com = "";
            l = 0;
            compos = 1;
            // This call is required by the Windows Form Designer.
            InitializeComponent();
        }
        // Form1 overrides Dispose to clean up the component list.
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                // The component container is disposed only on an explicit dispose and only when it
                // is non-null; base.Dispose sits in finally so it still runs if that call throws.
                if (disposing && components is object)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }


        /// <summary>
        /// Performs 10,000 × 2,500 = 25,000,000 integer multiplications, each stored as a double
        /// and discarded, then reports the elapsed time.
        /// </summary>
        private void Button1_Click(object sender, EventArgs e)
        {
            t.Reset();
            t.Start();
            double d;
            int i, j;
            i = 1;
            do
            {
                j = 1;
                do
                {
                    // The largest product is 10,000 × 2,500 = 25,000,000, so the checked multiply
                    // stays well inside int range and never throws.
                    d = checked(i * j);
                    j = checked(j + 1);
                }
                while (j <= 2500);
                i = checked(i + 1);
            }
            while (i <= 10000);
            t.Stop();
            // The watch is stopped before the text is built, so the string work and the append are
            // not part of the reported time.
            RichTextBox1.AppendText("Tiny: " + Conversions.ToString(t.ElapsedMilliseconds) + " milliseconds.\n");
        }

        /// <summary>
        /// Runs 10,000 × 1,700 = 17,000,000 floating divisions, each depending on the previous
        /// result.
        /// </summary>
        private void Button2_Click(object sender, EventArgs e)
        {
            t.Reset();
            t.Start();
            double d = default;
            int i, j;
            i = 1;
            do
            {
                j = 1;
                do
                {
                    // Division by zero yields infinity here and does not throw. Trace for i = 1: j
                    // = 1 gives 1 / (1 - 0) = 1; j = 2 gives 2 / (1 - 1) = +Infinity; j = 3 gives
                    // 3 / (1 - Infinity) = -0; j = 4 gives 4 / 1 = 4.
                    d = checked(i * j) / (1d - d);
                    j = checked(j + 1);
                }
                while (j <= 1700);
                i = checked(i + 1);
            }
            while (i <= 10000);
            t.Stop();
            RichTextBox1.AppendText("Small: " + Conversions.ToString(t.ElapsedMilliseconds) + " milliseconds.\n");
        }

        /// <summary>
        /// Runs 10,000 × 820 = 8,200,000 iterations, each building a 13-space string and a
        /// 26-character concatenation, so it mostly measures allocation.
        /// </summary>
        private void Button3_Click(object sender, EventArgs e)
        {
            t.Reset();
            t.Start();
            string t1, t2;
            int i, j;
            i = 1;
            do
            {
                j = 1;
                do
                {
                    t2 = Strings.Space(13);
                    t1 = t2 + t2;
                    j = checked(j + 1);
                }
                while (j <= 820);
                i = checked(i + 1);
            }
            while (i <= 10000);
            t.Stop();
            RichTextBox1.AppendText("Long: " + Conversions.ToString(t.ElapsedMilliseconds) + " milliseconds.\n");
        }

        /// <summary>
        /// Runs 10,000 × 100 = 1,000,000 iterations; each one formats j as text, appends it to a
        /// fixed prefix and doubles the result.
        /// </summary>
        private void Button4_Click(object sender, EventArgs e)
        {
            t.Reset();
            t.Start();
            string t1, t2;
            int i, j;
            i = 1;
            do
            {
                j = 1;
                do
                {
                    t2 = "hejsan  " + Conversions.ToString(j);
                    t1 = t2 + t2;
                    j = checked(j + 1);
                }
                while (j <= 100);
                i = checked(i + 1);
            }
            while (i <= 10000);
            t.Stop();
            RichTextBox1.AppendText("Medium: " + Conversions.ToString(t.ElapsedMilliseconds) + " milliseconds.\n");
        }

        private void Button5_Click(object sender, EventArgs e)
        {
            Process.Start("http://software.example/");
        }

        /// <summary>
        /// Clearing goes through the selection: select everything, then replace the selection with
        /// an empty string.
        /// </summary>
        private void Button6_Click(object sender, EventArgs e)
        {
            RichTextBox1.SelectAll();
            RichTextBox1.SelectedText = "";
        }

        /// <summary>
        /// Setting Value raises ValueChanged, which fills in the label and Button10's caption for
        /// the starting value of 350.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            TrackBar1.Value = 350;
        }

        /// <summary>
        /// Value ranges from 1 to 1000, so the divisor is never zero. Example: 350 gives "350
        /// milliseconds" and 2000 / 350 = 5.71, truncated to "x 5"; 1 gives "x 2000" and 1000 gives
        /// "x 2".
        /// </summary>
        private void TrackBar1_ValueChanged(object sender, EventArgs e)
        {
            Label1.Text = Conversions.ToString(TrackBar1.Value) + " milliseconds";
            Button10.Text = "x " + Conversions.ToString(Conversion.Int(2000d / TrackBar1.Value));
        }

        /// <summary>
        /// Adds 3.165 in a busy loop until the watch reaches the trackbar duration, then reports
        /// the sum per elapsed millisecond, truncated. Example: N passes in 350 ms give Int(3.165 ×
        /// N / 350) points.
        /// </summary>
        private void Button7_Click(object sender, EventArgs e)
        {
            t.Reset();
            double ps;
            int tis;
            // The duration is read once before the watch starts, so the loop only polls the
            // Stopwatch.
            tis = TrackBar1.Value;
            ps = 0d;
            t.Start();
            while (t.ElapsedMilliseconds < tis)
            {
                ps = ps + 3.165d;
            }

            t.Stop();
            // The loop exits only when ElapsedMilliseconds is at least tis, which is at least 1,
            // so the divisor is never zero.
            RichTextBox1.AppendText(Conversions.ToString(Conversion.Int(ps / t.ElapsedMilliseconds)) + " points\n");
        }



        /// <summary>
        /// Returns the next token of com through a, starting at compos, and leaves compos past that
        /// token for the next call. A quoted token yields the text between the quotes; any other
        /// token runs until a character whose code is 34 or below. l caches the length of com, so a
        /// caller that changes com must reset l to 0 and compos to 1 first, as Button8_Click does.
        /// </summary>
        public void CHOP(ref string a)
        {
            int b = 0;
            // let compos point to starting character, read the lenght of the string.
            if (l == 0)
            {
                // For an empty com the length stays 0 and is read again on every call; compos 1 is
                // then greater than l and the call returns an empty token.
                l = Strings.Len(com);
            }

            // if no starting position is provided, start from pos 1.
            if (compos < 1)
            {
                compos = 1;
            }

            // if the starting position is beyond the end of the string, return nothing.
            if (compos > l)
            {
                a = "";
                return;
            }

            // look for first character that is not space or tab.
            while (Strings.Asc(Strings.Mid(com, compos, 1)) < 34)
            {
                compos = checked(compos + 1);
                if (compos > l)
                {
                    a = "";
                    return;
                }
            }

            // if it is a citation char, search for next, return everything between.
            if (Operators.CompareString(Strings.Mid(com, compos, 1), "\"", false) == 0)
            {
                // Example: for com = "a b" 3 with its quotes, where the first quote is at 1,
                // compos becomes 2, InStr finds the closing quote at 5, a = Mid(com, 2, 3) = a b,
                // and compos becomes 6.
                compos = checked(compos + 1);
                b = Strings.InStr(compos, com, "\"", CompareMethod.Binary);
                // if there never is an ending of the citation, return the rest of the string and put the new
                // position after the end of the string.
                if (b == 0)
                {
                    // An unterminated quote takes the rest of the string. Example: quote then abc,
                    // with l = 4 and compos = 2, gives Right(com, 3) = abc and compos = 5, which
                    // ends the scan.
                    a = Strings.Right(com, checked(l - compos + 1));
                    compos = checked(l + 1);
                    return;
                }
                else
                {
                    a = Strings.Mid(com, compos, checked(b - compos));
                    // if citation is used, let the position character be after the citation character.
                    compos = checked(b + 1);
                }
            }
            // if character is something else than a citation character, look for next space or end of the string.
            else
            {
                // b walks forward until a character with code 34 or below, so a space, a control
                // character or a quote ends the token. The break must come before the loop test:
                // past the end Mid returns an empty string, and Asc of an empty string throws.
                b = compos;
                do
                {
                    b = checked(b + 1);
                    if (b > l)
                    {
                        break;
                    }
                }
                while (Strings.Asc(Strings.Mid(com, b, 1)) > 34);
                if (b == 0)
                {
                    a = Strings.Right(com, checked(l - compos + 1));
                    compos = checked(l + 1);
                    return;
                }
                else
                {
                    // Example: for "12 7" with compos 1, b stops at the space at 3, so a = "12"
                    // and compos = 4. On the next call b passes the end at 5, so a = "7" and
                    // compos = 6.
                    a = Strings.Mid(com, compos, checked(b - compos));
                    // let the position be at the space character.
                    compos = checked(b + 1);
                }
            }
        }

        /// <summary>
        /// Averages the numbers in the selected text. com, l and compos are reset before the first
        /// CHOP because CHOP keeps its length and cursor from the previous scan.
        /// </summary>
        private void Button8_Click(object sender, EventArgs e)
        {
            com = RichTextBox1.SelectedText;
            l = 0;
            compos = 1;
            string lex = "";
            int i;
            double sum;
            i = 0;
            sum = 0d;
            CHOP(ref lex);
            // The loop keeps going while the cursor is still inside the text or the last token was
            // non-empty, so the token read just before the cursor passed the end is still
            // processed.
            while (compos <= l || lex != "")
            {
                // A token counts if it is exactly "0" or if Val gives a non-zero value. Val reads
                // a leading number, so "12abc" counts as 12 and a word gives 0 and is skipped;
                // "0.0" also gives 0 and is not exactly "0", so it is skipped. Example: "350
                // points 412 points" sums to 762 over 2 values and averages 381.
                if (Operators.CompareString(lex, "0", false) == 0 | Conversion.Val(lex) > 0.0 | Conversion.Val(lex) < 0.0)
                {
                    sum = sum + Conversion.Val(lex);
                    i = checked(i + 1);
                }

                CHOP(ref lex);
            }

            // Checking the count first means the division below never has a zero divisor.
            if (i == 0)
            {
                Interaction.MsgBox("No values in selected text");
            }
            else
            {
                Interaction.MsgBox("Average: " + Conversions.ToString(sum / i));
            }
        }

        /// <summary>
        /// Selects the whole log so the average button sees every line; HideSelection is false, so
        /// the selection stays visible after focus moves to the button.
        /// </summary>
        private void Button9_Click(object sender, EventArgs e)
        {
            RichTextBox1.SelectAll();
        }

        /// <summary>
        /// Repeats the time-limited burst Int(2000 / duration) times, so the runs together take
        /// about 2000 ms. Example: 350 gives 5 runs of at least 350 ms each.
        /// </summary>
        private void Button10_Click(object sender, EventArgs e)
        {
            double[] po;
            int tis, hj, iv;
            string res = "";
            tis = TrackBar1.Value;
            hj = checked((int)Math.Round(Conversion.Int(2000d / TrackBar1.Value)));
            // The array has hj + 1 slots and the loops use 1 to hj, so slot 0 is never read.
            po = new double[checked(hj + 1)];
            for (iv = 1; iv <= hj; iv++)
            {
                po[iv] = 0d;
                t.Reset();
                t.Start();
                while (t.ElapsedMilliseconds < tis)
                {
                    po[iv] = po[iv] + 3.165d;
                }

                t.Stop();
                // Each run is scored like Button7: the sum per elapsed millisecond, truncated to a
                // whole number.
                po[iv] = Conversion.Int(po[iv] / t.ElapsedMilliseconds);
            }

            // The same values are appended to the text box and joined one per line into res, which
            // then replaces the clipboard text.
            for (iv = 1; iv <= hj; iv++)
            {
                RichTextBox1.AppendText(Conversions.ToString(po[iv]) + "\n");
                res = res + Conversions.ToString(po[iv]) + "\n";
            }

            My.MyProject.Computer.Clipboard.SetText(res);
        }
        /// <summary>
        /// One Stopwatch is shared by every timed handler, and each handler calls Reset before
        /// Start so earlier runs do not add to the count.
        /// </summary>
        private Stopwatch t;
        /// <summary>
        /// com, l and compos hold CHOP's scan state: the text being split, its cached length (0
        /// until it is read) and the 1-based cursor.
        /// </summary>
        string com;
        int l, compos;
    }
}
