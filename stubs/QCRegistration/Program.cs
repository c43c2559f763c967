// Stand-in for the installed host product, which writes the QC registration that the wizard reads:
// the registry value CurrentVersion and the file QCREG<version>.xml under the common application
// data folder, pointing at a library. It also makes that library: an empty database from the
// wizard's schema with one standard and two languages (one not active), and the standard's
// Dados/1/BLOCOS folder.
//   QCRegistration <library folder> [MDB|SQLSERVER] [IdiomaMenuSel]   registers a new library
//   QCRegistration --remove                                          removes the registration
using System;
using System.IO;
using Microsoft.Win32;
using Mono.Data.Sqlite;

static class QCRegistration
{
    const string Version = "1";

    static string NodeQC
    {
        // The wizard reads the 32-bit view through Wow6432Node when it runs as a 64-bit process.
        get { return IntPtr.Size == 8 ? "SOFTWARE\\Wow6432Node\\SKA\\QCGcad" : "SOFTWARE\\SKA\\QCGcad"; }
    }

    static string XmlPath
    {
        get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "QC", "QCREG" + Version + ".xml"); }
    }

    static int Main(string[] args)
    {
        if (args.Length == 1 && args[0] == "--remove")
        {
            Registry.LocalMachine.DeleteSubKeyTree(NodeQC, false);
            File.Delete(XmlPath);
            Console.WriteLine("QC registration removed");
            return 0;
        }
        if (args.Length < 1)
        {
            Console.Error.WriteLine("usage: QCRegistration <library folder> [MDB|SQLSERVER] [IdiomaMenuSel] | --remove");
            return 2;
        }
        string library = Path.GetFullPath(args[0]);
        string database = args.Length > 1 ? args[1] : "MDB";
        string idioma = args.Length > 2 ? args[2] : "2";

        Directory.CreateDirectory(Path.Combine(library, "Dados", "1", "BLOCOS"));
        string server = Path.Combine(library, "server");
        string dbName = database == "MDB" ? "QC.mdb" : "QC";
        string dbFile = database == "MDB" ? Path.Combine(library, dbName) : Path.Combine(server, dbName + ".db");
        Directory.CreateDirectory(Path.GetDirectoryName(dbFile));
        createLibrary(dbFile);

        using (RegistryKey node = Registry.LocalMachine.CreateSubKey(NodeQC))
            node.SetValue("CurrentVersion", Version);

        Directory.CreateDirectory(Path.GetDirectoryName(XmlPath));
        File.WriteAllText(XmlPath,
            "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<registro_qc>\n  <local>\n" +
            item("NetworkQC", library) + item("Database", database) + item("IdiomaMenuSel", idioma) +
            item("libLang", "1") + item("DBName", dbName) + item("DBUser", "") + item("DBPass", "") +
            item("DBServer", database == "MDB" ? "" : server) +
            "  </local>\n</registro_qc>\n");
        Console.WriteLine("QC registered: " + XmlPath + " -> " + dbFile);
        return 0;
    }

    static string item(string key, string value)
    {
        return "    <item key=\"" + key + "\" value=\"" + System.Security.SecurityElement.Escape(value) + "\" />\n";
    }

    static void createLibrary(string dbFile)
    {
        File.Delete(dbFile);
        using (SqliteConnection connection = new SqliteConnection("Data Source=" + dbFile))
        {
            connection.Open();
            SqliteCommand command = connection.CreateCommand();
            command.CommandText = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "schema.sql"));
            command.ExecuteNonQuery();
            command.CommandText = "INSERT INTO BDNORMAS VALUES ('1', 'IEC');" +
                "INSERT INTO BDLANGUAGE VALUES ('1', 'English', '1');" +
                "INSERT INTO BDLANGUAGE VALUES ('2', 'Deutsch', '0');";
            command.ExecuteNonQuery();
        }
    }
}
