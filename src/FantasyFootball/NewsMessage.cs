/*
 * A league news article saved with protobuf-net: its kind, date, headline, text, and player and
 * team ids.
 */
using System;
using ProtoBuf;

namespace FantasyFootball
{
    /// <summary>A league news article.</summary>
    [ProtoContract]
    public class NewsMessage
    {
        /// <summary>
        /// Saved data identifies values by member number, not field name, so these numbers must
        /// stay fixed.
        /// </summary>
        [ProtoMember(1)]
        public Enums.NewsMessageType Type;
        [ProtoMember(2)]
        public DateTime ArticleDate;
        [ProtoMember(3)]
        public string ArticleHeader;
        [ProtoMember(4)]
        public string ArticleText;
        [ProtoMember(5)]
        public int PlayerID;
        [ProtoMember(6)]
        public int TeamID;
    }
}
