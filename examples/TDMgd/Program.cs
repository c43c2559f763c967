using System;
using System.Collections;
using Teigha.DatabaseServices;

// Builds a summary info with custom properties, from the legacy dictionary and from the table,
// reads it back, and lists the light attenuation types.
class Program
{
    static void Main()
    {
        DatabaseSummaryInfoBuilder builder = new DatabaseSummaryInfoBuilder();
        builder.Title = "Pump station";
        builder.Author = "J. Silva";
        builder.CustomPropertyTable["Client"] = "ACME";
        builder.CustomProperties["Revision"] = "B";
        DatabaseSummaryInfo info = builder.ToDatabaseSummaryInfo();

        DatabaseSummaryInfoBuilder reader = new DatabaseSummaryInfoBuilder(info);
        Console.WriteLine("title: " + reader.Title + ", author: " + reader.Author);
        foreach (DictionaryEntry entry in reader.CustomPropertyTable)
            Console.WriteLine("custom: " + entry.Key + " = " + entry.Value);

        Console.WriteLine("attenuation types: " + string.Join(", ", Light.AttenuationTypes));
    }
}
