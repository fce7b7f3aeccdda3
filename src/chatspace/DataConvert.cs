/*
 * Converts server chat messages into ChatMsgItem objects and detail replies into ChatUser objects.
 * For update messages, the sender comes from the message's own fields and the receiver is the
 * local player. For m_chat_info_toc it is the other way round: the local player is the sender and
 * value_info is the receiver. Both map World, Private and Team to their channel types and take
 * LastSendTime from the temporary contact when one exists. GetStringUrl pulls a link target out of
 * "[url=...]" markup.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using message;

namespace chatspace
{
    public class DataConvert
    {
        public static ChatMsgItem RetChatTalkToChatMsgItem(ulong roleId, m_chat_info_update_toc @get)
        {
            ChatMsgItem item = new ChatMsgItem();
            item.UserId = roleId;
            item.ChatMessageType = @get.chat_type;
            item.SendTime = @get.sendTime;
            item.Text = @get.chat_info;

            switch (@get.chat_channel)
            {
                case ChatChannel.World:
                    item.ChannelType = ChatChannelType.World;
                    break;
                case ChatChannel.Private:
                    item.ChannelType = ChatChannelType.Private;
                    if (Singleton<ChatData>.Instance.TempPrivateChatContact != null)
                    {
                        item.LastSendTime = Singleton<ChatData>.Instance.TempPrivateChatContact.LastTime;
                    }
                    else
                    {
                        // Without a temporary private contact, LastSendTime is set 100 below the
                        // new item's initial value.
                        item.LastSendTime -= 100;
                    }
                    break;
                case ChatChannel.Team:
                    item.ChannelType = ChatChannelType.MatchTeam;
                    break;
            }
            item.Sex = @get.sex;
            item.UserNewAccount = @get.new_account;
            item.Location = @get.location;
            item.Icon = @get.icon;
            item.UserId = @get.role_id;
            item.UserNewAccount = @get.new_account;
            item.ReceiverId = Singleton<GameData>.Instance.RoleId;
            item.ReceiverNewAccount = Singleton<GameData>.Instance.NewAccount;
            return item;
        }

        /// <summary>
        /// Here the local player becomes the sender, overwriting the roleId assignment, and
        /// value_info with new_account becomes the receiver. The team channel also reads
        /// LastSendTime from the temporary team contact.
        /// </summary>
        public static ChatMsgItem RetChatTalkToChatMsgItem(ulong roleId, m_chat_info_toc @get)
        {
            ChatMsgItem item = new ChatMsgItem();
            item.UserId = roleId;
            item.ChatMessageType = @get.chat_type;
            item.SendTime = @get.sendTime;
            item.Text = @get.chat_info;

            switch (@get.chat_channel)
            {
                case ChatChannel.World:
                    item.ChannelType = ChatChannelType.World;
                    break;
                case ChatChannel.Private:
                    item.ChannelType = ChatChannelType.Private;
                    if (Singleton<ChatData>.Instance.TempPrivateChatContact != null)
                    {
                        item.LastSendTime = Singleton<ChatData>.Instance.TempPrivateChatContact.LastTime;
                    }
                    else
                    {
                        item.LastSendTime -= 100;
                    }
                    break;
                case ChatChannel.Team:
                    item.ChannelType = ChatChannelType.MatchTeam;
                    if (Singleton<ChatData>.Instance.TempTeamChatContact != null)
                    {
                        item.LastSendTime = Singleton<ChatData>.Instance.TempTeamChatContact.LastTime;
                    }
                    else
                    {
                        item.LastSendTime -= 100;
                    }
                    break;
            }


            item.UserId = Singleton<GameData>.Instance.RoleId;
            item.UserNewAccount = Singleton<GameData>.Instance.NewAccount;
            item.ReceiverId = @get.value_info;
            item.ReceiverNewAccount = @get.new_account;
            return item;
        }

        public static ChatMsgItem RetChatTalkToChatItem()
        {
            ChatMsgItem item = new ChatMsgItem();
            return item;
        }

        public static ChatMsgItem RetChatPrivateToChatItem()
        {
            ChatMsgItem item = new ChatMsgItem();
            return item;
        }

        public static List<ChatMsgItem> MsgChatTalkToChatItems()
        {
            List<ChatMsgItem> items = new List<ChatMsgItem>();
            return items;
        }

        public static ChatMsgItem RetSendNoticeToChatItem()
        {
            ChatMsgItem item = new ChatMsgItem();
            return item;
        }

        /// <summary>
        /// Takes the last "[url=" and returns the text up to the next ']'. "see [url=abc]x[/url]"
        /// gives "abc". Any [/url] found lies after index, so the check passes either way and a
        /// closing tag is not required. A missing "[url=" or ']' gives null.
        /// </summary>
        public static string GetStringUrl(string mText)
        {
            int index = mText.LastIndexOf("[url=");
            if (index == -1)
                return null;
            index += 5;
            int end = mText.IndexOf("]", index);
            if (end == -1)
                return null;
            int end2 = mText.IndexOf("[/url]", end);
            if (end2 == -1 || index <= end2)
                return mText.Substring(index, end - index);
            return null;
        }

        public static ChatUser UserDetailToChatUser()
        {
            return null;
        }

        public static ChatUser MsgChatUserToChatUser()
        {
            return null;
        }

        /// <summary>
        /// NickName is left empty. Item must be non-null.
        /// </summary>
        public static ChatUser RetDetailInfoToChatUser(RetDetailInfo Item)
        {
            ChatUser user = new ChatUser();
            user.Id = Item.RoleId;
            user.Account = Item.Account;
            user.Sex = Item.Sex;
            user.Icon = Item.Icon;
            user.NickName = string.Empty;
            return user;
        }

        public static ChatUser RelationUserToChatUser()
        {
            return null;
        }

        public static void HasEmotionMsg()
        {
        }
    }
}
