/*
 * Drives a seven-step import wizard. It opens the local database named by the registry, unpacks a
 * chosen package and shows its name, manufacturer and description. It then lets the user tick
 * components in a tree, pick a standard and a language, and runs the import on a BackgroundWorker.
 * The work for each step runs in the Next handler when that step is left, so the following screen
 * is filled before it shows; Back restores button states. Step indexes are cast to and from Telas,
 * so Telas, the designer's step order and telaAtual must stay aligned. Errors become an
 * ImportWizardException whose Tipo picks the localized text on the closing step.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using WizardBase;
using QCImportWizard.Exceptions;

namespace QCImportWizard
{
    public partial class FrmWizard : Form
    {
        /// <summary>
        /// Replaced each time the first step is left, with the earlier instance disposed first, and
        /// disposed again on Finish.
        /// </summary>
        private CDatabaseQC _databaseQC;
        /// <summary>
        /// Built from the chosen file when the package step is left; its QC model feeds both the
        /// component tree and the importer.
        /// </summary>
        private CPacote _package;
        /// <summary>
        /// Loaded in the constructor; it supplies the database location, the message set and the
        /// preferred language key.
        /// </summary>
        private CRegistro _registro;
        /// <summary>
        /// Localized text source; every caption, label and result message on the form is looked up
        /// through it.
        /// </summary>
        private CMensagens _mensagens;
        /// <summary>
        /// Created only when the import starts, so it stays null if the wizard is cancelled or
        /// fails earlier.
        /// </summary>
        private BackgroundWorker _workerImp;
        /// <summary>
        /// Index of the step most recently left through Next; the Back handler decrements it, so
        /// after one Next from Inicio and one Back it is -1.
        /// </summary>
        private Telas telaAtual = Telas.Inicio;
        /// <summary>
        /// Re-entrancy guard: setting Checked inside the check handlers raises AfterCheck again,
        /// and this flag makes those nested calls return at once.
        /// </summary>
        bool bAtualizando = false;

        /// <summary>
        /// Registry must load before language, because carregaLinguagem reads the message set from
        /// _registro.
        /// </summary>
        public FrmWizard()
        {
            InitializeComponent();
            carregaRegistro();
            carregaLinguagem();
            
        }
        /// <summary>
        /// Runs before the control moves on, so the index read here is still the step whose Next
        /// was pressed.
        /// </summary>
        private void wizardControl2_NextButtonClick(object sender, GenericCancelEventArgs<WizardControl> tArgs)
        {
            // Saved so a later Back can work out which step it is returning from.
            telaAtual = (Telas)wizardControl2.CurrentStepIndex;

            try
            {
                switch ((Telas)wizardControl2.CurrentStepIndex)
                {
                    case Telas.Inicio:
                        // Going back to the start and pressing Next again reopens the database, so
                        // the previous one is released first.
                        if (_databaseQC != null)
                            _databaseQC.dispose();
                        _databaseQC = new CDatabaseQC(_registro.getDatabaseLocal());
                        setCursorWait();
                        _databaseQC.load();
                        setCursorNormal();
                        // Clears the file box and disables Next until an existing file is named.
                        iniciaStepPack();
                        break;
                    case Telas.EscolhaPacote:
                        // May throw for an unreadable package; the catches below then jump to the
                        // closing step.
                        carregaPacote();
                        break;
                    case Telas.InfoPacote:
                        // Repaints the items step before loadDatabase, which can take a while,
                        // runs.
                        wizardControl2.WizardSteps[(int)Telas.EscolhaItens].Update();
                        _package.loadDatabase();
                        CMontadoraTree montadoraTree = new CMontadoraTree(_package.QC, trvComponents, _mensagens);
                        // Fills trvComponents from the package model; the check and expand
                        // handlers below rely on each node's Tag being an EItem.
                        montadoraTree.montaTree();
                        _package.QC.PastaRaiz.TreeNode.Expand();
                        break;
                    case Telas.EscolhaItens:
                        // If the database lists no standards, setting SelectedIndex to 0 throws,
                        // and the general catch below handles it.
                        carregaCombosInfo();
                        break;
                    case Telas.EscolhaInfo:
                        // The root folder's description becomes the localized "imported" word plus
                        // the current time in day/month/year hour:minute:second form.
                        _package.QC.PastaRaiz.Descricao = _mensagens.getMessage(TipoMensagens.Folders.Imported) + " " + DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss");
                        _workerImp = new BackgroundWorker();
                        _workerImp.DoWork += new DoWorkEventHandler(_workerImp_DoWork);
                        _workerImp.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_workerImp_RunWorkerCompleted);
                        // The standard and language keys are read here on the UI thread and handed
                        // to the worker inside the CImportador. A combo with no selection makes
                        // this line throw, and the general catch below handles it.
                        _workerImp.RunWorkerAsync(new CImportador(_package.QC, _databaseQC, ((ENorma)cbStandard.SelectedItem).Key, ((ELinguagem)cmbBoxLangs.SelectedItem).Key));
                        // Set before the import ends so the success text is already in place; the
                        // completion handler only overwrites it on failure.
                        lblFinished.Text = _mensagens.getMessage(TipoMensagens.Messages.Finished);
                        // Back, Next and Cancel are locked while the worker runs, so the only way
                        // on is the completion handler.
                        iniciaStepImp();
                        break;
                    case Telas.Importacao:
                        break;
                    case Telas.Final:
                        break;
                }
            }
            catch (ImportWizardException tEx)
            {
                // Shows the localized text for the exception's Tipo on the closing step.
                forcaFinal(tEx);
            }
            catch (Exception tEx)
            {
                // Any other exception is replaced by a default ImportWizardException, so its Tipo
                // selects the message.
                ImportWizardException tIwx = new ImportWizardException();
                forcaFinal(tIwx);
            }
        }

               
        /// <summary>
        /// Raised on the UI thread once the worker ends, whatever the outcome.
        /// </summary>
        private void _workerImp_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Jumps straight to the last step, which is index 6 for the seven steps set up in the
            // designer.
            wizardControl2.CurrentStepIndex = wizardControl2.WizardSteps.Count - 1;
            wizardControl2.Update();
            iniciaStepFinish();
            
            // A null Result means success, and the text set when the import started stays;
            // otherwise Result holds the ImportWizardException stored by DoWork.
            if (e.Result != null)
            {
                lblFinished.Text = _mensagens.getMessage(((ImportWizardException)e.Result).Tipo);
            }
        }

        /// <summary>
        /// Runs off the UI thread; failures are returned through e.Result instead of being thrown,
        /// so the completion handler can report them.
        /// </summary>
        private void _workerImp_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                CImportador cImp = (CImportador)e.Argument;
                
                setCursorWait();
                cImp.importaPacote();
                setCursorNormal();
                
                e.Result = null;
            }
            catch (ImportWizardException tEx)
            {
                e.Result = tEx;
            }
            catch (Exception tEx)
            {
                // Other exception types are reduced to a default ImportWizardException so the
                // completion handler can always cast Result.
                e.Result = new ImportWizardException();
            }
        }

        /// <summary>
        /// Both lists are cleared first so that going back and returning to this step does not
        /// duplicate entries.
        /// </summary>
        private void  carregaCombosInfo()
        {
            cbStandard.Items.Clear();
            cmbBoxLangs.Items.Clear();
            foreach ( ENorma tNorma in  _databaseQC.Normas.Values)
            {
                cbStandard.Items.Add(tNorma);
            }
                        
            cbStandard.SelectedIndex = 0;

            int tKeyLib = _registro.LinguageCorrenteLib;
            foreach (ELinguagem tLang in _databaseQC.Linguagens.Values)
            {
                // Only languages flagged as active are offered; the registry's current library
                // language key is used to choose the initial selection.
                if(tLang.Ativada)
                {
                    cmbBoxLangs.Items.Add(tLang);
                    if (tLang.Key == tKeyLib)
                        cmbBoxLangs.SelectedIndex = cmbBoxLangs.Items.Count-1;
                }
            }
        }

        /// <summary>
        /// An earlier package is disposed when the user goes back and picks another file. The three
        /// labels read properties that exist only after loadInfoPackage has run.
        /// </summary>
        public void carregaPacote()
        {
             if (_package != null)
                 _package.dispose();
             _package = new CPacote(txtPckFileName.Text);
             _package.descompact();
             _package.loadInfoPackage();

             lblDescrContent.Text = _package.Description;
             lblManufContent.Text = _package.Manufacturer;
             lblNameContent.Text = _package.Name;
        }

        public void carregaRegistro()
        {
            CLog.getInstance().writeLog("Carregando registro...");
            _registro = new CRegistroXml();
            _registro.load();
            CLog.getInstance().writeLog("Registro carregado com sucesso...");
        }

        /// <summary>
        /// Needs _registro already loaded, and sets the texts of the buttons, the step titles and
        /// subtitles, the closing title and every label.
        /// </summary>
        public void carregaLinguagem()
        {
            CLog.getInstance().writeLog("Carregando linguagem");
            _mensagens = _registro.LinguagemQC;
            _mensagens.load();

            wizardControl2.NextButtonText = _mensagens.getMessage(TipoMensagens.Buttons.Next);
            wizardControl2.CancelButtonText = _mensagens.getMessage(TipoMensagens.Buttons.Cancel);
            wizardControl2.FinishButtonText = _mensagens.getMessage(TipoMensagens.Buttons.Finish);
            wizardControl2.BackButtonText = _mensagens.getMessage(TipoMensagens.Buttons.Back);

            // The Telas values below follow the order in which the designer adds WizardSteps, so
            // reordering the steps there means reordering Telas too.
            this.Text = _mensagens.getMessage(TipoMensagens.Forms.Title);
            
            ((StartStep)wizardControl2.WizardSteps[(int)Telas.Inicio]).Title = _mensagens.getMessage(TipoMensagens.Steps.Start, TipoMensagens.Text.Title);
            ((StartStep)wizardControl2.WizardSteps[(int)Telas.Inicio]).Subtitle = _mensagens.getMessage(TipoMensagens.Steps.Start, TipoMensagens.Text.Subtitle);

            ((IntermediateStep)wizardControl2.WizardSteps[(int)Telas.EscolhaPacote]).Title = _mensagens.getMessage(TipoMensagens.Steps.BrowsePackage, TipoMensagens.Text.Title);
            ((IntermediateStep)wizardControl2.WizardSteps[(int)Telas.EscolhaPacote]).Subtitle = _mensagens.getMessage(TipoMensagens.Steps.BrowsePackage, TipoMensagens.Text.Subtitle);

            ((IntermediateStep)wizardControl2.WizardSteps[(int)Telas.InfoPacote]).Title = _mensagens.getMessage(TipoMensagens.Steps.InfoPackage, TipoMensagens.Text.Title);
            ((IntermediateStep)wizardControl2.WizardSteps[(int)Telas.InfoPacote]).Subtitle = _mensagens.getMessage(TipoMensagens.Steps.InfoPackage, TipoMensagens.Text.Subtitle);

            ((IntermediateStep)wizardControl2.WizardSteps[(int)Telas.EscolhaItens]).Title = _mensagens.getMessage(TipoMensagens.Steps.SelectItems, TipoMensagens.Text.Title);
            ((IntermediateStep)wizardControl2.WizardSteps[(int)Telas.EscolhaItens]).Subtitle = _mensagens.getMessage(TipoMensagens.Steps.SelectItems, TipoMensagens.Text.Subtitle);

            ((IntermediateStep)wizardControl2.WizardSteps[(int)Telas.EscolhaInfo]).Title = _mensagens.getMessage(TipoMensagens.Steps.SelectStandard, TipoMensagens.Text.Title);
            ((IntermediateStep)wizardControl2.WizardSteps[(int)Telas.EscolhaInfo]).Subtitle = _mensagens.getMessage(TipoMensagens.Steps.SelectStandard, TipoMensagens.Text.Subtitle);

            ((IntermediateStep)wizardControl2.WizardSteps[(int)Telas.Importacao]).Title = _mensagens.getMessage(TipoMensagens.Steps.ImportingItems, TipoMensagens.Text.Title );
            ((IntermediateStep)wizardControl2.WizardSteps[(int)Telas.Importacao]).Subtitle = "" ;
                        
            
            // Only the success title is set here; failure and cancel paths change just
            // lblFinished.
            lblFinishTitle.Text = _mensagens.getMessage(TipoMensagens.Steps.FinishedSuccess, TipoMensagens.Text.Title);

            CLog.getInstance().writeLog("Carregando labels");
            lblTxtSelectFile.Text = _mensagens.getMessage(TipoMensagens.Labels.SelectPackage);
            lblName.Text = _mensagens.getMessage(TipoMensagens.Labels.Name);
            lblDescr.Text = _mensagens.getMessage(TipoMensagens.Labels.Description);
            lblManuf.Text = _mensagens.getMessage(TipoMensagens.Labels.Manufacturer);
            lblStandard.Text = _mensagens.getMessage(TipoMensagens.Labels.SelectStandard);
            lblLang.Text = _mensagens.getMessage(TipoMensagens.Labels.SelectLanguage);
            lblItens.Text = _mensagens.getMessage(TipoMensagens.Labels.SelectSymbols);
            CLog.getInstance().writeLog("Fim linguagem");
        }

        /// <summary>
        /// Setting the text box raises TextChanged, which validates the chosen path and enables
        /// Next.
        /// </summary>
        private void btnSearchFileName_Click(object sender, EventArgs e)
        {
            OpenFileDialog fld = new OpenFileDialog();
            if (fld.ShowDialog(this) == DialogResult.OK)
            {
                txtPckFileName.Text = fld.FileName;
            }
        }

        /// <summary>
        /// Next is allowed only when the text names an existing file; an empty or partly typed path
        /// leaves it disabled.
        /// </summary>
        private void txtPckFileName_TextChanged(object sender, EventArgs e)
        {
            if (System.IO.File.Exists(txtPckFileName.Text))
            {
                wizardControl2.NextButtonEnabled = true;
            }
            else
            {
                wizardControl2.NextButtonEnabled = false;
            }
        }

        /// <summary>
        /// Recursively gives every descendant node the same check state, keeping each node's
        /// EItem.Marcado equal to its Checked flag.
        /// </summary>
        private void CheckNodes(TreeNode pobjNode, bool pbnlCheck)
        {
            foreach (TreeNode tCurNode in pobjNode.Nodes)
            {
                tCurNode.Checked = pbnlCheck;
                ((EItem)(tCurNode.Tag)).Marcado = pbnlCheck;
                CheckNodes(tCurNode, pbnlCheck);
            }
        }

        /// <summary>
        /// One user click updates the node, all its descendants and then its ancestors; the flag
        /// blocks the AfterCheck events those changes raise.
        /// </summary>
        private void trvComponents_AfterCheck(object sender, TreeViewEventArgs e)
        {
            if (!bAtualizando)
            {
                bAtualizando = true;
                ((EItem)(e.Node.Tag)).Marcado = e.Node.Checked;
                CheckNodes(e.Node, e.Node.Checked);
                checkNodesParent(e.Node, true);
                bAtualizando = false;
            }
        }

        /// <summary>
        /// A parent ends up checked only if all of its children are checked. For example, with
        /// children A checked and B unchecked the parent is cleared; checking B sets it, and the
        /// test repeats one level up to the root.
        /// </summary>
        private void checkNodesParent(TreeNode pNode, bool pBlnCheck)
        {
            if (pNode.Parent != null)
            {
                Boolean blnCheck = true;
                for (TreeNode tNode = pNode.Parent.FirstNode; tNode != null; tNode = tNode.NextNode)
                {
                    blnCheck &= tNode.Checked;
                }
                ((EItem)(pNode.Parent.Tag)).Marcado = blnCheck;
                pNode.Parent.Checked = blnCheck;
                checkNodesParent(pNode.Parent, blnCheck);
            }
        }

        private void forcaFinal(ImportWizardException pError)
        {
            goToFinal(_mensagens.getMessage(pError.Tipo));
        }
        /// <summary>
        /// Calls iniciaStepFinish so Next is enabled and Cancel hidden, moves to the index two
        /// below the step count, then shows the message.
        /// </summary>
        private void goToFinal(String pMsg)
        {
            iniciaStepFinish();
            wizardControl2.CurrentStepIndex = wizardControl2.WizardSteps.Count - 2;
            lblFinished.Text = pMsg;
        }

        /// <summary>
        /// Only a Yes answer jumps to the last step, hides Cancel and shows the localized cancelled
        /// message; No leaves the wizard as it was.
        /// </summary>
        private void wizardControl2_CancelButtonClick(object sender, EventArgs e)
        {
            if (MessageBox.Show(_mensagens.getMessage(TipoMensagens.Messages.CancelConfirm), this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                wizardControl2.CurrentStepIndex = wizardControl2.WizardSteps.Count-1;
                iniciaStepFinish();
                lblFinished.Text = _mensagens.getMessage(TipoMensagens.Messages.Canceled);
            }
        }

        /// <summary>
        /// Only folder nodes switch icons; component nodes keep theirs. AfterCollapse below
        /// restores the closed-folder image.
        /// </summary>
        private void trvComponents_AfterExpand(object sender, TreeViewEventArgs e)
        {
            if (((EItem)(e.Node.Tag)).Tipo == Tipo.Pasta)
            {
                e.Node.ImageIndex = ((EItem)(e.Node.Tag)).ImagemExpandido;
            }
        }

        private void trvComponents_AfterCollapse(object sender, TreeViewEventArgs e)
        {
            if (((EItem)(e.Node.Tag)).Tipo == Tipo.Pasta)
            {
                e.Node.ImageIndex = ((EItem)(e.Node.Tag)).Imagem;
            }
        }

        private void trvComponents_AfterSelect(object sender, TreeViewEventArgs e)
        {
        }
        /// <summary>
        /// Copies the folder's current open or closed icon into SelectedImageIndex, so selecting it
        /// does not show the tree's default selected image, index 0.
        /// </summary>
        private void trvComponents_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            if (((EItem)(e.Node.Tag)).Tipo == Tipo.Pasta)
            {
                e.Node.SelectedImageIndex = e.Node.ImageIndex;
            }
        }

        /// <summary>
        /// Releases whatever was created along the way, skipping objects that were never built,
        /// before closing the form.
        /// </summary>
        private void wizardControl2_FinishButtonClick(object sender, EventArgs e)
        {
            if (_databaseQC != null)
                _databaseQC.dispose();
            if (_package != null)
                _package.dispose();
            if (_workerImp != null)
                _workerImp.Dispose();

            this.Close();
        }

        private void iniciaStepStart()
        {
            wizardControl2.BackButtonEnabled = false;
            wizardControl2.NextButtonEnabled = true;
        }

        private void iniciaStepImp()
        {
            lblImporting.Text = _mensagens.getMessage(TipoMensagens.Labels.Importing);
            wizardControl2.BackButtonEnabled = false;
            wizardControl2.NextButtonEnabled = false;
            wizardControl2.CancelButtonEnabled = false;
        }
        
        /// <summary>
        /// Clearing the text may not raise TextChanged if the box was already empty, so Next is
        /// also disabled here.
        /// </summary>
        private void iniciaStepPack()
        {
            txtPckFileName.Text = "";
            wizardControl2.NextButtonEnabled = false;
            wizardControl2.BackButtonEnabled = true;
        }
        private void iniciaStepIntermediate()
        {
            wizardControl2.NextButtonEnabled = true;
            wizardControl2.BackButtonEnabled = true;
            wizardControl2.CancelButtonEnabled = true;
        }
        /// <summary>
        /// Used for every ending (success, failure and cancel): Back is disabled, Next is enabled,
        /// and Cancel is disabled and hidden.
        /// </summary>
        private void iniciaStepFinish()
        { 
            wizardControl2.BackButtonEnabled = false;
            wizardControl2.NextButtonEnabled = true;
            wizardControl2.CancelButtonEnabled = false;
            wizardControl2.CancelButtonVisible = false;
        }

        private void wizardControl2_BackButtonClick(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // telaAtual holds the step before the current one (set by Next, stepped back here), so
            // telaAtual + 1 is the step being left, and each case prepares the buttons for the
            // step before it.
            wizardControl2.CurrentStepIndex = (int)telaAtual + 1;
            telaAtual--;
            // For example, after Next from Inicio and then Back, the index becomes 1 and telaAtual
            // becomes -1. EscolhaPacote then calls iniciaStepStart, which disables Back on the
            // start page.
            switch ((Telas)wizardControl2.CurrentStepIndex)
            {
                case Telas.EscolhaPacote:
                    iniciaStepStart();
                    break;
                case Telas.InfoPacote:
                    iniciaStepPack();
                    break;
                case Telas.EscolhaItens:
                case Telas.EscolhaInfo:
                    iniciaStepIntermediate();
                    break;
                case Telas.Importacao:
                case Telas.Final:
                    break;
            }
        }

        private void wizardControl2_NextButtonClick(object sender)
        {
        }

        /// <summary>
        /// Shows the wait cursor around long database or import work; setCursorNormal restores the
        /// arrow.
        /// </summary>
        private void setCursorWait()
        {
            Cursor.Current = Cursors.WaitCursor;
            Cursor.Show();
        }
        private void setCursorNormal()
        {
            Cursor.Current = Cursors.Arrow;
            Cursor.Show();
        }

        private void startStep1_Click(object sender, EventArgs e)
        {

        }

        private void wizardControl2_Click(object sender, EventArgs e)
        {

        }
    }
}
