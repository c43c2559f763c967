using System;
using DevExpress.UserSkins;

// Prints the three skin infos: display name and resource prefix.
class Program
{
    static void Main()
    {
        ZaltaRen skins = new ZaltaRen();
        foreach (string[] info in new[] { skins.SkinInfo1, skins.SkinInfo2, skins.SkinInfo3 })
            Console.WriteLine(info[0] + " " + info[1]);
    }
}
