/*
 * Sets up and tears down what the wizard reads on this machine. The constructor saves the registry
 * CurrentVersion value and the registration XML, and Register then overwrites both and builds a
 * library under a fresh temp folder. MakePackage builds a zipped package in the same folder, and
 * Dispose puts the saved values back and deletes the folder. Rows reads any SQLite file back as
 * pipe-joined strings for the tests to compare, and Field and Call reach private members by
 * reflection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Ionic.Zip;
using Microsoft.Win32;
using Mono.Data.Sqlite;

/// <summary>
/// Makes what the wizard reads: the QC registration (kept and put back afterwards), a library and
/// a package, each database a SQLite file made from the wizard's schema.
/// </summary>
class QCFixture : IDisposable
{
    /// <summary>
    /// IntPtr.Size is 8 in a 64-bit process; there the key is written under Wow6432Node, the node
    /// that the 32-bit registry view shows as SOFTWARE.
    /// </summary>
    static readonly string NodeQC = IntPtr.Size == 8 ? "SOFTWARE\\Wow6432Node\\SKA\\QCGcad" : "SOFTWARE\\SKA\\QCGcad";
    /// <summary>
    /// The registration XML sits in the shared application data folder, outside Folder, so Dispose
    /// has to restore or delete it.
    /// </summary>
    static readonly string XmlPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "QC", "QCREG1.xml");
    object oldVersion;
    string oldXml;
    /// <summary>
    /// A new GUID for each fixture keeps each test's files apart.
    /// </summary>
    public string Folder = Path.Combine(Path.GetTempPath(), "qctest-" + Guid.NewGuid().ToString("N"));
    public string LibraryDb;

    public QCFixture()
    {
        using (RegistryKey node = Registry.LocalMachine.OpenSubKey(NodeQC))
            oldVersion = node == null ? null : node.GetValue("CurrentVersion");
        oldXml = File.Exists(XmlPath) ? File.ReadAllText(XmlPath) : null;
        Directory.CreateDirectory(Folder);
    }

    /// <summary>
    /// Writes CurrentVersion 1 and an XML registration whose NetworkQC is the lib folder and whose
    /// DBServer is the server folder. An MDB library lives at lib/QC.mdb and any other type at
    /// lib/server/QC.db, both made as SQLite files; withLibrary false leaves the library database
    /// and drawing out.
    /// </summary>
    public void Register(string database, string idioma, string libLang = "1", bool withLibrary = true)
    {
        using (RegistryKey node = Registry.LocalMachine.CreateSubKey(NodeQC))
            node.SetValue("CurrentVersion", "1");
        string library = Path.Combine(Folder, "lib");
        string server = Path.Combine(library, "server");
        Directory.CreateDirectory(Path.Combine(library, "Dados", "1", "BLOCOS"));
        Directory.CreateDirectory(server);
        LibraryDb = database == "MDB" ? Path.Combine(library, "QC.mdb") : Path.Combine(server, "QC.db");
        if (withLibrary)
        {
            // A library that already holds the Motor relation, a narrower POTENCIA property and a
            // drawing named like one of the package's.
            Create(LibraryDb, "ALTER TABLE BDUSER ADD COLUMN POTENCIA text(30);" +
                "INSERT INTO BDNORMAS VALUES ('1', 'IEC'); INSERT INTO BDNORMAS VALUES ('2', 'ANSI');" +
                "INSERT INTO BDLANGUAGE VALUES ('1', 'English', '1'); INSERT INTO BDLANGUAGE VALUES ('2', 'Deutsch', '0');" +
                "INSERT INTO BDLANGUAGE VALUES ('3', 'Espanol', '1');" +
                "INSERT INTO BDTAGS VALUES ('1','Motor','M','','2','1');" +
                "INSERT INTO BDDIC VALUES ('1','Power','30','0','POTENCIA');" +
                "INSERT INTO BDMENUS VALUES ('1','0','Library'); INSERT INTO BDMENUS VALUES ('5','1','Motor L');" +
                "INSERT INTO BDQC VALUES ('5','1','1','MOTORA','1','N','S','N','','','N','N','');" +
                "INSERT INTO BDUSER VALUES ('5','1kW');");
            // The library's own drawing, whose name clashes with the package's MOTORA.
            File.WriteAllText(Path.Combine(library, "Dados", "1", "BLOCOS", "motora.dwg"), "library");
        }
        Directory.CreateDirectory(Path.GetDirectoryName(XmlPath));
        File.WriteAllText(XmlPath, "<registro_qc><local>" + item("NetworkQC", library) + item("Database", database) +
            item("IdiomaMenuSel", idioma) + item("libLang", libLang) + item("DBName", database == "MDB" ? "QC.mdb" : "QC") +
            item("DBUser", "") + item("DBPass", "") + item("DBServer", server) + "</local></registro_qc>");
    }

    /// <summary>
    /// The value goes in as written, so it must hold no quote, &lt; or &amp;.
    /// </summary>
    static string item(string key, string value)
    {
        return "<item key=\"" + key + "\" value=\"" + value + "\" />";
    }

    /// <summary>
    /// Removes the node and the XML without keeping anything to restore; the false argument makes a
    /// missing node no error.
    /// </summary>
    public static void Unregister()
    {
        Registry.LocalMachine.DeleteSubKeyTree(NodeQC, false);
        File.Delete(XmlPath);
    }

    public static void Create(string file, string sql)
    {
        // Deleting first makes the schema run on an empty database.
        File.Delete(file);
        using (SqliteConnection connection = new SqliteConnection("Data Source=" + file))
        {
            connection.Open();
            SqliteCommand command = connection.CreateCommand();
            // schema.sql from the test output folder comes first, so the extra ALTERs and INSERTs
            // find its tables.
            command.CommandText = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "schema.sql")) + sql;
            command.ExecuteNonQuery();
        }
    }

    public static List<string> Rows(string file, string sql)
    {
        List<string> rows = new List<string>();
        using (SqliteConnection connection = new SqliteConnection("Data Source=" + file))
        {
            connection.Open();
            SqliteCommand command = connection.CreateCommand();
            command.CommandText = sql;
            using (SqliteDataReader reader = command.ExecuteReader())
                while (reader.Read())
                {
                    string[] cells = new string[reader.FieldCount];
                    for (int i = 0; i < cells.Length; i++)
                        cells[i] = reader.IsDBNull(i) ? "" : reader.GetValue(i).ToString();
                    rows.Add(string.Join("|", cells));
                }
        }
        return rows;
    }

    /// <summary>
    /// The package: folders Motors > Small motors; Motor A (accessory: Contact block) under
    /// Motors, Motor B (contact on Contact block) and Contact block under Small motors; one
    /// relation the library has and one it hasn't; a drawing named like the library's. The rows
    /// run children first, so loading can't rely on their order.
    /// </summary>
    public string MakePackage(string descr = null, bool withDatabase = true)
    {
        // Each call replaces package.zip and Base.mdb, so a fixture holds one package at a time.
        string zipPath = Path.Combine(Folder, "package.zip");
        string db = Path.Combine(Folder, "Base.mdb");
        Create(db, "ALTER TABLE BDUSER ADD COLUMN TENSAO text(20); ALTER TABLE BDUSER ADD COLUMN POTENCIA text(40);" +
            "INSERT INTO BDMENUS VALUES ('12','2','Contact block'); INSERT INTO BDMENUS VALUES ('11','2','Motor B');" +
            "INSERT INTO BDMENUS VALUES ('2','1','Small motors'); INSERT INTO BDMENUS VALUES ('10','1','Motor A');" +
            "INSERT INTO BDMENUS VALUES ('1','0','Motors');" +
            "INSERT INTO BDQC VALUES ('10','1','1','MOTORA','1','N','S','N','','','N','N','');" +
            "INSERT INTO BDQC VALUES ('11','1','2','MOTORB','1','N','S','N','','','N','N','');" +
            "INSERT INTO BDQC VALUES ('12','1','2','CONTACT','1','N','S','N','','','N','N','');" +
            "INSERT INTO BDTAGS VALUES ('1','Motor','M','','2','1'); INSERT INTO BDTAGS VALUES ('2','Contact','K','','2','1');" +
            "INSERT INTO BDDIC VALUES ('1','Voltage','20','0','TENSAO'); INSERT INTO BDDIC VALUES ('2','Power','40','0','POTENCIA');" +
            "INSERT INTO BDUSER VALUES ('10','400V','5kW'); INSERT INTO BDUSER VALUES ('11','230V','1kW');" +
            "INSERT INTO BDUSER VALUES ('12','24V','');" +
            "INSERT INTO BDVINCL VALUES ('10','12','2','S'); INSERT INTO BDCTOS VALUES ('1','11','12','NO');");
        File.Delete(zipPath);
        using (ZipFile zip = new ZipFile())
        {
            zip.AddEntry("descr.xml", descr ?? "<package><info><name>Motors pack</name><manufacturer>ACME</manufacturer><description>Two motors</description></info></package>");
            if (withDatabase)
                zip.AddFile(db).FileName = "Dados/Mdb/Base.mdb";
            foreach (string name in new[] { "motora", "motorb", "contact" })
                zip.AddEntry("Dados/1/BLOCOS/" + name + ".dwg", "drawing " + name);
            zip.Save(zipPath);
        }
        return zipPath;
    }

    public static T Field<T>(object obj, string name, Type declaring = null)
    {
        // declaring is needed for a private field of a base class, which GetField on the derived
        // type does not return.
        return (T)(declaring ?? obj.GetType()).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(obj);
    }

    public static object Call(object obj, string name, params object[] args)
    {
        try
        {
            return obj.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).Invoke(obj, args);
        }
        catch (TargetInvocationException e)
        {
            // Rethrowing the inner exception lets a test expect the method's own exception type
            // rather than TargetInvocationException.
            throw e.InnerException;
        }
    }

    public void Dispose()
    {
        if (oldVersion != null)
            using (RegistryKey node = Registry.LocalMachine.CreateSubKey(NodeQC))
                node.SetValue("CurrentVersion", oldVersion);
        else
            Registry.LocalMachine.DeleteSubKeyTree(NodeQC, false);
        if (oldXml != null)
            File.WriteAllText(XmlPath, oldXml);
        else
            File.Delete(XmlPath);
        // Removes the library, package and database files made under Folder.
        Directory.Delete(Folder, true);
    }
}
