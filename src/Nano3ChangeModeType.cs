/*
 * Modal dialog with standard and expert radio buttons. SetUserData checks the button matching the
 * boolean it receives, and ValidateDialog writes the user's choice back as a boolean into the
 * first slot of Result.
 */
using System.Windows.Forms;
using DD.FM.DeviceDisplay;
using ParametersManager;
using PropertyGridUtilities;
using GUILibraryInterfaces.Common;
using Localization;
using GUILibraryInterfaces.DialogBox;

namespace Nano3ChangeModeType.src
{
    public partial class Nano3ChangeModeType : PSDialogBoxStandard
    {
        public Nano3ChangeModeType()
        {
            InitializeComponent();
        }

        public override void SetUserData(params object[] userData)
        {
            // userData[0] must be a bool; anything else makes the cast throw.
            bool isStandard = (bool)userData[0];

            // Initialize mode radio buttons
            if (isStandard)
            {
                radioBtnStandard.Checked = true;
            }
            else
            {
                radioBtnExpert.Checked = true;
            }
            base.SetUserData(userData);
        }

        protected override bool ValidateDialog()
        {
            bool isStandard = false;

            // The result is standard only when its button alone is checked; otherwise it is
            // expert.
            if (radioBtnStandard.Checked && !radioBtnExpert.Checked)
            {
                isStandard = true;
            }

            ((object[])Result)[0] = isStandard;

            return true;
        }
    }
}
