/*
 * Lets the user switch the drive between standard and expert mode. BeforeRun fetches the functions
 * manager. ExecuteFunction reads the current mode from the System_Current topology and shows the
 * ChangeModeType dialog with it. If the answer differs, it writes the new value into System_Temp,
 * reapplies the topology, waits for it, then shows or hides the scope tab and the oscilloscope
 * function. AfterRun drops the functions manager, so ExecuteFunction relies on BeforeRun having
 * run first.
 */
using System;
using DD.FM.Architecture;
using DD.FM.DeviceDisplay;
using DD.SysDev;
using DD.SysDev.Architecture;
using GUILibraryInterfaces.Common;
using ArchitectureLayer.Architecture;
using ParametersManager.Valorizations.Attributes;
using Nano3FunctionsTools;

namespace Nano3ChangeModeType
{
    public class ChangeModeType : DD.SysDev.Device.FunctionService
    {
        private const string _FunctionModelId = "ChangeModeTypeService";
        private const string _ServiceId = "ChangeModeTypeService";

        private readonly SystemDeviceBrick systemDevice;

        private FunctionsManagerBrick functionManager;

        public ChangeModeType(IArchitectureElement serviceOwner)
            : base(_ServiceId, _FunctionModelId, serviceOwner)
        {
            // The owner must be a SystemDeviceBrick; any other owner makes this cast throw.
            systemDevice = (SystemDeviceBrick)serviceOwner;
        }

        public override bool BeforeRun(params object[] arguments)
        {
            // Retrieve the functions manager
            functionManager =
                kernel.ElementsProvider.GetElement<FunctionsManagerBrick>("ATV12#FunctionModule#FunctionModule.DD.UserFunctions");
            return base.BeforeRun(arguments);
        }

        protected override bool ExecuteFunction()
        {
            // Get the parameter mode
            IAttribute attrStandard = systemDevice.ParametersManager.GetModel("Topology").GetConfiguration("System_Current")
               .GetSubConfiguration("Drive_Current").GetParameter("Drive_Identification").GetAttribute("Drive_IsStandardMode");

            // A missing attribute skips the whole switch, and the method still returns true.
            if (attrStandard != null)
            {
                bool inStandardMode = false;
                // The comparison is case-insensitive, so "yes" counts as standard, and any other
                // value, such as "NO", counts as expert.
                if (attrStandard.AsString().Equals("YES", StringComparison.OrdinalIgnoreCase))
                {
                    inStandardMode = true;
                }

                // Open the dialog box Change Mode Type
                // true: Standard mode
                // false: Expert mode
                object[] result = functionManager.DisplayComplexDialogBox("ChangeModeType", new object[] { inStandardMode });
                // A null result, or a first element that is not a bool, leaves the mode untouched.
                if (result != null && result[0] is bool)
                {
                    // Apply the new mode if it has changed
                    IAttribute attrStandardTemp = systemDevice.ParametersManager.GetModel("Topology").GetConfiguration("System_Temp")
                .GetSubConfiguration("Drive_Temp").GetParameter("Drive_Identification").GetAttribute("Drive_IsStandardMode");
                    // Only a real change is applied: a current value of YES with a dialog answer
                    // of true does nothing.
                    if (!inStandardMode.Equals((bool)result[0]))
                    {
                        if ((bool)result[0])
                        {
                            // The new value is written to System_Temp, not System_Current, before
                            // the topology is applied below.
                            attrStandardTemp.ChangeFrom(this, "YES");
                        }
                        else
                        {
                            attrStandardTemp.ChangeFrom(this, "NO");
                        }

                        // Display the wait dialog box during the switch
                        PleaseDialogBoxManager pleaseDialog = new PleaseDialogBoxManager(systemDevice);
                        pleaseDialog.LaunchWaitDialogBox();

                        systemDevice.ModeChangingBetweenStandardAndExpert = true;
                        systemDevice.ApplyTopology(false);
                        // Polls IsTopologyInitialized with an empty body, so this thread stays
                        // here until the device reports the topology ready, and the wait dialog
                        // stays open meanwhile.
                        do
                        {

                        } while (!systemDevice.IsTopologyInitialized);
                        // Display the Scope,
                        // or hide the Scope if it is visible for the Standard mode
                        if ((bool)result[0])
                        {
                            // In standard mode the scope tab is passed false and the oscilloscope
                            // function is marked hidden; in expert mode the tab is passed true and
                            // the function is unhidden.
                            kernel.ServicesManager.ExecuteInternalService("DeviceView.TabsPanel.ShowTab", "System", "ScopeTabPage", false);
                            functionManager.functionsProvider.ChangeFunctionState("SystemFunctions", "Oscilloscope", "Status.hidden", "true");
                        }
                        else
                        {
                            kernel.ServicesManager.ExecuteInternalService("DeviceView.TabsPanel.ShowTab", "System", "ScopeTabPage", true);
                            functionManager.functionsProvider.ChangeFunctionState("SystemFunctions", "Oscilloscope", "Status.hidden", "false");
                        }
                        pleaseDialog.CloseWaitDialogBox();
                    }
                }

            }
            // Returns true on every path, whether or not the mode changed.
            return true;
        }

        public override object[] AfterRun(bool interrupted, params object[] arguments)
        {
            functionManager = null;

            return base.AfterRun(interrupted, arguments);
        }
    }
}
