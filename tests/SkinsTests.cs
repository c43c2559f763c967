using DevExpress.UserSkins;
using Xunit;

public class SkinsTests
{
    [Fact]
    public void SkinInfosGiveNameAndPrefix()
    {
        ZaltaRen skins = new ZaltaRen();
        Assert.Equal(new[] { "RenteviaMetro", "renteviametro." }, skins.SkinInfo1);
        Assert.Equal(new[] { "MetroLight", "metrolight." }, skins.SkinInfo2);
        Assert.Equal(new[] { "MetroTordetro", "metrowuerth." }, skins.SkinInfo3);
        // A new array per read: changing one leaves the next read alone.
        skins.SkinInfo1[0] = "x";
        Assert.Equal("RenteviaMetro", skins.SkinInfo1[0]);
    }
}
