// Stand-in for the game's servers: the avatar shop and bag (/msg 1001-1010 and the GM material
// add). Each player keeps a bag (bodies, suits, hands, backpacks, materials), the avatar worn by
// each position and money; what the shop sells and its prices are the stand-in's own table, by
// the ids of the client's AvatarConfig rows.
using System;
using System.Collections.Generic;
using System.Linq;
using message;

namespace GameServer
{
    public partial class Session
    {
        public uint Euro = 1000, GoldenBall = 100, Diamond = 10;
        public readonly p_avatar_user_info Bag = Server.NewBag();
    }

    public partial class Server
    {
        public const uint ErrMoney = 6, ErrNoItem = 11, ErrOwned = 12, ErrMaterial = 13;
        private const int StartBody = 1, StartSuit = 1, MaterialMax = 99;

        private static readonly p_avatar_shop Shop = NewShop();
        /// <summary>The position (1 FW, 2 MF, 3 DF) each body on sale is for; bodies 1-3 are a new player's.</summary>
        private static readonly Dictionary<int, int> BodyJob = new Dictionary<int, int> { { 1, 1 }, { 2, 2 }, { 3, 3 }, { 4, 1 }, { 5, 2 } };
        /// <summary>Backpack id to the material it is made of and how many.</summary>
        private static readonly Dictionary<int, int[]> BackpackRecipe = new Dictionary<int, int[]> { { 1, new[] { 1, 1 } } };
        /// <summary>Suit id to the materials (id, count, ...) of each stage: making it, then each level up (AvatarConfig part groups).</summary>
        private static readonly Dictionary<int, int[][]> SuitStages = new Dictionary<int, int[][]> { { 2, new[] { new[] { 1, 2, 2, 1 }, new[] { 1, 2, 3, 1 } } } };
        /// <summary>Material id to the materials (id, count, ...) it is combined from (MaterialConfig).</summary>
        private static readonly Dictionary<int, int[]> MaterialRecipe = new Dictionary<int, int[]> { { 3, new[] { 1, 2, 2, 1 } } };

        private static p_avatar_shop NewShop()
        {
            p_avatar_shop shop = new p_avatar_shop();
            shop.body_list.Add(new p_avatar_body_on_sell { id = 1, money_type = MoneyType.Euro, price = 100 });
            shop.body_list.Add(new p_avatar_body_on_sell { id = 2, money_type = MoneyType.Euro, price = 200 });
            shop.body_list.Add(new p_avatar_body_on_sell { id = 3, money_type = MoneyType.Euro, price = 300 });
            shop.body_list.Add(new p_avatar_body_on_sell { id = 4, money_type = MoneyType.Euro, price = 400 });
            shop.body_list.Add(new p_avatar_body_on_sell { id = 5, money_type = MoneyType.Euro, price = 2000 });
            shop.suit_list.Add(new p_avatar_suit_on_sell { id = StartSuit });
            shop.suit_list.Add(new p_avatar_suit_on_sell { id = 2 });
            shop.hand_list.Add(new p_avatar_hand_on_sell { id = 1, money_type = MoneyType.Euro, price = 50 });
            shop.backpack_list.Add(new p_avatar_backpack_on_sell { id = 1, money_type = MoneyType.Euro });
            return shop;
        }

        /// <summary>A new player's bag: a body for each position (1-3) and the starting suit, worn, and a few materials.</summary>
        internal static p_avatar_user_info NewBag()
        {
            p_avatar_user_info bag = new p_avatar_user_info
            {
                avatar_f = new m_role_avatar { body = StartBody, suit = StartSuit },
                avatar_m = new m_role_avatar { body = 2, suit = StartSuit },
                avatar_d = new m_role_avatar { body = 3, suit = StartSuit }
            };
            for (int id = 1; id <= 3; id++)
            {
                bag.body_list.Add(new p_avatar_body_in_bag { id = id });
            }
            bag.suit_list.Add(new p_avatar_suit_in_bag { id = StartSuit });
            bag.material_list.Add(new p_avatar_material_in_bag { id = 1, remaining = 9, max_count = MaterialMax });
            bag.material_list.Add(new p_avatar_material_in_bag { id = 2, remaining = 3, max_count = MaterialMax });
            bag.material_list.Add(new p_avatar_material_in_bag { id = 3, remaining = 0, max_count = MaterialMax });
            return bag;
        }

        private void RegisterAvatar()
        {
            m_httpHandlers[(int)MsgType.AvatarGet] = (s, a) => new m_avatar_get_toc { user_info = s.Bag, shop_info = Shop };
            m_httpHandlers[(int)MsgType.AvatarBuyBody] = BuyBody;
            m_httpHandlers[(int)MsgType.AvatarChangeBody] = ChangeBody;
            m_httpHandlers[(int)MsgType.AvatarSuitLevelup] = SuitLevelup;
            m_httpHandlers[(int)MsgType.AvatarChangeSuit] = ChangeSuit;
            m_httpHandlers[(int)MsgType.AvatarCombineMaterial] = CombineMaterial;
            m_httpHandlers[(int)MsgType.AvatarBuyHand] = BuyHand;
            m_httpHandlers[(int)MsgType.AvatarChangeHand] = ChangeHand;
            m_httpHandlers[(int)MsgType.AvatarMakeBackpack] = MakeBackpack;
            m_httpHandlers[(int)MsgType.AvatarChangeBackpack] = ChangeBackpack;
            m_httpHandlers[(int)MsgType.GmAvatarAddMaterial] = (s, a) => { AddMaterial(s, Int(a, "id"), Int(a, "count")); return null; };
        }

        private static int Int(Dictionary<string, string> args, string key)
        {
            int v;
            int.TryParse(Arg(args, key), out v);
            return v;
        }

        /// <summary>The avatar position job (1 FW, 2 MF, 3 DF) wears.</summary>
        internal static m_role_avatar Worn(Session s, int job)
        {
            return job == 2 ? s.Bag.avatar_m : job == 3 ? s.Bag.avatar_d : s.Bag.avatar_f;
        }

        /// <summary>Takes the price in its currency; false when the player has too little.</summary>
        private static bool Pay(Session s, MoneyType type, int price)
        {
            uint have = type == MoneyType.Euro ? s.Euro : type == MoneyType.GoldenBall ? s.GoldenBall : s.Diamond;
            if (have < price)
            {
                return false;
            }
            switch (type)
            {
                case MoneyType.Euro: s.Euro -= (uint)price; break;
                case MoneyType.GoldenBall: s.GoldenBall -= (uint)price; break;
                default: s.Diamond -= (uint)price; break;
            }
            return true;
        }

        private static p_avatar_material_in_bag AddMaterial(Session s, int id, int count)
        {
            p_avatar_material_in_bag m = s.Bag.material_list.FirstOrDefault(x => x.id == id);
            if (m == null)
            {
                m = new p_avatar_material_in_bag { id = id, max_count = MaterialMax };
                s.Bag.material_list.Add(m);
            }
            m.remaining = Math.Max(Math.Min(m.remaining + count, m.max_count), 0);
            return m;
        }

        /// <summary>Takes the materials (id, count, ...); false, taking none, when the bag holds too few.</summary>
        private static bool Consume(Session s, int[] materials, List<p_avatar_material_in_bag> changed)
        {
            for (int i = 0; i < materials.Length; i += 2)
            {
                if (!s.Bag.material_list.Any(x => x.id == materials[i] && x.remaining >= materials[i + 1]))
                {
                    return false;
                }
            }
            for (int i = 0; i < materials.Length; i += 2)
            {
                changed.Add(AddMaterial(s, materials[i], -materials[i + 1]));
            }
            return true;
        }

        private object CombineMaterial(Session s, Dictionary<string, string> args)
        {
            int id = Int(args, "matid");
            int[] recipe;
            m_avatar_combine_material_toc toc = new m_avatar_combine_material_toc();
            if (!MaterialRecipe.TryGetValue(id, out recipe))
            {
                return new RetErrorMsg { RetCode = ErrNoItem };
            }
            if (!Consume(s, recipe, toc.changed_mat))
            {
                return new RetErrorMsg { RetCode = ErrMaterial };
            }
            toc.changed_mat.Add(AddMaterial(s, id, 1));
            return toc;
        }

        private object BuyBody(Session s, Dictionary<string, string> args)
        {
            int id = Int(args, "bodyid");
            p_avatar_body_on_sell item = Shop.body_list.FirstOrDefault(x => x.id == id);
            if (item == null || s.Bag.body_list.Any(x => x.id == id))
            {
                return new RetErrorMsg { RetCode = item == null ? ErrNoItem : ErrOwned };
            }
            if (!Pay(s, item.money_type, item.price))
            {
                return new RetErrorMsg { RetCode = ErrMoney };
            }
            p_avatar_body_in_bag body = new p_avatar_body_in_bag { id = id };
            s.Bag.body_list.Add(body);
            return new m_avatar_buy_body_toc { body_info = body };
        }

        /// <summary>An owned body becomes the one its position wears.</summary>
        private object ChangeBody(Session s, Dictionary<string, string> args)
        {
            int id = Int(args, "bodyid");
            int job;
            if (!s.Bag.body_list.Any(x => x.id == id) || !BodyJob.TryGetValue(id, out job))
            {
                return new RetErrorMsg { RetCode = ErrNoItem };
            }
            Worn(s, job).body = id;
            return new m_avatar_change_body_toc { body_id = id };
        }

        private object SuitLevelup(Session s, Dictionary<string, string> args)
        {
            int id = Int(args, "suitid");
            p_avatar_suit_in_bag suit = s.Bag.suit_list.FirstOrDefault(x => x.id == id);
            int[][] stages;
            int stage = suit == null ? 0 : suit.level + 1;
            if (!SuitStages.TryGetValue(id, out stages) || stage >= stages.Length)
            {
                return new RetErrorMsg { RetCode = ErrNoItem };
            }
            if (!Consume(s, stages[stage], new List<p_avatar_material_in_bag>()))
            {
                return new RetErrorMsg { RetCode = ErrMaterial };
            }
            if (suit == null)
            {
                suit = new p_avatar_suit_in_bag { id = id, level = -1 };
                s.Bag.suit_list.Add(suit);
            }
            suit.level++;
            foreach (m_role_avatar worn in new[] { s.Bag.avatar_f, s.Bag.avatar_m, s.Bag.avatar_d }.Where(x => x.suit == id))
            {
                worn.suit_level = suit.level;
            }
            return new m_avatar_suit_levelup_toc { suit_info = suit };
        }

        /// <summary>type 0 puts an owned suit on the position; type 1 takes it off (back to the suit sent, the default).</summary>
        private object ChangeSuit(Session s, Dictionary<string, string> args)
        {
            int id = Int(args, "suitid"), job = Int(args, "job");
            if (Int(args, "type") == 1 && id == 0)
            {
                id = StartSuit;
            }
            p_avatar_suit_in_bag suit = s.Bag.suit_list.FirstOrDefault(x => x.id == id);
            if (suit == null || job < 1 || job > 3)
            {
                return new RetErrorMsg { RetCode = suit == null ? ErrNoItem : ErrParam };
            }
            Worn(s, job).suit = id;
            Worn(s, job).suit_level = suit.level;
            return new m_avatar_change_suit_toc { suit_id = id, job = job };
        }

        private object BuyHand(Session s, Dictionary<string, string> args)
        {
            int id = Int(args, "handid");
            p_avatar_hand_on_sell item = Shop.hand_list.FirstOrDefault(x => x.id == id);
            if (item == null || s.Bag.hand_list.Any(x => x.id == id))
            {
                return new RetErrorMsg { RetCode = item == null ? ErrNoItem : ErrOwned };
            }
            if (!Pay(s, item.money_type, item.price))
            {
                return new RetErrorMsg { RetCode = ErrMoney };
            }
            p_avatar_hand_in_bag hand = new p_avatar_hand_in_bag { id = id };
            s.Bag.hand_list.Add(hand);
            return new m_avatar_buy_hand_toc { hand_id = id, hand_info = hand };
        }

        /// <summary>type 0 puts an owned hand item on the position; type 1 takes it off.</summary>
        private object ChangeHand(Session s, Dictionary<string, string> args)
        {
            int id = Int(args, "handid"), job = Int(args, "job");
            bool off = Int(args, "type") == 1;
            if (!off && !s.Bag.hand_list.Any(x => x.id == id) || job < 1 || job > 3)
            {
                return new RetErrorMsg { RetCode = ErrNoItem };
            }
            Worn(s, job).equipment_on_hand = off ? 0 : id;
            return new m_avatar_change_hand_toc { hand_id = off ? 0 : id, job = job };
        }

        /// <summary>A backpack is made from its recipe's materials.</summary>
        private object MakeBackpack(Session s, Dictionary<string, string> args)
        {
            int id = Int(args, "backpackid");
            int[] recipe;
            if (!BackpackRecipe.TryGetValue(id, out recipe) || s.Bag.backpack_list.Any(x => x.id == id))
            {
                return new RetErrorMsg { RetCode = recipe == null ? ErrNoItem : ErrOwned };
            }
            p_avatar_material_in_bag m = s.Bag.material_list.FirstOrDefault(x => x.id == recipe[0]);
            if (m == null || m.remaining < recipe[1])
            {
                return new RetErrorMsg { RetCode = ErrMaterial };
            }
            m.remaining -= recipe[1];
            p_avatar_backpack_in_bag backpack = new p_avatar_backpack_in_bag { id = id };
            s.Bag.backpack_list.Add(backpack);
            return new m_avatar_make_backpack_toc { backpack_id = id, backpack_info = backpack };
        }

        /// <summary>type 0 puts an owned backpack on the position; type 1 takes it off.</summary>
        private object ChangeBackpack(Session s, Dictionary<string, string> args)
        {
            int id = Int(args, "backpackid"), job = Int(args, "job");
            bool off = Int(args, "type") == 1;
            if (!off && !s.Bag.backpack_list.Any(x => x.id == id) || job < 1 || job > 3)
            {
                return new RetErrorMsg { RetCode = ErrNoItem };
            }
            Worn(s, job).equipment_on_back = off ? 0 : id;
            return new m_avatar_change_backpack_toc { backpack_id = off ? 0 : id, job = job };
        }
    }
}
