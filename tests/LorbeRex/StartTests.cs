using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LorbeRex;
using Xunit;

namespace LorbeRexTests
{
    /// <summary>
    /// The start in each view, through Device.Main as the program runs it: the side XML beside the
    /// program (here Tests.xml beside Tests.exe) picks the view and device, the first argument is
    /// the project file. A timer inside the message loop reads the open dialog's title, tabs and
    /// tree, then closes it, so Main runs to its end.
    /// </summary>
    [Collection("LorbeRex static state")]
    public class StartTests : IDisposable
    {
        private readonly string dir, sideXml;
        private string title;
        private string[] tabs;
        private int treeNodes = -1;

        public StartTests()
        {
            dir = Path.Combine(Path.GetTempPath(), "LorbeRexStartTests_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            sideXml = Path.ChangeExtension(Application.ExecutablePath, ".xml");
        }

        public void Dispose()
        {
            File.Delete(sideXml);
            Directory.Delete(dir, true);
        }

        // configuration image with a 500-byte header, as Device.Init reads it, every General_flags
        // bit of the descriptor set
        private string MakeProject(string name, int size, string descriptor)
        {
            byte[] cfg = new byte[size];
            byte[] header = System.Text.Encoding.ASCII.GetBytes("<Header><Name>Test</Name></Header>");
            for (int i = 0; i < 500; i++)
                cfg[i] = i < header.Length ? header[i] : (byte)' ';
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            doc.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, descriptor));
            foreach (System.Xml.XmlNode flags in doc.GetElementsByTagName("General_flags"))
                if (flags["ByteOffs"] != null)
                    cfg[500 + int.Parse(flags["ByteOffs"].InnerText)] |= 1;
            string file = Path.Combine(dir, name);
            File.WriteAllBytes(file, cfg);
            return file;
        }

        private void RunMain(string side, params string[] args) => RunMain(side, null, args);

        private void RunMain(string side, Action<DialogForm> act, params string[] args)
        {
            if (side != null)
                File.WriteAllText(sideXml, side);
            Timer timer = new Timer { Interval = 300 };
            timer.Tick += (s, e) =>
            {
                DialogForm form = Application.OpenForms.OfType<DialogForm>().FirstOrDefault();
                if (form == null || !form.Visible)
                    return;
                timer.Stop();
                try
                {
                    // the host's way out: no exit question
                    ((Device)typeof(DialogForm).GetField("MyParentClass", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(form)).ForceClose = true;
                    act?.Invoke(form);
                    if (form.IsDisposed)
                        return;
                    title = form.Text;
                    tabs = ((TabControl)form.Controls.Find("MaintabControl", true)[0]).TabPages.Cast<TabPage>().Select(p => p.Name).ToArray();
                    // the tree sits on the Parameters tab, which the device view removes
                    treeNodes = form.Controls.Find("ElementstreeView", true).OfType<TreeView>().Select(t => t.Nodes.Count).DefaultIfEmpty(-1).First();
                }
                finally
                {
                    if (!form.IsDisposed)
                        form.Close();
                }
            };
            timer.Start();
            typeof(Device).GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).Invoke(null, new object[] { args });
            timer.Dispose();
        }

        [Fact]
        public void Start_WithoutSideXml_OpensMirenoView()
        {
            if (!ProgramDir.Run(this, nameof(Start_WithoutSideXml_OpensMirenoView)))
                return;

            RunMain(null);

            Assert.StartsWith("SafeMIRENO Parameter Editor", title);
            Assert.Equal(new[] { "ControltabPage", "ProjecttabPage", "ParameterstabPage", "DiagtabPage", "ScopetabPage" }, tabs);
            Assert.Equal(0, treeNodes);
        }

        [Fact]
        public void Start_ShowCaseExport_OpensCompactProjectInExportView()
        {
            if (!ProgramDir.Run(this, nameof(Start_ShowCaseExport_OpensCompactProjectInExportView)))
                return;
            string file = MakeProject("plant.CFD", 5964, "MIRENO_Compact.xml");

            RunMain("<Config ShowCase=\"E\"><Device>C</Device></Config>", file);

            Assert.StartsWith("Parameter Export", title);
            Assert.Contains("plant", title);
            // without a developer dongle the diagnosis and scope tabs are removed in this view
            Assert.Equal(new[] { "ControltabPage", "ProjecttabPage", "ParameterstabPage" }, tabs);
            Assert.Equal(4, treeNodes);
        }

        [Fact]
        public void Start_ShowCaseDevice_OpensModularDeviceView()
        {
            if (!ProgramDir.Run(this, nameof(Start_ShowCaseDevice_OpensModularDeviceView)))
                return;

            RunMain("<Config ShowCase=\"D\"><Device>M</Device></Config>");

            Assert.StartsWith("Device Interface", title);
            Assert.Equal(new[] { "ControltabPage", "DiagtabPage", "ScopetabPage" }, tabs);
            Assert.Equal(-1, treeNodes);
        }

        [Fact]
        public void ReloadWithANodeSelected_RebuildsTheTree()
        {
            if (!ProgramDir.Run(this, nameof(ReloadWithANodeSelected_RebuildsTheTree)))
                return;
            string file = MakeProject("plant.CFD", 5964, "MIRENO_Compact.xml");

            // the reload that Recover from device and a host's Send Configuration run (InitLoad)
            RunMain("<Config ShowCase=\"E\"><Device>C</Device></Config>", form =>
            {
                TreeView tree = (TreeView)form.Controls.Find("ElementstreeView", true)[0];
                tree.SelectedNode = tree.Nodes[2];
                typeof(DialogForm).GetMethod("InitLoad", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { true });
            }, file);

            Assert.Equal(4, treeNodes);
        }

        [Fact]
        public void ScopeAndDiagnosisAxis_TakeThatAxisFactors()
        {
            if (!ProgramDir.Run(this, nameof(ScopeAndDiagnosisAxis_TakeThatAxisFactors)))
                return;
            string file = MakeProject("plant.CFD", 5964, "MIRENO_Compact.xml");
            byte[] cfg = File.ReadAllBytes(file);
            // FaktorPos and FaktorSpeed of axis 1 and axis 2 (MIRENO_Compact.xml)
            int[] offsets = { 1232, 1236, 1344, 1348 };
            for (int i = 0; i < offsets.Length; i++)
                BitConverter.GetBytes(10 * (i + 1)).CopyTo(cfg, 500 + offsets[i]);
            File.WriteAllBytes(file, cfg);
            var factors = new System.Collections.Generic.List<long>();
            bool analog = false;

            RunMain("<Config ShowCase=\"D\"><Device>C</Device></Config>", form =>
            {
                var scope = (Scope.ScopeControl)form.Controls.Find("ScopeControl", true)[0];
                analog = scope.AnalogFunctions;
                var diag = (Diagnosis.DiagnosisControl)form.Controls.Find("DiagnosisControl", true)[0];
                for (byte axis = 1; axis <= 2; axis++)
                {
                    scope.CurrentAxis = diag.CurrentAxis = axis;
                    factors.AddRange(new[] { scope.PFactor, scope.VFactor, diag.PFactor, diag.VFactor });
                }
            }, file);

            Assert.Equal(new long[] { 10, 20, 10, 20, 30, 40, 30, 40 }, factors);
            // the analog schemes are offered unless the side XML deactivates them
            Assert.True(analog);
        }

        [Fact]
        public void FocusMoveInsideControlTab_KeepsTheTickedBox()
        {
            if (!ProgramDir.Run(this, nameof(FocusMoveInsideControlTab_KeepsTheTickedBox)))
                return;
            bool ticked = false, kept = true;

            RunMain(null, form =>
            {
                CheckBox config = (CheckBox)form.Controls.Find("P_ConfigcheckBox", true)[0];
                config.Checked = ticked = !config.Checked;
                // focus goes to another box of the same page, as a click on it does
                form.Controls.Find("P_SavecheckBox", true)[0].Select();
                kept = config.Checked;
                config.Checked = !ticked;
            });

            Assert.Equal(ticked, kept);
        }

        [Fact]
        public void CloseFromInsideDoEvents_EndsMain()
        {
            if (!ProgramDir.Run(this, nameof(CloseFromInsideDoEvents_EndsMain)))
                return;

            // Exit chosen while a device wait pumps closes the dialog from inside DoEvents, and the
            // failed read then shows a message; a Main that never returns keeps the child process
            // alive until ProgramDir.Run gives up
            RunMain(null, form =>
            {
                form.BeginInvoke(new MethodInvoker(form.Close));
                Application.DoEvents();
                using (Timer ok = new Timer { Interval = 500 })
                {
                    ok.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList().ForEach(f => f.Close());
                    ok.Start();
                    MessageBox.Show("Cannot read back device configuration!");
                }
            });
        }
    }
}
