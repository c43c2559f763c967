/*
 * Runs CImportador end to end. Each test registers a library through QCFixture and opens it and a
 * package the way the wizard does. It then imports, disposes both, and reads the library's SQLite
 * file directly to check folders, components, relations, drawings, properties, accessories and
 * contacts. One test marks a single component to see what it pulls in, and another makes the
 * import throw and compares the library before and after. The last test checks how CSqlDatabase
 * encodes its password.
 */
using System.IO;
using System.Linq;
using QCImportWizard;
using QCImportWizard.Database;
using QCImportWizard.Exceptions;
using Xunit;

public class ImportTests
{
    /// <summary>Opens the library and the package as the wizard does, with every component marked.</summary>
    static CImportador importador(QCFixture qc, out CDatabaseQC library, out CPacote pacote, bool markAll = true)
    {
        // The registration is loaded before its local database location is asked for, and the
        // package below is unpacked before its database is loaded.
        CRegistroXml registro = new CRegistroXml();
        registro.load();
        library = new CDatabaseQC(registro.getDatabaseLocal());
        library.load();
        pacote = new CPacote(qc.MakePackage());
        pacote.descompact();
        pacote.loadDatabase();
        // The package's root folder gets the name that shows up as the Imported folder in the
        // library's BDMENUS.
        pacote.QC.PastaRaiz.Descricao = "Imported";
        // With markAll false every component is left unmarked, so a test can mark only the ones it
        // wants.
        foreach (EComponente comp in pacote.QC.Componentes.Values)
            comp.Marcado = markAll;
        return new CImportador(pacote.QC, library, 1, 1);
    }

    [Theory]
    [InlineData("MDB")]
    [InlineData("SQLSERVER")]
    public void ImportWritesThePackageIntoTheLibrary(string database)
    {
        using (QCFixture qc = new QCFixture())
        {
            qc.Register(database, "2");
            CDatabaseQC library;
            CPacote pacote;
            // Both databases are disposed before the file is read back through QCFixture.Rows,
            // which opens its own connection.
            importador(qc, out library, out pacote).importaPacote();
            library.dispose();
            pacote.dispose();

            // A row whose key is in BDQC is a component, so the query keeps folders only: Motor L
            // (key 5) drops out. COALESCE shows the raw MENU_NIVEL 0 where a folder has no parent
            // row, as for Library and Imported.
            string db = qc.LibraryDb;
            // Folders under the imported folder, under new keys past the library's.
            Assert.Equal(new[] { "Library|0", "Imported|0", "Motors|Imported", "Small motors|Motors" },
                QCFixture.Rows(db, "SELECT m.MENU_DESCR, COALESCE(p.MENU_DESCR, m.MENU_NIVEL) FROM BDMENUS m LEFT JOIN BDMENUS p ON p.MENU_KEY = m.MENU_NIVEL WHERE m.MENU_KEY NOT IN (SELECT QC_KEY FROM BDQC) ORDER BY CAST(m.MENU_KEY AS INTEGER)"));
            // Components under new keys, with their folder, relation, drawing and properties; the
            // clashing drawing is renamed and referenced by its new name.
            var comps = QCFixture.Rows(db, "SELECT m.MENU_DESCR, p.MENU_DESCR, t.TAG_DESCR, q.QC_DWG, u.TENSAO, u.POTENCIA FROM BDQC q JOIN BDMENUS m ON m.MENU_KEY = q.QC_KEY JOIN BDMENUS p ON p.MENU_KEY = m.MENU_NIVEL JOIN BDTAGS t ON t.TAG_KEY = q.QC_KEY_TAG JOIN BDUSER u ON u.USER_KEY = q.QC_KEY WHERE CAST(q.QC_KEY AS INTEGER) > 5 ORDER BY m.MENU_DESCR");
            // Keys above 5, the highest key the library held, leave only the three imported
            // components, ordered by name.
            Assert.Equal(3, comps.Count);
            // Contact block's POTENCIA is empty in the package, so its row ends in a bare
            // separator.
            Assert.Equal("Contact block|Small motors|Contact|CONTACT|24V|", comps[0]);
            // Motor A's drawing cell is not known in advance, since the clash with the library's
            // MOTORA gives it a new name, so only the parts around it are checked.
            Assert.StartsWith("Motor A|Motors|Motor|MOTORA", comps[1]);
            Assert.EndsWith("|400V|5kW", comps[1]);
            Assert.Equal("Motor B|Small motors|Contact|MOTORB|230V|1kW", comps[2]);
            // Cell 3 is QC_DWG, the drawing name as written to the library.
            string renamed = comps[1].Split('|')[3];
            Assert.NotEqual("MOTORA", renamed);
            string blocos = Path.Combine(qc.Folder, "lib", "Dados", "1", "BLOCOS");
            // The renamed file, its name lowercased plus .dwg, holds the package's drawing, while
            // the library's own motora.dwg still holds its own text.
            Assert.Equal("drawing motora", File.ReadAllText(Path.Combine(blocos, renamed.ToLower() + ".dwg")));
            Assert.Equal("library", File.ReadAllText(Path.Combine(blocos, "motora.dwg")));
            Assert.True(File.Exists(Path.Combine(blocos, "motorb.dwg")));

            // The relation the library had is reused by its key; the other is new.
            Assert.Equal(new[] { "1|Motor", "2|Contact" }, QCFixture.Rows(db, "SELECT TAG_KEY, TAG_DESCR FROM BDTAGS"));
            // TENSAO is created, POTENCIA widened from 30 to 40, in BDDIC and as BDUSER columns.
            Assert.Equal(new[] { "POTENCIA|40", "TENSAO|20" }, QCFixture.Rows(db, "SELECT DIC_FIELD, DIC_WIDTH FROM BDDIC ORDER BY DIC_FIELD"));
            string user = QCFixture.Rows(db, "SELECT sql FROM sqlite_master WHERE name = 'BDUSER'")[0];
            // The ALTER text kept in sqlite_master depends on the database type: text(40) for MDB
            // and nvarchar(40) for SQLSERVER.
            Assert.Contains("[POTENCIA] nvarchar(40)".Replace("nvarchar", database == "MDB" ? "text" : "nvarchar"), user);
            Assert.Contains("TENSAO", user);
            // The accessory and the contact, between the new keys.
            Assert.Equal(new[] { "Motor A|Contact block|2|S" }, QCFixture.Rows(db, "SELECT a.MENU_DESCR, b.MENU_DESCR, VL_QTDE, VL_USAR_REP FROM BDVINCL JOIN BDMENUS a ON a.MENU_KEY = VL_KEY_A JOIN BDMENUS b ON b.MENU_KEY = VL_KEY_B"));
            // The contact had key 1 in the package and reads 0 in the library.
            Assert.Equal(new[] { "0|Motor B|Contact block|NO" }, QCFixture.Rows(db, "SELECT CT_KEY, a.MENU_DESCR, b.MENU_DESCR, CT_LIGACAO FROM BDCTOS JOIN BDMENUS a ON a.MENU_KEY = CT_KEY_A JOIN BDMENUS b ON b.MENU_KEY = CT_KEY_B"));
        }
    }

    [Fact]
    public void AMarkedComponentPullsInItsAccessoriesContactsAndParents()
    {
        using (QCFixture qc = new QCFixture())
        {
            qc.Register("MDB", "2");
            CDatabaseQC library;
            CPacote pacote;
            // Only Motor A, key 10 in MakePackage, is marked.
            CImportador imp = importador(qc, out library, out pacote, false);
            EComponente motorA = pacote.QC.Componentes[10];
            motorA.Marcado = true;
            imp.importaPacote();
            library.dispose();
            pacote.dispose();
            // Motor A's accessory, the contact block, comes with its folders; Motor B stays out.
            Assert.Equal(new[] { "Contact block", "Imported", "Library", "Motor A", "Motor L", "Motors", "Small motors" },
                QCFixture.Rows(qc.LibraryDb, "SELECT MENU_DESCR FROM BDMENUS ORDER BY MENU_DESCR"));
        }
    }

    [Fact]
    public void AFailedImportRollsBackAndLeavesTheLibraryAsItWas()
    {
        using (QCFixture qc = new QCFixture())
        {
            qc.Register("SQLSERVER", "2");
            // With the library's Dados/1 folder gone, importaPacote must throw
            // PackageNotLoadedException below.
            Directory.Delete(Path.Combine(qc.Folder, "lib", "Dados", "1"), true);
            // The snapshot takes every table's CREATE text, so a column added or widened and not
            // undone would show, plus every BDMENUS row.
            string before = string.Join("\n", QCFixture.Rows(qc.LibraryDb, "SELECT name, sql FROM sqlite_master"))
                + string.Join("\n", QCFixture.Rows(qc.LibraryDb, "SELECT * FROM BDMENUS"));
            CDatabaseQC library;
            CPacote pacote;
            CImportador imp = importador(qc, out library, out pacote);
            Assert.Throws<PackageNotLoadedException>(() => imp.importaPacote());
            library.dispose();
            pacote.dispose();
            string after = string.Join("\n", QCFixture.Rows(qc.LibraryDb, "SELECT name, sql FROM sqlite_master"))
                + string.Join("\n", QCFixture.Rows(qc.LibraryDb, "SELECT * FROM BDMENUS"));
            Assert.Equal(before, after);
        }
    }

    [Fact]
    public void SqlPasswordIsReadEncodedAndWrittenBackPlain()
    {
        CSqlDatabase database = new CSqlDatabase();
        // 'A' (65) XOR the key's first char '<' (60) is 125.
        database.Senha = "125_QC__QC_";
        // The setter decodes: it stores the plain password in CDatabase's private _senha, and the
        // getter encodes it again to the same text.
        Assert.Equal("A", QCFixture.Field<string>(database, "_senha", typeof(CDatabase)));
        Assert.Equal("125_QC__QC_", database.Senha);
        // A password longer than the key repeats the key.
        string plain = "a password longer than the twenty-char key";
        // The plain value goes straight into _senha; the getter encodes it, and a second
        // instance's setter must decode it back to the same text.
        typeof(CDatabase).GetField("_senha", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(database, plain);
        CSqlDatabase copy = new CSqlDatabase();
        copy.Senha = database.Senha;
        Assert.Equal(plain, QCFixture.Field<string>(copy, "_senha", typeof(CDatabase)));
    }
}
