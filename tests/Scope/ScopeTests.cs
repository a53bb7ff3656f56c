/*
 * Drives the Scope window end to end against a device simulator bound to a random loopback
 * address. Each test first calls Open, which starts the simulator, points a ConnectClass at it
 * over TCP, shows a ScopeForm and presses Connect until the start/stop button appears. Dispose
 * puts back the connection settings, stops the simulator and deletes the temporary folder. Helpers
 * find named controls, call their protected On* handlers through reflection, and wait with WaitFor
 * or Pump, which keep the message loop running so timers and control events fire meanwhile. Answer
 * arms a timer that fills in the modal dialogs shown by the next click, so it must be called
 * before that click.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using ConnectionClassLibrary;
using DeviceSimulator;
using Xunit;
using static ConnectionClassLibrary.ConnectionConfig;
using PlotScope = Mitov.PlotLab.Scope;
using ScopeClass = Scope.ScopeClass;
using ScopeControl = Scope.ScopeControl;
using ScopeForm = Scope.ScopeForm;
using ScopeType = Scope.ScopeControl.ScopeType;

namespace Tests.Scope
{
    /// <summary>
    /// The jobs of the Scope window, through the ScopeControl that ScopeForm opens, against the device
    /// simulator started here on its own loopback address; then the rules under them. File dialogs
    /// are answered through their controls, as a user would fill them in.
    /// </summary>
    [Collection("Device connection")]
    public class ScopeTests : IDisposable
    {
        /// <summary>
        /// One generator for every instance; it only picks the last byte of the simulator's
        /// address.
        /// </summary>
        static readonly Random Rnd = new Random();
        /// <summary>
        /// A unique folder per test instance; Open creates it and Dispose deletes it if it exists.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "ScopeTests" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Stays null until a simulator has started, which ends the retry loop in Open and tells
        /// Dispose whether to stop one.
        /// </summary>
        Simulator sim;
        ConnectClass cc;
        ScopeForm form;
        ScopeControl sc;
        /// <summary>
        /// The user's address and medium, read before Open changes them, so Dispose can write them
        /// back.
        /// </summary>
        string savedIP;
        Connect_Media savedMedia;

        /// <summary>
        /// The standalone Scope window as ScopeClass opens it, with Ethernet to the simulator set
        /// (as in Settings), connected through its Connect button.
        /// </summary>
        void Open(bool modular = false)
        {
            Directory.CreateDirectory(dir);
            // Mono's file dialog falls back to the desktop folder when the folder it used last is
            // gone, and then refuses to save until that folder exists
            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory));
            // A taken address throws SocketException and another is drawn; the first six failures
            // (i = 0 to 5) are swallowed and the seventh is rethrown.
            for (int i = 0; sim == null; i++)
            {
                var s = new Simulator(modular, IPAddress.Parse("127.0.0." + Rnd.Next(100, 250)));
                // sim is set only after Start returns, so a failed simulator is never kept.
                try { s.Start(); sim = s; }
                catch (SocketException) { if (i > 5) throw; }
            }
            cc = new ConnectClass(false);
            // Must be read before the two assignments below, or Dispose would restore the test's
            // own settings.
            savedIP = cc.IP;
            savedMedia = cc.Connection_Media;
            cc.Connection_Media = Connect_Media.TCP;
            cc.IP = sim.Address.ToString();
            form = new ScopeForm(new ScopeClass(cc));
            form.Show();
            sc = Find<ScopeControl>(form, "ScopeControl");
            Click("Connectbutton");
            // A visible, enabled start/stop button counts as connected; the wait is up to ten
            // seconds.
            Assert.True(WaitFor(() => Find<Button>("SSbutton").Visible && Find<Button>("SSbutton").Enabled, 10000), "not connected");
        }

        public void Dispose()
        {
            // The window goes first, then the connection; the null checks cover an Open that
            // failed part way.
            form?.Dispose();
            if (cc != null)
            {
                // Disconnect is skipped when the state already reads Disconnected.
                if (cc.Connection_State != Connect_State.Disconnected)
                    cc.Disconnect();
                // Dispose saves the settings: put back what the user had.
                cc.IP = savedIP;
                cc.Connection_Media = savedMedia;
                cc.Dispose();
            }
            // The simulator is stopped last, after the client has let go of it.
            sim?.Stop();
            if (Directory.Exists(dir))
                Directory.Delete(dir, true);
        }

        /// <summary>
        /// Yields every descendant depth first, each parent before its children; dialog forms are
        /// searched this way.
        /// </summary>
        static IEnumerable<Control> All(Control c)
        {
            foreach (Control x in c.Controls)
            {
                yield return x;
                foreach (Control y in All(x))
                    yield return y;
            }
        }

        /// <summary>
        /// Searches all children; a missing name throws at [0] and a wrong type throws at the cast,
        /// so the test fails at once.
        /// </summary>
        static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// Looks only inside the ScopeControl, not the whole form.
        /// </summary>
        T Find<T>(string name) where T : Control
        {
            return Find<T>(sc, name);
        }

        /// <summary>
        /// Each property looks the control up again on every read.
        /// </summary>
        PlotScope Main { get { return Find<PlotScope>("MitovScope"); } }
        PlotScope Outputs { get { return Find<PlotScope>("Outputsscope"); } }
        PlotScope Overview { get { return Find<PlotScope>("Fullscope"); } }
        DataGridView CursorGrid { get { return Find<DataGridView>("CursordataGridView"); } }

        /// <summary>
        /// Polls every 10 ms and pumps messages between polls; the condition is checked before the
        /// deadline, so one that turns true at the last poll still returns true.
        /// </summary>
        static bool WaitFor(Func<bool> condition, int ms)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (!condition())
            {
                if (DateTime.Now > end) return false;
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
            return true;
        }

        /// <summary>
        /// The condition is never true, so this always pumps for the full time and ignores the
        /// result.
        /// </summary>
        static void Pump(int ms)
        {
            WaitFor(() => false, ms);
        }

        /// <summary>
        /// Searches the whole form. The assertion names the button, so a hidden or disabled one
        /// fails here instead of the click being lost.
        /// </summary>
        void Click(string button)
        {
            Control b = form.Controls.Find(button, true)[0];
            Assert.True(b.Visible && b.Enabled, button + " not available");
            ((Button)b).PerformClick();
            Pump(100);
        }

        static void Raise(Control c, string method, EventArgs e)
        {
            // Picks the non-public instance method whose single parameter is the argument's
            // runtime type, e.g. MouseEventArgs selects OnMouseMove(MouseEventArgs); no match
            // gives null and the call throws.
            c.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null).Invoke(c, new object[] { e });
        }

        /// <summary>Mouse at client point x,y of c: move there, then the given mouse calls.</summary>
        static void Mouse(Control c, int x, int y, params string[] calls)
        {
            // The screen cursor and the raised event are set to the same point.
            Cursor.Position = c.PointToScreen(new Point(x, y));
            Raise(c, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, x, y, 0));
            foreach (string call in calls)
            {
                // OnDoubleClick takes plain EventArgs; every other call gets a left-button single
                // click at x,y.
                if (call == "OnDoubleClick")
                    Raise(c, call, EventArgs.Empty);
                else
                    Raise(c, call, new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
            }
            Pump(100);
        }

        /// <summary>Capture for the given time, then Stop.</summary>
        void Capture(int ms)
        {
            // Starts capture and waits for at least three samples before timing the capture.
            Click("SSbutton");
            Assert.True(WaitFor(() => Main.Channels[0].Data.GetXData().Length > 2, 10000), "no data");
            Pump(ms);
            // The second press stops; the pause lets the window finish drawing after Stop.
            Click("SSbutton");
            Pump(300);
        }

        /// <summary>
        /// Answers the next modal dialogs in turn, once each has been shown for a second: every step
        /// gets the dialog's form. A dialog still open a second after its step gets the step again,
        /// and one still open after ten tries is closed, so that the test fails instead of hanging.
        /// A hidden form may be shown again (a file dialog is reused), so only visible forms count
        /// as known.
        /// </summary>
        static void Answer(params Action<Form>[] steps)
        {
            // Forms already visible, such as the Scope window, are never taken for a dialog to
            // answer.
            var known = Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList();
            Form current = null;
            DateTime since = DateTime.MinValue;
            int next = 0, tries = 0;
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // When the answered dialog has closed, the next one is looked for; after the last
                // step the timer disposes itself.
                if (current != null && !current.Visible)
                {
                    current = null;
                    if (next == steps.Length)
                    {
                        timer.Dispose();
                        return;
                    }
                }
                if (current == null)
                {
                    // LastOrDefault takes the most recently opened new visible form.
                    current = Application.OpenForms.Cast<Form>().LastOrDefault(f => !known.Contains(f) && f.Visible);
                    if (current == null) return;
                    since = DateTime.Now;
                    tries = 0;
                    // next counts dialogs found, so steps[next - 1] belongs to this one; the first
                    // action comes a second later.
                    next++;
                    return;
                }
                // Actions are spaced one second after the dialog appeared or after the last try.
                if (DateTime.Now.Subtract(since).TotalMilliseconds < 1000) return;
                since = DateTime.Now;
                // The eleventh try closes the dialog; with no steps at all, next becomes 1 > 0 and
                // the first dialog is closed after a second.
                if (++tries > 10 || next > steps.Length)
                    current.Close();
                else
                    steps[next - 1](current);
            };
            timer.Start();
        }

        static Action<Form> FileName(string path)
        {
            return f =>
            {
                // The file name goes into the first editable plain ComboBox (subclasses are
                // skipped by the exact type test), then Save or Open is pressed.
                All(f).OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                All(f).OfType<Button>().First(b => b.Text == "Save" || b.Text == "Open").PerformClick();
            };
        }

        static Action<Form> ChooseOutput(int index)
        {
            return f =>
            {
                // The first combo box of the dialog takes the output index, then OK confirms.
                All(f).OfType<ComboBox>().First().SelectedIndex = index;
                All(f).OfType<Button>().First(b => b.Text == "OK").PerformClick();
            };
        }

        void Select(string row)
        {
            // Only the named row stays selected, so the context menu acts on it alone.
            CursorGrid.ClearSelection();
            CursorGrid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[0].Value == row).Selected = true;
        }

        double[] Y(PlotScope scope, int channel) { return scope.Channels[channel].Data.GetYData(); }

        [Fact]
        public void CaptureRecordsTheDeviceUntilStopAndDisconnectEndsIt()
        {
            Open();
            // After connecting, the default scheme is the speed encoder.
            Assert.Equal(ScopeType.eSpeedEncoder, sc.CurrentSchema);
            Capture(1000);
            // The sample count after Stop must not grow during another 600 ms.
            int n = Main.Channels[0].Data.GetXData().Length;
            Pump(600);
            Assert.Equal(n, Main.Channels[0].Data.GetXData().Length);
            // The overview holds exactly the same samples as the main scope.
            Assert.Equal(Y(Main, 0), Y(Overview, 0));
            Assert.Equal(n, Outputs.Channels[2].Data.GetXData().Length);
            // The simulator's speed A is 1000 + 800 sin(...), B is A + 1 and the difference 1.
            Assert.All(Y(Main, 0), v => Assert.InRange(v, 200, 1800));
            // Zip pairs A and B sample by sample; every difference must be exactly 1.
            Assert.All(Y(Main, 0).Zip(Y(Main, 1), (a, b) => b - a), d => Assert.Equal(1, d));
            Assert.All(Y(Main, 2), v => Assert.Equal(1, v));
            // Output AD0.1_P (the device runs) is drawn at height 6.
            Assert.All(Y(Outputs, 2), v => Assert.Equal(6, v));
            // Frame byte 1 is the command number.
            Assert.True(sim.Frames.Any(f => f[1] == 82), "speed encoder of axis 1 not read");

            Click("Connectbutton");
            // A second press of Connect disconnects, which hides start/stop within three seconds.
            Assert.True(WaitFor(() => !Find<Button>("SSbutton").Visible, 3000));
            Assert.False(sc.SchemacomboBox.Enabled);
        }

        [Fact]
        public void HoldFreezesTheViewAndContinueFollowsTheData()
        {
            Open();
            Click("SSbutton");
            Assert.True(WaitFor(() => Main.Channels[0].Data.GetXData().Length > 2, 10000));
            Click("Pausebutton");
            // Hold keeps the window's end fixed while at least two more samples arrive.
            Assert.True(Main.Hold);
            double end = Main.XAxis.Zooming.Max;
            int n = Main.Channels[0].Data.GetXData().Length;
            Assert.True(WaitFor(() => Main.Channels[0].Data.GetXData().Length > n + 2, 5000));
            Assert.Equal(end, Main.XAxis.Zooming.Max);
            Assert.Equal("Continue", Find<Button>("Pausebutton").Text);

            Click("Pausebutton");
            // Continue moves the window end past the held value within three seconds.
            Assert.True(WaitFor(() => Main.XAxis.Zooming.Max > end, 3000));
            Assert.Equal("Hold", Find<Button>("Pausebutton").Text);
            Click("SSbutton");
        }

        [Fact]
        public void ResetClearsTheRecording()
        {
            Open();
            Capture(500);
            Click("Resetbutton");
            // Reset empties both scopes but keeps the scheme's three channels and sets the
            // recorded time to zero.
            Assert.Empty(Main.Channels[0].Data.GetXData());
            Assert.Empty(Overview.Channels[0].Data.GetXData());
            Assert.Equal(3, Main.Channels.Count);
            Assert.Equal(0, sc.RecordedMS);
        }

        [Fact]
        public void SchemeDeviceAndAxisChoiceReadThatBlock()
        {
            // Device choice and the axis as access ID are sent to modular devices.
            Open(true);
            // The main program gives the device count; the scheme and axis lists are the control's own.
            sc.MaxDevice = 3;
            // Device index 2 must reach the simulator as its active device.
            sc.DevicecomboBox.SelectedIndex = 2;
            Assert.True(WaitFor(() => sim.ActiveDevice == 2, 3000));
            sc.SchemacomboBox.SelectedIndex = (int)ScopeType.eESS1;
            // The ESS1 scheme has four channels.
            Assert.Equal(4, Main.Channels.Count);
            // List index 1 is axis 2, which is also sent as the access ID.
            sc.IDcomboBox.SelectedIndex = 1;
            Assert.Equal(2, sc.CurrentAxis);
            Assert.Equal(2, sim.AccessID);
            Capture(500);
            // The SSX1 block is command 76.
            Assert.Contains(sim.Frames, f => f[1] == 76);
            Assert.Equal(new[] { "Acceleration", "Lower Limit Speed", "Upper Limit Speed", "Act. Speed" },
                CursorGrid.Columns.Cast<DataGridViewColumn>().Skip(1).Take(4).Select(c => c.Name));
        }

        [Fact]
        public void SchemeSetByTheMainProgramRebuildsTheChannels()
        {
            Open();
            // The main program's Scope tab sets the saved scheme through CurrentSchema.
            sc.CurrentSchema = ScopeType.eEncoder;
            Assert.Equal(4, Main.Channels.Count);
            // Setting the property also moves the combo box to the same scheme.
            Assert.Equal((int)ScopeType.eEncoder, sc.SchemacomboBox.SelectedIndex);
        }

        [Fact]
        public void CursorsAreAddedDraggedPinnedAndRemoved()
        {
            Open();
            Capture(1500);
            // Each double click adds a cursor, named in order, with a twin in the outputs scope.
            Mouse(Main, 300, 100, "OnDoubleClick");
            Mouse(Main, 500, 100, "OnDoubleClick");
            Assert.Equal(new[] { "Cursor1", "Cursor2" }, Main.Cursors.Select(c => c.Name));
            Assert.Equal(2, Outputs.Cursors.Count);
            // A new cursor sits at the scale value of the clicked pixel.
            Assert.Equal(Main.XAxis.PixelToScale(300), Main.Cursors[0].Position.X);

            // Drag Cursor1 from pixel 300 to 250; the outputs cursor follows.
            Mouse(Main, 300, 100, "OnMouseDown");
            Mouse(Main, 250, 100, "OnMouseUp");
            // A cursor that stays in view keeps its pixel in Tag: 250 after the drag.
            Assert.Equal(250, Main.Cursors[0].Tag);
            Assert.Equal(Main.Cursors[0].Position.X, Outputs.Cursors[0].Position.X);

            var menu = CursorGrid.ContextMenuStrip;
            Func<string, ToolStripItem> item = text => menu.Items.Cast<ToolStripItem>().First(i => i.Text == text);
            Select("Cursor1");
            item("Stay in Time").PerformClick();
            // Stay in Time sets Tag to -1 and keeps the position as a time.
            Assert.Equal(-1, Main.Cursors[0].Tag);
            double time = Main.Cursors[0].Position.X;

            // Moving the window in the overview keeps Cursor1 at its time and Cursor2 in its place.
            Mouse(Overview, 20, 20, "OnMouseDown", "OnMouseUp");
            Pump(300);
            Assert.Equal(time, Main.Cursors[0].Position.X);
            // Cursor2 still sits at pixel 500, compared to six decimal places.
            Assert.Equal(Main.XAxis.PixelToScale(500), Main.Cursors[1].Position.X, 6);

            // Go brings the window to Cursor1's time.
            item("Go").PerformClick();
            Pump(300);
            Assert.InRange(time, Main.XAxis.Zooming.Min, Main.XAxis.Zooming.Max);
            item("Stay in View").PerformClick();
            // Stay in View stores the cursor's current pixel in Tag again.
            Assert.Equal(Main.XAxis.ScaleToPixel(time), Main.Cursors[0].Tag);

            Select("Cursor2");
            item("Remove").PerformClick();
            Assert.Equal(new[] { "Cursor1" }, Main.Cursors.Select(c => c.Name));
            Assert.Single(Outputs.Cursors);
            item("Remove All").PerformClick();
            Assert.Equal(0, Main.Cursors.Count);
            // Only the three fixed rows remain; ordering them makes the check independent of row
            // order.
            Assert.Equal(new[] { "Live", "Min", "Max" }, CursorGrid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[0].Value).OrderBy(s => s == "Live" ? 0 : s == "Min" ? 1 : 2));
        }

        [Fact]
        public void OverviewRangeSetsTheShownWindow()
        {
            Open();
            Capture(1500);
            Mouse(Overview, 100, 20, "OnMouseDown");
            // The status timer moves the first cursor to the window's start.
            Assert.True(WaitFor(() => Overview.Cursors[0].Position.X < Overview.XAxis.PixelToScale(100), 3000));
            // Release at 300 after the press at 100 marks the window's end.
            Mouse(Overview, 300, 20, "OnMouseUp");
            Pump(300);
            Assert.Equal(2, Overview.Cursors.Count);
            Assert.True(Overview.CursorLinks[0].Selection.Visible);
            // Both cursors start at the press; the minimum gap of 32 ms pushes the first one left.
            Assert.Equal(Overview.XAxis.PixelToScale(100) - 32, Main.XAxis.Zooming.Min, 6);
            Assert.Equal(Overview.XAxis.PixelToScale(300), Main.XAxis.Zooming.Max, 6);
            // The outputs scope follows the main scope's window.
            Assert.Equal(Main.XAxis.Zooming.Max, Outputs.XAxis.Zooming.Max);
        }

        [Fact]
        public void YZoomAndPanSetTheValueRange()
        {
            Open();
            Capture(500);
            var zoom = Find<VScrollBar>("YAxisZoomvScrollBar");
            var pan = Find<VScrollBar>("YAxisPanvScrollBar");
            // The bars reach 20 % past the largest value seen.
            Assert.True(zoom.Minimum <= -1.2 * Y(Main, 1).Max() + 1);
            pan.Value = 0;
            // The zoom to -1500 gives ±1500; the pan of 500 then shifts both limits down: 1000 and
            // -2000.
            Raise(zoom, "OnScroll", new ScrollEventArgs(ScrollEventType.ThumbPosition, zoom.Value, -1500));
            zoom.Value = -1500;
            Assert.Equal(1500, Main.YAxis.Max.Value);
            Assert.Equal(-1500, Main.YAxis.Min.Value);
            Raise(pan, "OnScroll", new ScrollEventArgs(ScrollEventType.ThumbPosition, pan.Value, 500));
            Assert.Equal(1000, Main.YAxis.Max.Value);
            Assert.Equal(-2000, Main.YAxis.Min.Value);
        }

        [Fact]
        public void MinimizePictureCollapsesAndRestoresTheOutputs()
        {
            Open();
            var picture = Find<PictureBox>("MinimizepictureBox");
            var split = Find<SplitContainer>("ScopessplitContainer");
            // The first click collapses the outputs panel and the right panel's lower half; the
            // second restores the outputs.
            Raise(picture, "OnClick", EventArgs.Empty);
            Assert.True(split.Panel2Collapsed);
            Assert.True(Find<SplitContainer>("RightPanelsplitContainer").Panel2Collapsed);
            Raise(picture, "OnClick", EventArgs.Empty);
            Assert.False(split.Panel2Collapsed);
        }

        [Fact]
        public void HoldOnChangeOfAnOutputHoldsTheView()
        {
            Open();
            var grid = Find<DataGridView>("OutputsdataGridView");
            // AD0.0_M toggles every second on the simulator.
            grid.Rows[1].Cells["Trigger"].Value = true;
            // Ticking the trigger box of row 1 sets Statustrigger to 2.
            Assert.Equal(2, sc.Statustrigger);
            Click("SSbutton");
            // Hold must come from the output change within five seconds; Stop then releases it.
            Assert.True(WaitFor(() => Main.Hold, 5000));
            Pump(300);
            Assert.Equal("Continue", Find<Button>("Pausebutton").Text);
            Click("SSbutton");
            Assert.False(Main.Hold);
        }

        [Fact]
        public void SaveAndLoadRestoreTheRecording()
        {
            Open();
            Capture(1000);
            // Snapshot before saving, compared after Reset and Load.
            double[] x = Main.Channels[0].Data.GetXData(), a = Y(Main, 0), output = Y(Outputs, 1);
            string file = Path.Combine(dir, "run.sxml");
            // Answer is armed first, because the click opens a modal dialog and returns only after
            // it closes.
            Answer(FileName(file));
            Click("Savebutton");
            Assert.True(File.Exists(file));

            Click("Resetbutton");
            Answer(FileName(file));
            Click("Loadbutton");
            Assert.Equal(ScopeType.eSpeedEncoder, sc.CurrentSchema);
            Assert.Equal(x, Main.Channels[0].Data.GetXData());
            Assert.Equal(a, Y(Main, 0));
            Assert.Equal(a, Y(Overview, 0));
            Assert.Equal(output, Y(Outputs, 1));
            // RecordedMS is restored from the last sample's time, cut to a whole number.
            Assert.Equal((long)x.Last(), sc.RecordedMS);
        }

        [Fact]
        public void ExportOfOneOutputImportsBack()
        {
            Open();
            Capture(1500);
            double[] a = Y(Main, 0), b = Y(Main, 1), output = Y(Outputs, 1);
            string file = Path.Combine(dir, "run.ScpXml");
            // Output 2 of the list is AD0.0_M.
            Answer(ChooseOutput(2), FileName(file));
            Click("Exportbutton");
            Assert.Contains("<OutPortBit>2</OutPortBit>", File.ReadAllText(file));
            Assert.Contains("<GraphDescr_4>-</GraphDescr_4>", File.ReadAllText(file));

            Click("Resetbutton");
            Answer(FileName(file));
            Click("Importbutton");
            Assert.Equal(3, Main.Channels.Count);
            // The file holds values rounded to two decimals, so the originals are rounded before
            // comparing.
            Assert.Equal(a.Select(v => Math.Round(v, 2)), Y(Main, 0));
            Assert.Equal(b.Select(v => Math.Round(v, 2)), Y(Main, 1));
            Assert.Equal(output, Y(Outputs, 1));
            Assert.All(Y(Outputs, 0), v => Assert.Equal(0, v));
            // Imported samples lie 80 apart.
            Assert.Equal((double)(80 * (a.Length - 1)), Main.Channels[0].Data.GetXData().Last());
        }

        [Fact]
        public void ExportOfTwoChannelSchemeImportsBack()
        {
            Open();
            sc.SchemacomboBox.SelectedIndex = (int)ScopeType.eEncoderPosition;
            Capture(1500);
            double[] a = Y(Main, 0), b = Y(Main, 1);
            string file = Path.Combine(dir, "position.ScpXml");
            Answer(ChooseOutput(0), FileName(file));
            Click("Exportbutton");
            // The two-channel scheme writes "-" for its unused third description.
            Assert.Contains("<GraphDescr_3>-</GraphDescr_3>", File.ReadAllText(file));

            Click("Resetbutton");
            Answer(FileName(file));
            Click("Importbutton");
            Assert.Equal(a.Select(v => Math.Round(v, 2)), Y(Main, 0));
            Assert.Equal(b.Select(v => Math.Round(v, 2)), Y(Main, 1));
        }

        [Fact]
        public void MinimumAndMaximumFollowTheRecordedSamples()
        {
            Open();
            Capture(2000);
            // A short pause lets minimum and maximum catch up with the last samples.
            Pump(200);
            for (int i = 0; i < 3; i++)
            {
                Assert.Equal(Y(Main, i).Min(), sc.MinValues[i]);
                Assert.Equal(Y(Main, i).Max(), sc.MaxValues[i]);
            }
            DataGridViewRow max = CursorGrid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[0].Value == "Max");
            // The Max row shows the channel's largest value with two decimals.
            Assert.Equal(Y(Main, 0).Max().ToString("0.00"), max.Cells[1].Value);
        }

        [Fact]
        public void CursorRowShowsTheValuesAtItsTime()
        {
            Open();
            Capture(1500);
            double[] x = Main.Channels[0].Data.GetXData(), a = Y(Main, 0);
            // A cursor between two samples of the window shown after Stop.
            int k = Array.FindIndex(x, t => t > Main.XAxis.Zooming.Min + 1);
            int pixel = Main.XAxis.ScaleToPixel((x[k] + x[k + 1]) / 2);
            Mouse(Main, pixel, 100, "OnDoubleClick");
            Pump(300);
            double time = Main.Cursors[0].Position.X;
            Assert.InRange(time, x[k], x[k + 1]);
            // Pixel rounding moves the cursor off the midpoint, so the value is interpolated at
            // its real time: x 100 and 180, a 500 and 600, time 140 gives 550.
            double expected = a[k] + (a[k + 1] - a[k]) * (time - x[k]) / (x[k + 1] - x[k]);
            DataGridViewRow row = CursorGrid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[0].Value == "Cursor1");
            Assert.Equal(expected.ToString("0.00"), row.Cells[1].Value);
            // Cell 4 shows the cursor's time with two decimals.
            Assert.Equal(time.ToString("0.00"), row.Cells[4].Value);
        }
    }
}
