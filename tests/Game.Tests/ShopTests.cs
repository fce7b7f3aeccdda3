/*
 * Buys a player, makes and levels a suit, equips hand and back items, then checks the screens, the
 * stored forward avatar and the material pack. The whole run is one client script; screens are
 * then found by splitting or slicing the output on click markers. The last screen, after the user
 * center has fetched the player's details again, checks the shown price.
 */
using System.Linq;
using message;
using Xunit;

[Collection("client")]
public class ShopTests
{
    [Fact]
    public void BuysAPlayerMakesAndLevelsASuitAndDressesTheForward()
    {
        Client.WithServer(server =>
        {
            // The suit's level up needs a material combined from two others; the arrows bring the
            // suit page's equip button up to date.
            string shown = Client.Run(Client.Login("3", "click Button_ChangeSuit", "wait 1",
                "click Item_AvatarPlayersItem(Clone)#4", "click Button_ToBuy", "wait 0.5", "click Button_SureButton", "wait 0.5", "show",
                "toggle Toggle_Equipment", "wait 0.5", "click Item_AvatarSuitItem(Clone)/Button_ToMake", "wait 0.5", "click UISuitLevelUp(Clone)/Button_Make", "wait 0.5",
                "click Item_1_SuitMakeMaterialItem/Button_Item", "wait 0.5", "click UIMaterialComplic(Clone)/Button_Make", "wait 0.5",
                "click UIMaterialComplic(Clone)/Button_Close", "click UISuitLevelUp(Clone)/Button_Make", "wait 0.5", "click UISuitLevelUp(Clone)/Button_Close",
                "click Button_RightArrow", "click Button_LeftArrow", "click UI_AvatarSuitPage/Button_ToEquip", "wait 0.5",
                "toggle Toggle_Hands", "wait 0.3", "click Item_AvatarHandsItem(Clone)/Button_ToBuy", "wait 0.5", "click Item_AvatarHandsItem(Clone)/Button_ToEquip", "wait 0.5",
                "toggle Toggle_Backpack", "wait 0.3", "click Item_AvatarBackpackItem(Clone)/Button_Item", "wait 0.5", "click Item_AvatarBackpackItem(Clone)/Button_ToEquip", "wait 0.5",
                "toggle Toggle_Suilt", "wait 0.3", "show", "click Button_Material", "wait 0.5", "show", "click UIShop(Clone)/Button_Close", "wait 0.5",
                "click Button_User", "wait 1", "click UIUserCenter(Clone)/Button_Close", "wait 0.5", "click Button_ChangeSuit", "wait 1", "show"));
            // screens[0] covers the purchase and its tip before the equipment tab, screens[1]
            // everything from that tab on, including the levelled suit.
            string[] screens = shown.Split("/Toggle_Equipment");
            GameServer.Session player = server.Players.Single();
            // The forward's avatar record is read after every purchase and equip has been applied.
            m_role_avatar forward = player.Bag.avatar_f;

            Assert.Contains("Label_Tip \"应用成功!\"", screens[0]);
            // Remaining euros after the player purchase.
            Assert.Contains("Label_Euro \"600\"", screens[0]);
            Assert.Contains("Label_LevelState \"二阶形态\"", screens[1]);
            Assert.Contains("GameObj_FullLevelTip", screens[1]);
            // Body 4 bought, suit 2 at level 1, and hand and back equipment 1 each.
            Assert.Equal(new[] { 4, 2, 1, 1, 1 }, new[] { forward.body, forward.suit, forward.suit_level, forward.equipment_on_hand, forward.equipment_on_back });
            // Make 1x2 + 2x1, combine 1x2 + 2x1 into 3, level up 1x2 + 3x1, backpack 1x1: of 9 and 3, 2 and 1 are left and 3 is used up.
            string materials = Client.Between(shown, "/Button_Material", "UIShop(Clone)/Button_Close");
            Assert.Contains("Label_Name \"布料\"\n            Label_Number \"2\"", materials);
            Assert.Contains("Label_Name \"丝线\"\n            Label_Number \"1\"", materials);
            // Only two rows are listed, so the fully used material gets no row of its own.
            Assert.Equal(2, materials.Split("Item_MaterialPackItem(Clone)").Length - 1);
            // The hand's price shows once the player's details are fetched again.
            Assert.Contains("Label_Euro \"550\"", Client.AfterLast(shown, "/Button_ChangeSuit"));
        });
    }
}
