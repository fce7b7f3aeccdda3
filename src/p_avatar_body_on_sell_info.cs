/*
 * Pairs a body shop entry with its owned bag entry, count and equip marker.
 */
using message;

public class p_avatar_body_on_sell_info
{
    public p_avatar_body_on_sell on_sell;
    public p_avatar_body_in_bag on_bag;
    public int number;
    public int onEquip = -1;
}
