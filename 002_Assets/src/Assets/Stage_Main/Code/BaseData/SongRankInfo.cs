/*
 * Defines two leaderboard row shapes: SongRankInfo ranks players by score on a song, and
 * AdvStageRankInfo ranks them by stage count. Both share the name, head image, id, level, dress
 * level, sex and contact type fields, but the index of the contact type differs.
 */
using System;
using BaseUtil;

public class SongRankInfo
    {
        [ProtoBuf(Index = 1)]
		public int Rank;
        [ProtoBuf(Index = 2)]
		public string PlayerName;
        [ProtoBuf(Index = 3)]
		public int PlayerScore;
        [ProtoBuf(Index = 4)]
		public string HeadImage;
        [ProtoBuf(Index = 5)]
		public long PlayerID;
        [ProtoBuf(Index = 6)]
		public int PlayerLevel;
        [ProtoBuf(Index = 7)]
		public int DressLevel;
        [ProtoBuf(Index = 8)]
		public int PlayerSex;
        [ProtoBuf(Index = 9)]
		public bool IsPlatformFrd;
        /// <summary>
        /// FdContactType is at index 10 here. AdvStageRankInfo has no platform-friend flag, so its
        /// FdContactType sits at index 9.
        /// </summary>
        [ProtoBuf(Index = 10)]
		public int FdContactType;
    }

public class AdvStageRankInfo
    {
        [ProtoBuf(Index = 1)]
        public int Rank;
        [ProtoBuf(Index = 2)]
        public string PlayerName;
        [ProtoBuf(Index = 3)]
        public int StageCount;
        [ProtoBuf(Index = 4)]
        public string HeadImage;
        [ProtoBuf(Index = 5)]
        public long PlayerID;
        [ProtoBuf(Index = 6)]
        public int PlayerLevel;
        [ProtoBuf(Index = 7)]
        public int DressLevel;
        [ProtoBuf(Index = 8)]
        public int PlayerSex;
        [ProtoBuf(Index = 9)]
        public int FdContactType;
    }
