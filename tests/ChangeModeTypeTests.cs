/*
 * Runs ChangeModeType against the stubs. xUnit makes a new instance for each test, so every test
 * starts with a fresh device, kernel and Nano3ChangeModeType dialog, with nothing recorded. Each
 * test registers the functions manager and a ShowTab service that records the shown flag. The
 * dialog's Shown handler plays the user: it checks a radio button by control name and clicks OK,
 * then cancels if OK was refused, so the modal dialog always closes. The assertions then read back
 * the mode under System_Temp, the device flag, the recorded tab flag and the function states.
 */
using System.Windows.Forms;
using DD.FM.Architecture;
using DD.SysDev.Architecture;
using DD.SysDev.Device;
using ParametersManager;
using Xunit;

namespace Nano3ChangeModeType.Tests
{
    public class ChangeModeTypeTests
    {
        private readonly SystemDeviceBrick device = new SystemDeviceBrick();
        private readonly Kernel kernel = new Kernel();
        private readonly src.Nano3ChangeModeType dialog = new src.Nano3ChangeModeType();
        private readonly FunctionsManagerBrick functionsManager;
        private bool dialogShown;
        /// <summary>
        /// Stays null until ShowTab is called, so Assert.Null can tell a call that never came from
        /// a call that hid the tab.
        /// </summary>
        private bool? scopeTabShown;

        public ChangeModeTypeTests()
        {
            functionsManager = new FunctionsManagerBrick(dialog);
            kernel.ElementsProvider["ATV12#FunctionModule#FunctionModule.DD.UserFunctions"] = functionsManager;
            kernel.ServicesManager["DeviceView.TabsPanel.ShowTab"] = arguments => scopeTabShown = (bool)arguments[2];
        }

        private ParametersLevel Identification(string configuration, string subConfiguration)
        {
            return device.ParametersManager.GetModel("Topology").GetConfiguration(configuration)
                .GetSubConfiguration(subConfiguration).GetParameter("Drive_Identification");
        }

        // Runs the service as the host does on a drive in the given mode (none: no attribute);
        // the dialog checks the named radio button and clicks OK, or clicks Cancel when none is named.
        private void Run(string mode, string button)
        {
            // With a null mode, neither configuration gets the attribute.
            if (mode != null)
            {
                Identification("System_Current", "Drive_Current").AddAttribute("Drive_IsStandardMode", mode);
                Identification("System_Temp", "Drive_Temp").AddAttribute("Drive_IsStandardMode", mode);
            }
            // Shown fires once the modal dialog is on screen. The handler must leave the form
            // closed, or ShowDialog never returns.
            dialog.Shown += (sender, e) =>
            {
                dialogShown = true;
                // Controls[button] looks the control up by its Name, so a misspelled name throws
                // instead of checking nothing.
                if (button != null)
                {
                    ((RadioButton)dialog.Controls[button]).Checked = true;
                    ((Button)dialog.AcceptButton).PerformClick();
                }
                CancelUnlessValidated();
            };
            new ChangeModeType(device).Run(kernel);
        }

        // Clicks Cancel when OK left the dialog open, so that a refusal fails the test instead of hanging it.
        private void CancelUnlessValidated()
        {
            // OK sets DialogResult to OK only when ValidateDialog accepts, and leaves it at None
            // otherwise.
            if (dialog.DialogResult != DialogResult.OK)
            {
                ((Button)dialog.CancelButton).PerformClick();
            }
        }

        /// <summary>
        /// Null when the attribute was never added.
        /// </summary>
        private string TempMode()
        {
            return Identification("System_Temp", "Drive_Temp").GetAttribute("Drive_IsStandardMode")?.AsString();
        }

        /// <summary>
        /// Row one moves a standard drive (YES) to expert: NO is written, the tab is shown and
        /// Status.hidden is "false". Row two starts from lowercase "no", so it also expects the
        /// mode to be matched without regard to case.
        /// </summary>
        [Theory]
        [InlineData("YES", "radioBtnExpert", "NO", true, "false")]
        [InlineData("no", "radioBtnStandard", "YES", false, "true")]
        public void PickingTheOtherModeSwitchesTheDrive(string mode, string button, string written, bool scopeShown, string hidden)
        {
            Run(mode, button);

            Assert.Equal(written, TempMode());
            Assert.True(device.ModeChangingBetweenStandardAndExpert);
            Assert.Equal(scopeShown, scopeTabShown);
            Assert.Equal(hidden, functionsManager.functionsProvider.States["SystemFunctions/Oscilloscope/Status.hidden"]);
        }

        /// <summary>
        /// Rows pick the mode already in use (again in mixed case) or cancel. TempMode must still
        /// return the exact string given, which shows the attribute was not rewritten.
        /// </summary>
        [Theory]
        [InlineData("yes", "radioBtnStandard")]
        [InlineData("NO", "radioBtnExpert")]
        [InlineData("YES", null)]
        public void PickingTheModeInUseOrCancellingChangesNothing(string mode, string button)
        {
            Run(mode, button);

            Assert.True(dialogShown);
            Assert.Equal(mode, TempMode());
            Assert.False(device.ModeChangingBetweenStandardAndExpert);
            Assert.Null(scopeTabShown);
            // Empty means ChangeFunctionState was never called.
            Assert.Empty(functionsManager.functionsProvider.States);
        }

        [Fact]
        public void WithoutTheAttributeNoDialogOpens()
        {
            // A changing button is named, so only the missing dialog can keep the drive unchanged.
            Run(null, "radioBtnExpert");

            Assert.False(dialogShown);
            Assert.Null(TempMode());
            Assert.False(device.ModeChangingBetweenStandardAndExpert);
        }

        /// <summary>
        /// Calls the functions manager directly, without the service. The bool passed as user data
        /// must come back unchanged after OK, so the dialog has to preselect the matching button
        /// and return it.
        /// </summary>
        [Theory]
        [InlineData(true, "radioBtnStandard")]
        [InlineData(false, "radioBtnExpert")]
        public void DialogChecksTheGivenModeAndReturnsIt(bool standard, string checkedButton)
        {
            bool checkedWhenShown = false;
            dialog.Shown += (sender, e) =>
            {
                // Read before clicking OK, because the preselection is what is being checked.
                checkedWhenShown = ((RadioButton)dialog.Controls[checkedButton]).Checked;
                ((Button)dialog.AcceptButton).PerformClick();
                CancelUnlessValidated();
            };

            Assert.Equal(new object[] { standard }, functionsManager.DisplayComplexDialogBox("ChangeModeType", standard));
            Assert.True(checkedWhenShown);
        }
    }
}
