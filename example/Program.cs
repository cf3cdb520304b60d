// The host's part, to try the plug-in by hand: a stand-in drive in the mode given as the first
// argument (YES or NO; with none, no attribute), on which ChangeModeType is run.
using System;
using DD.FM.Architecture;
using DD.SysDev.Architecture;
using DD.SysDev.Device;
using ParametersManager;
using Nano3ChangeModeType;

namespace Example
{
    public static class Program
    {
        [STAThread]
        public static void Main(string[] arguments)
        {
            SystemDeviceBrick device = new SystemDeviceBrick();
            // Levels are made the first time they are named, so these chains create both
            // Drive_Identification parameters, and any later lookup by the same names returns
            // these same objects.
            ParametersLevel current = device.ParametersManager.GetModel("Topology").GetConfiguration("System_Current")
                .GetSubConfiguration("Drive_Current").GetParameter("Drive_Identification");
            ParametersLevel temp = device.ParametersManager.GetModel("Topology").GetConfiguration("System_Temp")
                .GetSubConfiguration("Drive_Temp").GetParameter("Drive_Identification");
            // The argument is stored as typed under both configurations. With no argument, neither
            // parameter gets the attribute.
            if (arguments.Length > 0)
            {
                current.AddAttribute("Drive_IsStandardMode", arguments[0]);
                temp.AddAttribute("Drive_IsStandardMode", arguments[0]);
            }

            Kernel kernel = new Kernel();
            FunctionsManagerBrick functionsManager = new FunctionsManagerBrick(new Nano3ChangeModeType.src.Nano3ChangeModeType());
            // GetElement and ExecuteInternalService look names up in plain dictionaries, so a name
            // not registered here throws KeyNotFoundException.
            kernel.ElementsProvider["ATV12#FunctionModule#FunctionModule.DD.UserFunctions"] = functionsManager;
            // The third argument is cast to bool as the shown flag, and the first two are printed
            // as they come.
            kernel.ServicesManager["DeviceView.TabsPanel.ShowTab"] =
                tab => Console.WriteLine("{0} {1} {2}", (bool)tab[2] ? "Shown:" : "Hidden:", tab[0], tab[1]);

            new ChangeModeType(device).Run(kernel);

            // TryGetValue leaves hidden null when no run set that state, so the line then prints
            // nothing after the label.
            functionsManager.functionsProvider.States.TryGetValue("SystemFunctions/Oscilloscope/Status.hidden", out string hidden);
            // The ?. prints an empty value when the attribute was never added.
            Console.WriteLine("Drive_IsStandardMode under System_Temp: " + temp.GetAttribute("Drive_IsStandardMode")?.AsString());
            Console.WriteLine("ModeChangingBetweenStandardAndExpert: " + device.ModeChangingBetweenStandardAndExpert);
            Console.WriteLine("Oscilloscope Status.hidden: " + hidden);
        }
    }
}
