// Example host of the Device component of LorbeRex: it does the part of the PLC IDE, which is
// not here. Console entry point: DeviceHost.exe <project.CFD | project.CFD100CONF1> [device|export]
// It hands the project's configuration over as the IDE hands over what it has compiled, opens the
// Device view (with three function blocks) or the Export view, writes the events to the console
// and ends when the view closes.
using System;
using System.IO;
using System.Windows.Forms;
using Diagnosis;
using LorbeRex;

namespace DeviceHost
{
    public class Program : DeviceEvent, FunctionBlockEvent
    {
        public readonly SMXInterface SMX = new Device();
        readonly string project;
        readonly bool modular;
        bool closed;

        public Program(string project)
        {
            this.project = project;
            modular = Path.GetExtension(project).ToUpper() == ".CFD100CONF1";
        }

        /// <summary>
        /// The configuration (and program) of the project, with PRF, SMF and PDF where those files
        /// lie beside it.
        /// </summary>
        void HandOver()
        {
            string name = Path.ChangeExtension(project, null);
            if (modular)
            {
                SMX.SaveConfigModular(File.ReadAllBytes(project));
                SMX.SaveProg(File.ReadAllBytes(name + ".CFD100PROG1"));
            }
            else
                SMX.SaveConfigCompact(File.ReadAllBytes(project));
            if (File.Exists(name + Config.PRFExt)) SMX.SavePRF(File.ReadAllBytes(name + Config.PRFExt));
            if (File.Exists(name + Config.SMFExt)) SMX.SaveSMF(File.ReadAllBytes(name + Config.SMFExt));
            if (File.Exists(name + Config.PDFExt)) SMX.SavePDF(File.ReadAllBytes(name + Config.PDFExt));
        }

        public void Open(bool export)
        {
            Console.WriteLine("Device component " + SMX.GetProgramVersion());
            SMX.SetDeviceEvent(this);
            HandOver();
            if (export)
            {
                if (modular) SMX.DoBinaryOperationModular(new StartupParametersSMXModular { DocName = project });
                else SMX.DoBinaryOperationCompact(new StartupParametersSMXCompact { DocName = project });
                return;
            }
            if (modular) SMX.DoDeviceOperationModular(new StartupParametersSMXModular { DocName = project, ActFunctionBlock = true, BlockEventHandler = this });
            else SMX.DoDeviceOperationCompact(new StartupParametersSMXCompact { DocName = project, ActFunctionBlock = true, BlockEventHandler = this });
            // input bits that the simulator's process image moves
            string[] addresses = modular ? new[] { "EAE0.1", "EAE0.2", "EAE1.1" } : new[] { "E0.1", "E0.2", "E0.3" };
            for (int i = 0; i < addresses.Length; i++)
                SMX.AddFunctionBlock(new FunctionBlockStruct { BlockID = i + 1, SymbolAddress = addresses[i], Description = "Block " + (i + 1), Value = -1, ConnectorCount = i + 1 });
        }

        #region DeviceEvent
        public void OnCompileRequest()
        {
            Console.WriteLine("OnCompileRequest");
            HandOver();
        }

        public void OnCloseDialog()
        {
            Console.WriteLine("OnCloseDialog");
            closed = true;
        }
        #endregion

        #region FunctionBlockEvent
        public void OnValueReceive(FunctionBlockStruct FB)
        {
            Console.WriteLine("OnValueReceive {0} {1} = {2}", FB.BlockID, FB.SymbolAddress, FB.Value);
        }

        public void OnSelectBlock(FunctionBlockStruct FB)
        {
            Console.WriteLine("OnSelectBlock {0} {1}", FB.BlockID, FB.SymbolAddress);
        }
        #endregion

        /// <summary>
        /// Once the view has closed (its FinalizeRequest raised OnCloseDialog), the host releases it
        /// and ends the application.
        /// </summary>
        void Idle(object sender, EventArgs e)
        {
            if (!closed) return;
            Application.Idle -= Idle;
            SMX.FinalizeRequest();
            SMX.FinalizeApplication();
        }

        [STAThread]
        static int Main(string[] args)
        {
            if (args.Length == 0 || !File.Exists(args[0]))
            {
                Console.Error.WriteLine("usage: DeviceHost.exe <project.CFD | project.CFD100CONF1> [device|export]");
                return 2;
            }
            Program host = new Program(args[0]);
            host.Open(args.Length > 1 && args[1].Equals("export", StringComparison.OrdinalIgnoreCase));
            Application.Idle += host.Idle;
            Application.Run();
            return 0;
        }
    }
}
