/*
 * These tests cover startup. CRegistroXml reads the registration file, and the registered values
 * pick the database type, the library language and the message class for the wizard's language.
 * The tests also check the errors thrown when the registration, its file or a key is missing.
 */
using System.Windows.Forms;
using QCImportWizard;
using QCImportWizard.Database;
using QCImportWizard.Exceptions;
using Xunit;

public class WizardStartTests
{
    [Fact]
    public void StartShowsTheWizardInTheRegisteredLanguage()
    {
        using (QCFixture qc = new QCFixture())
        {
            qc.Register("MDB", "2");
            using (FrmWizard wizard = new FrmWizard())
            {
                Assert.Equal("QC Import Wizard", wizard.Text);
                Assert.Equal("Select the file package to import:", QCFixture.Field<Label>(wizard, "lblTxtSelectFile").Text);
                Assert.Equal("Choose the package", QCFixture.Field<WizardBase.WizardControl>(wizard, "wizardControl2").WizardSteps[1].Title);
            }
            qc.Register("MDB", "1");
            using (FrmWizard wizard = new FrmWizard())
                Assert.Equal("Assistente de Importação do QC", wizard.Text);
        }
    }

    [Fact]
    public void StartWithoutRegistrationThrowsQcNotFound()
    {
        using (QCFixture qc = new QCFixture())
        {
            QCFixture.Unregister();
            Assert.Throws<QcNotFoundException>(() => new FrmWizard());
            // The key is there but its QCREG file is not.
            qc.Register("MDB", "2");
            // The registration is present but its QCREG1.xml is deleted from the common
            // application data folder, so load alone fails.
            System.IO.File.Delete(System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData), "QC", "QCREG1.xml"));
            Assert.Throws<QcNotFoundException>(() => new CRegistroXml().load());
        }
    }

    [Fact]
    public void RegistrationRules()
    {
        using (QCFixture qc = new QCFixture())
        {
            // These values are expected to give library language 1, English messages and
            // SqlServer.
            qc.Register("SQLSERVER", "5", "0");
            CRegistroXml registro = new CRegistroXml();
            registro.load();
            Assert.Equal(1, registro.LinguageCorrenteLib);
            Assert.IsType<CMensagensEn>(registro.LinguagemQC);
            Assert.Equal(CDatabase.TipoDb.SqlServer, registro.DatabaseType);
            // Asking getValue for a key the file lacks throws XmlIncorrectException.
            Assert.Throws<XmlIncorrectException>(() => QCFixture.Call(registro, "getValue", "Missing"));

            qc.Register("MDB", "1", "3");
            registro = new CRegistroXml();
            registro.load();
            Assert.Equal(3, registro.LinguageCorrenteLib);
            Assert.IsType<CMensagensBr>(registro.LinguagemQC);
            Assert.Equal(CDatabase.TipoDb.Access, registro.DatabaseType);
        }
        Assert.Throws<InvalidDatabaseException>(() => CDatabase.getType("mdb"));
    }

    [Fact]
    public void MessagesReadTitleAgainstSubtitleAndRefuseAMissingKey()
    {
        CMensagens mensagens = new CMensagensEn();
        // load must run before getMessage, which picks title or subtitle text for the same step.
        mensagens.load();
        Assert.Equal("Choose the package", mensagens.getMessage(QCImportWizard.TipoMensagens.Steps.BrowsePackage, QCImportWizard.TipoMensagens.Text.Title));
        Assert.Equal("Select the package file to import.", mensagens.getMessage(QCImportWizard.TipoMensagens.Steps.BrowsePackage, QCImportWizard.TipoMensagens.Text.Subtitle));
        Assert.Equal("The package is invalid.", mensagens.getMessage(QCImportWizard.TipoMensagens.enExceptions.InvalidPackage));
        // A Buttons value with no message throws instead of returning empty text.
        Assert.Throws<XmlIncorrectException>(() => mensagens.getMessage((QCImportWizard.TipoMensagens.Buttons)9));
    }
}
