using GUILibraryInterfaces.Common.Resources;
using GUILibraryInterfaces.Common;

namespace Nano3ChangeModeType.src
{
    partial class Nano3ChangeModeType
    {
        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur de composants

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Nano3ChangeModeType));
            this.radioBtnStandard = new System.Windows.Forms.RadioButton();
            this.radioBtnExpert = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // 
            // radioBtnStandard
            // 
            resources.ApplyResources(this.radioBtnStandard, "radioBtnStandard");
            this.radioBtnStandard.Name = "radioBtnStandard";
            this.radioBtnStandard.TabStop = true;
            this.radioBtnStandard.UseVisualStyleBackColor = true;
            // 
            // radioBtnExpert
            // 
            resources.ApplyResources(this.radioBtnExpert, "radioBtnExpert");
            this.radioBtnExpert.Name = "radioBtnExpert";
            this.radioBtnExpert.TabStop = true;
            this.radioBtnExpert.UseVisualStyleBackColor = true;
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.radioBtnExpert);
            this.Controls.Add(this.radioBtnStandard);
            this.DialogBoxStyle = GUILibraryInterfaces.DialogBox.DialogBoxStyle.Modal;
            this.Name = "ChangeModeType";
            this.PSBackColor.AttributeName = "";
            this.PSBackColor.AttributeType = "";
            this.PSBackColor.Operation = GUILibraryInterfaces.Common.PropertyModel.OperationValue.None;
            this.PSVisible.AttributeName = "";
            this.PSVisible.AttributeType = "";
            this.PSVisible.Operation = GUILibraryInterfaces.Common.PropertyModel.OperationValue.None;
            this.PSWidgetIdentifer.AttributeName = "";
            this.PSWidgetIdentifer.AttributeType = "";
            this.PSWidgetIdentifer.Operation = GUILibraryInterfaces.Common.PropertyModel.OperationValue.None;
            this.Controls.SetChildIndex(this.radioBtnStandard, 0);
            this.Controls.SetChildIndex(this.radioBtnExpert, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.RadioButton radioBtnStandard;
        private System.Windows.Forms.RadioButton radioBtnExpert;
    }
}
