namespace QCImportWizard
{
    partial class FrmWizard
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmWizard));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.wizardControl2 = new WizardBase.WizardControl();
            this.startStep1 = new WizardBase.StartStep();
            this.intermediateStep2 = new WizardBase.IntermediateStep();
            this.lblTxtSelectFile = new System.Windows.Forms.Label();
            this.btnSearchFileName = new System.Windows.Forms.Button();
            this.txtPckFileName = new System.Windows.Forms.TextBox();
            this.intermediateStep3 = new WizardBase.IntermediateStep();
            this.lblDescrContent = new System.Windows.Forms.Label();
            this.lblManufContent = new System.Windows.Forms.Label();
            this.lblNameContent = new System.Windows.Forms.Label();
            this.lblDescr = new System.Windows.Forms.Label();
            this.lblManuf = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.intermediateStep1 = new WizardBase.IntermediateStep();
            this.lblItens = new System.Windows.Forms.Label();
            this.trvComponents = new System.Windows.Forms.TreeView();
            this.intermediateStep4 = new WizardBase.IntermediateStep();
            this.cmbBoxLangs = new System.Windows.Forms.ComboBox();
            this.lblLang = new System.Windows.Forms.Label();
            this.cbStandard = new System.Windows.Forms.ComboBox();
            this.lblStandard = new System.Windows.Forms.Label();
            this.intermediateStep5 = new WizardBase.IntermediateStep();
            this.lblImporting = new System.Windows.Forms.Label();
            this.progBarImport = new System.Windows.Forms.ProgressBar();
            this.finishStep2 = new WizardBase.FinishStep();
            this.lblFinishTitle = new System.Windows.Forms.Label();
            this.lblFinished = new System.Windows.Forms.Label();
            this.intermediateStep2.SuspendLayout();
            this.intermediateStep3.SuspendLayout();
            this.intermediateStep1.SuspendLayout();
            this.intermediateStep4.SuspendLayout();
            this.intermediateStep5.SuspendLayout();
            this.finishStep2.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "pastaclose.png");
            this.imageList1.Images.SetKeyName(1, "pastaopen.png");
            this.imageList1.Images.SetKeyName(2, "Componente.png");
            // 
            // wizardControl2
            // 
            this.wizardControl2.BackButtonEnabled = false;
            this.wizardControl2.BackButtonVisible = true;
            this.wizardControl2.CancelButtonEnabled = true;
            this.wizardControl2.CancelButtonVisible = true;
            this.wizardControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizardControl2.EulaButtonEnabled = true;
            this.wizardControl2.EulaButtonText = "";
            this.wizardControl2.EulaButtonVisible = true;
            this.wizardControl2.HelpButtonEnabled = true;
            this.wizardControl2.HelpButtonVisible = false;
            this.wizardControl2.Location = new System.Drawing.Point(0, 0);
            this.wizardControl2.Name = "wizardControl2";
            this.wizardControl2.NextButtonEnabled = true;
            this.wizardControl2.NextButtonVisible = true;
            this.wizardControl2.Size = new System.Drawing.Size(564, 482);
            this.wizardControl2.WizardSteps.AddRange(new WizardBase.WizardStep[] {
            this.startStep1,
            this.intermediateStep2,
            this.intermediateStep3,
            this.intermediateStep1,
            this.intermediateStep4,
            this.intermediateStep5,
            this.finishStep2});
            this.wizardControl2.Click += new System.EventHandler(this.wizardControl2_Click);
            this.wizardControl2.FinishButtonClick += new System.EventHandler(this.wizardControl2_FinishButtonClick);
            this.wizardControl2.NextButtonClick += new WizardBase.GenericCancelEventHandler<WizardBase.WizardControl>(this.wizardControl2_NextButtonClick);
            this.wizardControl2.BackButtonClick += new System.ComponentModel.CancelEventHandler(this.wizardControl2_BackButtonClick);
            this.wizardControl2.CancelButtonClick += new System.EventHandler(this.wizardControl2_CancelButtonClick);
            // 
            // startStep1
            // 
            this.startStep1.BackColor = System.Drawing.SystemColors.Window;
            this.startStep1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("startStep1.BackgroundImage")));
            this.startStep1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.startStep1.BindingImage = ((System.Drawing.Image)(resources.GetObject("startStep1.BindingImage")));
            this.startStep1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.startStep1.Icon = null;
            this.startStep1.Name = "startStep1";
            this.startStep1.SubtitleAppearence = ((WizardBase.TextAppearence)(resources.GetObject("startStep1.SubtitleAppearence")));
            this.startStep1.Click += new System.EventHandler(this.startStep1_Click);
            // 
            // intermediateStep2
            // 
            this.intermediateStep2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.intermediateStep2.BindingImage = ((System.Drawing.Image)(resources.GetObject("intermediateStep2.BindingImage")));
            this.intermediateStep2.Controls.Add(this.lblTxtSelectFile);
            this.intermediateStep2.Controls.Add(this.btnSearchFileName);
            this.intermediateStep2.Controls.Add(this.txtPckFileName);
            this.intermediateStep2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.intermediateStep2.Name = "intermediateStep2";
            // 
            // lblTxtSelectFile
            // 
            this.lblTxtSelectFile.AutoSize = true;
            this.lblTxtSelectFile.Location = new System.Drawing.Point(54, 181);
            this.lblTxtSelectFile.Name = "lblTxtSelectFile";
            this.lblTxtSelectFile.Size = new System.Drawing.Size(162, 13);
            this.lblTxtSelectFile.TabIndex = 2;
            this.lblTxtSelectFile.Text = "Select the file package to import:";
            // 
            // btnSearchFileName
            // 
            this.btnSearchFileName.Location = new System.Drawing.Point(468, 194);
            this.btnSearchFileName.Name = "btnSearchFileName";
            this.btnSearchFileName.Size = new System.Drawing.Size(41, 23);
            this.btnSearchFileName.TabIndex = 1;
            this.btnSearchFileName.Text = "...";
            this.btnSearchFileName.UseVisualStyleBackColor = true;
            this.btnSearchFileName.Click += new System.EventHandler(this.btnSearchFileName_Click);
            // 
            // txtPckFileName
            // 
            this.txtPckFileName.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.txtPckFileName.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.FileSystem;
            this.txtPckFileName.Location = new System.Drawing.Point(50, 197);
            this.txtPckFileName.Name = "txtPckFileName";
            this.txtPckFileName.Size = new System.Drawing.Size(412, 20);
            this.txtPckFileName.TabIndex = 0;
            this.txtPckFileName.TextChanged += new System.EventHandler(this.txtPckFileName_TextChanged);
            // 
            // intermediateStep3
            // 
            this.intermediateStep3.BindingImage = ((System.Drawing.Image)(resources.GetObject("intermediateStep3.BindingImage")));
            this.intermediateStep3.Controls.Add(this.lblDescrContent);
            this.intermediateStep3.Controls.Add(this.lblManufContent);
            this.intermediateStep3.Controls.Add(this.lblNameContent);
            this.intermediateStep3.Controls.Add(this.lblDescr);
            this.intermediateStep3.Controls.Add(this.lblManuf);
            this.intermediateStep3.Controls.Add(this.lblName);
            this.intermediateStep3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.intermediateStep3.Name = "intermediateStep3";
            // 
            // lblDescrContent
            // 
            this.lblDescrContent.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDescrContent.Location = new System.Drawing.Point(157, 212);
            this.lblDescrContent.Name = "lblDescrContent";
            this.lblDescrContent.Size = new System.Drawing.Size(300, 120);
            this.lblDescrContent.TabIndex = 5;
            this.lblDescrContent.Text = "XXXXX";
            // 
            // lblManufContent
            // 
            this.lblManufContent.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblManufContent.Location = new System.Drawing.Point(157, 189);
            this.lblManufContent.Name = "lblManufContent";
            this.lblManufContent.Size = new System.Drawing.Size(300, 23);
            this.lblManufContent.TabIndex = 4;
            this.lblManufContent.Text = "XXXX";
            // 
            // lblNameContent
            // 
            this.lblNameContent.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNameContent.Location = new System.Drawing.Point(157, 166);
            this.lblNameContent.Name = "lblNameContent";
            this.lblNameContent.Size = new System.Drawing.Size(300, 23);
            this.lblNameContent.TabIndex = 3;
            this.lblNameContent.Text = "XXXX";
            // 
            // lblDescr
            // 
            this.lblDescr.Location = new System.Drawing.Point(51, 212);
            this.lblDescr.Name = "lblDescr";
            this.lblDescr.Size = new System.Drawing.Size(100, 23);
            this.lblDescr.TabIndex = 2;
            this.lblDescr.Text = "Description:";
            this.lblDescr.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblManuf
            // 
            this.lblManuf.Location = new System.Drawing.Point(51, 189);
            this.lblManuf.Name = "lblManuf";
            this.lblManuf.Size = new System.Drawing.Size(100, 23);
            this.lblManuf.TabIndex = 1;
            this.lblManuf.Text = "Manufacturer:";
            this.lblManuf.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblName
            // 
            this.lblName.Location = new System.Drawing.Point(51, 166);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(100, 23);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "Name:";
            this.lblName.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // intermediateStep1
            // 
            this.intermediateStep1.BindingImage = ((System.Drawing.Image)(resources.GetObject("intermediateStep1.BindingImage")));
            this.intermediateStep1.Controls.Add(this.lblItens);
            this.intermediateStep1.Controls.Add(this.trvComponents);
            this.intermediateStep1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.intermediateStep1.Name = "intermediateStep1";
            // 
            // lblItens
            // 
            this.lblItens.AutoSize = true;
            this.lblItens.Location = new System.Drawing.Point(21, 81);
            this.lblItens.Name = "lblItens";
            this.lblItens.Size = new System.Drawing.Size(162, 13);
            this.lblItens.TabIndex = 1;
            this.lblItens.Text = "Select the components to import:";
            // 
            // trvComponents
            // 
            this.trvComponents.CheckBoxes = true;
            this.trvComponents.ImageIndex = 0;
            this.trvComponents.ImageList = this.imageList1;
            this.trvComponents.Location = new System.Drawing.Point(12, 97);
            this.trvComponents.Name = "trvComponents";
            this.trvComponents.SelectedImageIndex = 0;
            this.trvComponents.Size = new System.Drawing.Size(530, 310);
            this.trvComponents.TabIndex = 1;
            this.trvComponents.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.trvComponents_AfterCheck);
            this.trvComponents.AfterCollapse += new System.Windows.Forms.TreeViewEventHandler(this.trvComponents_AfterCollapse);
            this.trvComponents.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.trvComponents_AfterSelect);
            this.trvComponents.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.trvComponents_BeforeSelect);
            this.trvComponents.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.trvComponents_AfterExpand);
            // 
            // intermediateStep4
            // 
            this.intermediateStep4.BindingImage = ((System.Drawing.Image)(resources.GetObject("intermediateStep4.BindingImage")));
            this.intermediateStep4.Controls.Add(this.cmbBoxLangs);
            this.intermediateStep4.Controls.Add(this.lblLang);
            this.intermediateStep4.Controls.Add(this.cbStandard);
            this.intermediateStep4.Controls.Add(this.lblStandard);
            this.intermediateStep4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.intermediateStep4.Name = "intermediateStep4";
            // 
            // cmbBoxLangs
            // 
            this.cmbBoxLangs.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBoxLangs.FormattingEnabled = true;
            this.cmbBoxLangs.Location = new System.Drawing.Point(235, 232);
            this.cmbBoxLangs.Name = "cmbBoxLangs";
            this.cmbBoxLangs.Size = new System.Drawing.Size(176, 21);
            this.cmbBoxLangs.Sorted = true;
            this.cmbBoxLangs.TabIndex = 3;
            // 
            // lblLang
            // 
            this.lblLang.Location = new System.Drawing.Point(62, 235);
            this.lblLang.Name = "lblLang";
            this.lblLang.Size = new System.Drawing.Size(167, 13);
            this.lblLang.TabIndex = 2;
            this.lblLang.Text = "Select the language to import:";
            this.lblLang.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbStandard
            // 
            this.cbStandard.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbStandard.FormattingEnabled = true;
            this.cbStandard.Location = new System.Drawing.Point(235, 186);
            this.cbStandard.Name = "cbStandard";
            this.cbStandard.Size = new System.Drawing.Size(176, 21);
            this.cbStandard.Sorted = true;
            this.cbStandard.TabIndex = 1;
            // 
            // lblStandard
            // 
            this.lblStandard.Location = new System.Drawing.Point(62, 186);
            this.lblStandard.Name = "lblStandard";
            this.lblStandard.Size = new System.Drawing.Size(167, 16);
            this.lblStandard.TabIndex = 0;
            this.lblStandard.Text = "Select the standard to import:";
            this.lblStandard.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // intermediateStep5
            // 
            this.intermediateStep5.BindingImage = ((System.Drawing.Image)(resources.GetObject("intermediateStep5.BindingImage")));
            this.intermediateStep5.Controls.Add(this.lblImporting);
            this.intermediateStep5.Controls.Add(this.progBarImport);
            this.intermediateStep5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.intermediateStep5.Name = "intermediateStep5";
            // 
            // lblImporting
            // 
            this.lblImporting.AutoSize = true;
            this.lblImporting.Location = new System.Drawing.Point(14, 191);
            this.lblImporting.Name = "lblImporting";
            this.lblImporting.Size = new System.Drawing.Size(35, 13);
            this.lblImporting.TabIndex = 1;
            this.lblImporting.Text = "label1";
            // 
            // progBarImport
            // 
            this.progBarImport.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            this.progBarImport.Location = new System.Drawing.Point(11, 210);
            this.progBarImport.Name = "progBarImport";
            this.progBarImport.Size = new System.Drawing.Size(541, 23);
            this.progBarImport.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.progBarImport.TabIndex = 0;
            this.progBarImport.UseWaitCursor = true;
            // 
            // finishStep2
            // 
            this.finishStep2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("finishStep2.BackgroundImage")));
            this.finishStep2.BindingImage = ((System.Drawing.Image)(resources.GetObject("finishStep2.BindingImage")));
            this.finishStep2.Controls.Add(this.lblFinishTitle);
            this.finishStep2.Controls.Add(this.lblFinished);
            this.finishStep2.Cursor = System.Windows.Forms.Cursors.Default;
            this.finishStep2.Name = "finishStep2";
            // 
            // lblFinishTitle
            // 
            this.lblFinishTitle.AutoSize = true;
            this.lblFinishTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFinishTitle.Location = new System.Drawing.Point(178, 38);
            this.lblFinishTitle.Name = "lblFinishTitle";
            this.lblFinishTitle.Size = new System.Drawing.Size(129, 24);
            this.lblFinishTitle.TabIndex = 1;
            this.lblFinishTitle.Text = "lblFinishTitle";
            // 
            // lblFinished
            // 
            this.lblFinished.AutoSize = true;
            this.lblFinished.Location = new System.Drawing.Point(179, 107);
            this.lblFinished.Name = "lblFinished";
            this.lblFinished.Size = new System.Drawing.Size(0, 13);
            this.lblFinished.TabIndex = 0;
            // 
            // FrmWizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(564, 482);
            this.Controls.Add(this.wizardControl2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(570, 510);
            this.Name = "FrmWizard";
            this.Text = "Form1";
            this.intermediateStep2.ResumeLayout(false);
            this.intermediateStep2.PerformLayout();
            this.intermediateStep3.ResumeLayout(false);
            this.intermediateStep1.ResumeLayout(false);
            this.intermediateStep1.PerformLayout();
            this.intermediateStep4.ResumeLayout(false);
            this.intermediateStep5.ResumeLayout(false);
            this.intermediateStep5.PerformLayout();
            this.finishStep2.ResumeLayout(false);
            this.finishStep2.PerformLayout();
            this.ResumeLayout(false);
        }

        private WizardBase.WizardControl wizardControl2;
        private WizardBase.StartStep startStep1;
        private WizardBase.IntermediateStep intermediateStep2;
        private WizardBase.FinishStep finishStep2;
        private System.Windows.Forms.TextBox txtPckFileName;
        private System.Windows.Forms.Button btnSearchFileName;
        private WizardBase.IntermediateStep intermediateStep1;
        private System.Windows.Forms.TreeView trvComponents;
        private WizardBase.IntermediateStep intermediateStep3;
        private System.Windows.Forms.Label lblTxtSelectFile;
        private System.Windows.Forms.Label lblDescr;
        private System.Windows.Forms.Label lblManuf;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblDescrContent;
        private System.Windows.Forms.Label lblManufContent;
        private System.Windows.Forms.Label lblNameContent;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Label lblItens;
        private System.Windows.Forms.Label lblFinished;
        private WizardBase.IntermediateStep intermediateStep4;
        private System.Windows.Forms.ComboBox cbStandard;
        private System.Windows.Forms.Label lblStandard;
        private WizardBase.IntermediateStep intermediateStep5;
        private System.Windows.Forms.ProgressBar progBarImport;
        private System.Windows.Forms.Label lblImporting;
        private System.Windows.Forms.Label lblFinishTitle;
        private System.Windows.Forms.ComboBox cmbBoxLangs;
        private System.Windows.Forms.Label lblLang;
    }
}
