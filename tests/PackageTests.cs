/*
 * Tests CPacote on its own: unpacking a zip into the temp folder beside the application, reading
 * descr.xml, and loading the package database into folders, components, relations, properties,
 * accessories and contacts.
 */
using System.IO;
using Ionic.Zip;
using QCImportWizard;
using QCImportWizard.Database;
using QCImportWizard.Exceptions;
using Xunit;

public class PackageTests
{
    [Fact]
    public void AnEntryThatLeavesTheFolderIsRefusedBeforeAnythingIsWritten()
    {
        using (QCFixture qc = new QCFixture())
        {
            // The zip goes in the fixture folder, while CPacote extracts into StartupPath/temp.
            string zipPath = Path.Combine(qc.Folder, "evil.zip");
            using (ZipFile zip = new ZipFile())
            {
                zip.AddEntry("descr.xml", "<a/>");
                // descr.xml comes before the bad entry, so finding no descr.xml afterwards shows
                // the entries are all checked before any is written.
                zip.AddEntry("../evil.txt", "x");
                zip.Save(zipPath);
            }
            CPacote pacote = new CPacote(zipPath);
            Assert.Throws<UnableUnzipFileException>(() => pacote.descompact());
            Assert.False(File.Exists(Path.Combine(System.Windows.Forms.Application.StartupPath, "temp", "descr.xml")));
            Assert.False(File.Exists(Path.Combine(System.Windows.Forms.Application.StartupPath, "evil.txt")));
        }
    }

    [Fact]
    public void DescrXmlMissingOrWithAnEmptyFieldIsRefused()
    {
        using (QCFixture qc = new QCFixture())
        {
            CPacote pacote = new CPacote(qc.MakePackage("<package><info><name></name><manufacturer>ACME</manufacturer><description>d</description></info></package>"));
            pacote.descompact();
            pacote.loadInfoPackage();
            Assert.Equal("ACME", pacote.Manufacturer);
            // An empty name does not make loadInfoPackage fail; the Name getter throws, while
            // Manufacturer reads normally.
            Assert.Throws<PackageNotLoadedException>(() => pacote.Name);

            // With descr.xml removed from the unpacked folder, loading the info again throws
            // InvalidPackageException.
            File.Delete(Path.Combine(System.Windows.Forms.Application.StartupPath, "temp", "descr.xml"));
            Assert.Throws<InvalidPackageException>(() => pacote.loadInfoPackage());
            pacote.dispose();
        }
    }

    [Fact]
    public void LoadingLinksFoldersAndBuildsComponentsFromTheirRows()
    {
        using (QCFixture qc = new QCFixture())
        {
            CPacote pacote = new CPacote(qc.MakePackage());
            pacote.descompact();
            pacote.loadDatabase();
            // The package has menu keys 1, 2, 10, 11 and 12; keys 10 to 12 also have BDQC rows, so
            // only 1, 2 and the root 0 stay folders.
            CDatabaseQC qcPack = pacote.QC;

            // Folders whose keys are components' became those components, in their place.
            Assert.Equal(new[] { 0, 1, 2 }, qcPack.Pastas.Keys);
            EPasta motors = qcPack.Pastas[1], small = qcPack.Pastas[2];
            Assert.Same(qcPack.PastaRaiz, motors.Pai);
            Assert.Same(motors, small.Pai);
            // Motors holds Motor A and the Small motors folder.
            Assert.Equal(2, motors.getItensCount());

            EComponente motorA = qcPack.Componentes[10], motorB = qcPack.Componentes[11], contact = qcPack.Componentes[12];
            Assert.Same(motors, motorA.Pai);
            Assert.Equal("Motor A", motorA.Descricao);
            Assert.Same(small, contact.Pai);
            Assert.Equal("Motor", motorA.Relacao.Descricao);
            Assert.Equal("Contact", motorB.Relacao.Descricao);
            Assert.Equal("MOTORA", motorA.DwgEsquematico);
            Assert.True(motorA.InsereListagem);
            Assert.False(motorA.BlocoComposto);
            Assert.Equal(2, motorA.getPropriedadesCount());
            // Property order is not fixed, so the TENSAO value is taken from whichever slot holds
            // it.
            Assert.Equal("400V", motorA.getPropriedade(0).Modelo.Campo == "TENSAO" ? motorA.getPropriedade(0).Valor : motorA.getPropriedade(1).Valor);
            // Tamanho comes from the DIC_WIDTH of 40 in the package's BDDIC.
            Assert.Equal(40, qcPack.Propriedades["POTENCIA"].Tamanho);

            Assert.Equal(1, motorA.getAcessoriosCount());
            Assert.Same(contact, motorA.getAcessorio(0).Componente);
            Assert.Equal(2, motorA.getAcessorio(0).Quantidade);
            // The 'S' in VL_USAR_REP reads as true.
            Assert.True(motorA.getAcessorio(0).RepUnificada);
            Assert.Equal(1, motorB.getContatosCount());
            Assert.Same(contact, motorB.getContato(0).ComponenteBase);
            // The contact belongs to Motor B and points at Contact block as its base.
            Assert.Same(motorB, motorB.getContato(0).Pai);
            Assert.Equal("NO", motorB.getContato(0).Ligacao);
            pacote.dispose();
        }
    }
}
