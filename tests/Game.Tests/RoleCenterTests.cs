using System;
using System.Linq;
using Xunit;

[Collection("client")]
public class RoleCenterTests
{
    [Fact]
    public void EachPositionShowsItsPlayerAndABoughtPlayerIsPutToUse()
    {
        Client.WithServer(server =>
        {
            // Body 4 (FW) is bought through Get More, its offer to apply declined; back in the
            // role center the FW list offers it for use.
            string shown = Client.Run(Client.Login("3", "click Button_Players", "wait 1",
                "toggle Toggle_DF", "show", "click Button_GetMore", "wait 1", "click Item_AvatarPlayersItem(Clone)#4",
                "click Button_ToBuy", "wait 0.5", "click Button_Cancel", "click UIShop(Clone)/Button_Close", "wait 1",
                "click Item_RolePlayerItem(Clone)/Button_ToUse", "wait 0.5", "show"));
            string[] screens = shown.Split("/Button_GetMore");

            Assert.Contains("Label_NameDF \"球员3\"", screens[0]);
            Assert.Contains("Label_EXP \"0/100\"", screens[0]);
            Assert.Contains("Label_NameFW \"球员4\"", screens[1]);
            Assert.Equal(4, server.Players.Single().Bag.avatar_f.body);
        });
    }

    [Fact]
    public void HeightReadsTheSameUnderADecimalCommaLocale()
    {
        // The avatar table writes heights with a decimal point (1.8); a device whose locale has a
        // decimal comma still shows 180CM. The client inherits the locale from this process.
        string locale = Environment.GetEnvironmentVariable("LC_ALL");
        Environment.SetEnvironmentVariable("LC_ALL", "de_DE.UTF-8");
        try
        {
            Client.WithServer(server => Assert.Contains("Label_Height \"180CM\"",
                Client.Run(Client.Login("3", "click Button_Players", "wait 1", "show"))));
        }
        finally
        {
            Environment.SetEnvironmentVariable("LC_ALL", locale);
        }
    }
}
