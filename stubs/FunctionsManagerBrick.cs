// Stand-in for the host's functions manager (DD.FM.Architecture) and its wait box
// (Nano3FunctionsTools): it shows the dialog boxes the host gave it and keeps the functions' states.
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DD.SysDev.Architecture;
using GUILibraryInterfaces.DialogBox;

namespace DD.FM.Architecture
{
    public class FunctionsProvider
    {
        // The value of each state, by group, function and state.
        public Dictionary<string, string> States = new Dictionary<string, string>();

        public void ChangeFunctionState(string group, string function, string state, string value)
        {
            States[group + "/" + function + "/" + state] = value;
        }
    }

    public class FunctionsManagerBrick
    {
        public FunctionsProvider functionsProvider = new FunctionsProvider();

        private readonly PSDialogBoxStandard[] dialogBoxes;

        public FunctionsManagerBrick(params PSDialogBoxStandard[] dialogBoxes)
        {
            this.dialogBoxes = dialogBoxes;
        }

        // Shows the dialog box of that name, modal; its Result when validated, null when cancelled.
        public object[] DisplayComplexDialogBox(string name, params object[] userData)
        {
            PSDialogBoxStandard dialogBox = dialogBoxes.First(box => box.Name == name);
            dialogBox.SetUserData(userData);
            return dialogBox.ShowDialog() == DialogResult.OK ? (object[])dialogBox.Result : null;
        }
    }
}

namespace Nano3FunctionsTools
{
    public class PleaseDialogBoxManager
    {
        private readonly Form waitDialogBox = new Form { Text = "Please wait...", Width = 250, Height = 80 };

        public PleaseDialogBoxManager(SystemDeviceBrick systemDevice)
        {
        }

        public void LaunchWaitDialogBox()
        {
            waitDialogBox.Show();
        }

        public void CloseWaitDialogBox()
        {
            waitDialogBox.Close();
        }
    }
}

namespace DD.FM.DeviceDisplay
{
}
