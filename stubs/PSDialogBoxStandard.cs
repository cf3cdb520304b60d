// Stand-in for the host's GUI library (GUILibraryInterfaces, PropertyGridUtilities, Localization):
// the standard dialog box, a Form with OK and Cancel, and the widget property models.
using System.Windows.Forms;
using GUILibraryInterfaces.Common;

namespace GUILibraryInterfaces.Common
{
    public class PropertyModel
    {
        public enum OperationValue
        {
            None
        }

        public string AttributeName { get; set; }

        public string AttributeType { get; set; }

        public OperationValue Operation { get; set; }
    }
}

namespace GUILibraryInterfaces.Common.Resources
{
}

namespace PropertyGridUtilities
{
}

namespace Localization
{
}

namespace GUILibraryInterfaces.DialogBox
{
    public enum DialogBoxStyle
    {
        Modal
    }

    public abstract class PSDialogBoxStandard : Form
    {
        public PSDialogBoxStandard()
        {
            Button ok = new Button { Text = "OK" };
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            // OK closes the dialog box only when ValidateDialog returns true.
            ok.Click += (sender, e) => DialogResult = ValidateDialog() ? DialogResult.OK : DialogResult.None;
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 32, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.AddRange(new Control[] { cancel, ok });
            Controls.Add(buttons);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        public object Result { get; private set; }

        public DialogBoxStyle DialogBoxStyle { get; set; }

        public PropertyModel PSBackColor { get; } = new PropertyModel();

        public PropertyModel PSVisible { get; } = new PropertyModel();

        public PropertyModel PSWidgetIdentifer { get; } = new PropertyModel();

        // Gives Result one entry for each piece of user data, for ValidateDialog to fill.
        public virtual void SetUserData(params object[] userData)
        {
            Result = new object[userData.Length];
        }

        protected abstract bool ValidateDialog();
    }
}
