namespace VALDANO
{
    /// <summary>
    /// 常量
    /// </summary>
    public class Constant
    {
        #region 頻道表欄位名稱（與設計器中的Name一致）
        /// <summary>
        /// The region requires each value to match its column's Name in the designer, so a column
        /// renamed in the designer needs its constant changed to the same text.
        /// </summary>
        public const string RXFrequencyDgvC = "RXFrequencyDgvC";
        public const string TXFrequencyDgvC = "TXFrequencyDgvC";
        public const string DecodeDgvC = "DecodeDgvC";
        public const string EncodeDgvC = "EncodeDgvC";
        public const string ScanAddDgvC = "ScanAddDgvC";
        public const string BCLockDgvC = "BCLockDgvC";
        public const string BandwidthDgvC = "BandwidthDgvC";
        public const string BeatShiftDgvC = "BeatShiftDgvC";
        /// <summary>
        /// Unlike the eight names above, this value has no DgvC suffix and starts in lowercase, and
        /// it has to be matched exactly as written.
        /// </summary>
        public const string channelName = "channelName";
        #endregion

        #region 字串與格式
        /// <summary>
        /// OFF has the same text as SUB_AUDIO_PARAMETER0, so a sub-audio value of OFF compares
        /// equal to the first list entry.
        /// </summary>
        public const string OFF = "OFF";
        public const string EMPTY_STRING = "";
        /// <summary>
        /// 頻道編號格式
        /// </summary>
        public const string CHANNEL_NO_FORMAT = "000";
        /// <summary>
        /// 第200頻道的編號
        /// </summary>
        public const string ZERO_STRING = "000";
        /// <summary>
        /// DCS碼格式，23 → "023"
        /// </summary>
        public const string DCS_CODE_FORMAT = "000";
        /// <summary>
        /// 頻率格式（MHz，五位小數，保留6.25K步進）
        /// </summary>
        public const string FREQUENCY_FORMAT = "0.00000";
        /// <summary>
        /// CTCSS格式
        /// </summary>
        public const string CTCSS_FORMAT = "0.0";
        public const string D = "D";
        /// <summary>
        /// String equality in .NET is case-sensitive by default, so a lowercase "n" or "i" does not
        /// match these suffixes or any list entry.
        /// </summary>
        public const string N = "N";
        public const string I = "I";
        public const string D023N = "D023N";
        public const string D031I = "D031I";
        /// <summary>
        /// 刷新後送出的無作用按鍵
        /// </summary>
        public const string TRANSLATE = "{F15}";
        #endregion

        #region 亞音列表：OFF、CTCSS、DCS(N)、DCS(I)
        /// <summary>
        /// The number in each name is the entry's position in the four-block order, so inserting a
        /// value anywhere means renumbering every later name and moving every block boundary given
        /// here.
        /// </summary>
        public const string SUB_AUDIO_PARAMETER0 = "OFF";
        /// <summary>
        /// Entries 1–50 are CTCSS tones in Hz, written with one decimal as CTCSS_FORMAT does, e.g.
        /// 67 → "67.0" and 100 → "100.0". The values rise from 67.0 to 254.1.
        /// </summary>
        public const string SUB_AUDIO_PARAMETER1 = "67.0";
        public const string SUB_AUDIO_PARAMETER2 = "69.3";
        public const string SUB_AUDIO_PARAMETER3 = "71.9";
        public const string SUB_AUDIO_PARAMETER4 = "74.4";
        public const string SUB_AUDIO_PARAMETER5 = "77.0";
        public const string SUB_AUDIO_PARAMETER6 = "79.7";
        public const string SUB_AUDIO_PARAMETER7 = "82.5";
        public const string SUB_AUDIO_PARAMETER8 = "85.4";
        public const string SUB_AUDIO_PARAMETER9 = "88.5";
        public const string SUB_AUDIO_PARAMETER10 = "91.5";
        public const string SUB_AUDIO_PARAMETER11 = "94.8";
        public const string SUB_AUDIO_PARAMETER12 = "97.4";
        /// <summary>
        /// Entries 1–12 have two digits before the point and entries from 13 on have three.
        /// Compared as text, "100.0" sorts before "97.4" because '1' &lt; '9', so this order holds
        /// only for numeric comparison.
        /// </summary>
        public const string SUB_AUDIO_PARAMETER13 = "100.0";
        public const string SUB_AUDIO_PARAMETER14 = "103.5";
        public const string SUB_AUDIO_PARAMETER15 = "107.2";
        public const string SUB_AUDIO_PARAMETER16 = "110.9";
        public const string SUB_AUDIO_PARAMETER17 = "114.8";
        public const string SUB_AUDIO_PARAMETER18 = "118.8";
        public const string SUB_AUDIO_PARAMETER19 = "123.0";
        public const string SUB_AUDIO_PARAMETER20 = "127.3";
        public const string SUB_AUDIO_PARAMETER21 = "131.8";
        public const string SUB_AUDIO_PARAMETER22 = "136.5";
        public const string SUB_AUDIO_PARAMETER23 = "141.3";
        public const string SUB_AUDIO_PARAMETER24 = "146.2";
        public const string SUB_AUDIO_PARAMETER25 = "151.4";
        public const string SUB_AUDIO_PARAMETER26 = "156.7";
        public const string SUB_AUDIO_PARAMETER27 = "159.8";
        public const string SUB_AUDIO_PARAMETER28 = "162.2";
        public const string SUB_AUDIO_PARAMETER29 = "165.5";
        public const string SUB_AUDIO_PARAMETER30 = "167.9";
        public const string SUB_AUDIO_PARAMETER31 = "171.3";
        public const string SUB_AUDIO_PARAMETER32 = "173.8";
        public const string SUB_AUDIO_PARAMETER33 = "177.3";
        public const string SUB_AUDIO_PARAMETER34 = "179.9";
        public const string SUB_AUDIO_PARAMETER35 = "183.5";
        public const string SUB_AUDIO_PARAMETER36 = "186.2";
        public const string SUB_AUDIO_PARAMETER37 = "189.9";
        public const string SUB_AUDIO_PARAMETER38 = "192.8";
        public const string SUB_AUDIO_PARAMETER39 = "196.6";
        /// <summary>
        /// Entries keep rising by tone, not by a fixed step: 196.6 at 39, then 199.5 and 203.5 at
        /// 40 and 41.
        /// </summary>
        public const string SUB_AUDIO_PARAMETER40 = "199.5";
        public const string SUB_AUDIO_PARAMETER41 = "203.5";
        public const string SUB_AUDIO_PARAMETER42 = "206.5";
        public const string SUB_AUDIO_PARAMETER43 = "210.7";
        public const string SUB_AUDIO_PARAMETER44 = "218.1";
        public const string SUB_AUDIO_PARAMETER45 = "225.7";
        public const string SUB_AUDIO_PARAMETER46 = "229.1";
        public const string SUB_AUDIO_PARAMETER47 = "233.6";
        public const string SUB_AUDIO_PARAMETER48 = "241.8";
        public const string SUB_AUDIO_PARAMETER49 = "250.3";
        /// <summary>
        /// 254.1 at 50 is the last tone; every entry from 51 on starts with D and ends with N or I.
        /// </summary>
        public const string SUB_AUDIO_PARAMETER50 = "254.1";
        /// <summary>
        /// Entries 51–155 are 105 DCS codes with the N suffix, in rising code order from D023N to
        /// D754N. Each code has three digits, padded with leading zeros as DCS_CODE_FORMAT does,
        /// e.g. 23 → "023".
        /// </summary>
        public const string SUB_AUDIO_PARAMETER51 = "D023N";
        public const string SUB_AUDIO_PARAMETER52 = "D025N";
        public const string SUB_AUDIO_PARAMETER53 = "D026N";
        public const string SUB_AUDIO_PARAMETER54 = "D031N";
        public const string SUB_AUDIO_PARAMETER55 = "D032N";
        public const string SUB_AUDIO_PARAMETER56 = "D036N";
        public const string SUB_AUDIO_PARAMETER57 = "D043N";
        public const string SUB_AUDIO_PARAMETER58 = "D047N";
        public const string SUB_AUDIO_PARAMETER59 = "D051N";
        public const string SUB_AUDIO_PARAMETER60 = "D053N";
        public const string SUB_AUDIO_PARAMETER61 = "D054N";
        public const string SUB_AUDIO_PARAMETER62 = "D065N";
        public const string SUB_AUDIO_PARAMETER63 = "D071N";
        public const string SUB_AUDIO_PARAMETER64 = "D072N";
        public const string SUB_AUDIO_PARAMETER65 = "D073N";
        public const string SUB_AUDIO_PARAMETER66 = "D074N";
        /// <summary>
        /// No code in either DCS block contains the digit 8 or 9, so D074N is followed by D114N. A
        /// code's position therefore cannot be computed from its number and has to be looked up.
        /// </summary>
        public const string SUB_AUDIO_PARAMETER67 = "D114N";
        public const string SUB_AUDIO_PARAMETER68 = "D115N";
        public const string SUB_AUDIO_PARAMETER69 = "D116N";
        public const string SUB_AUDIO_PARAMETER70 = "D122N";
        public const string SUB_AUDIO_PARAMETER71 = "D125N";
        public const string SUB_AUDIO_PARAMETER72 = "D131N";
        public const string SUB_AUDIO_PARAMETER73 = "D132N";
        public const string SUB_AUDIO_PARAMETER74 = "D134N";
        public const string SUB_AUDIO_PARAMETER75 = "D143N";
        public const string SUB_AUDIO_PARAMETER76 = "D145N";
        public const string SUB_AUDIO_PARAMETER77 = "D152N";
        public const string SUB_AUDIO_PARAMETER78 = "D155N";
        public const string SUB_AUDIO_PARAMETER79 = "D156N";
        public const string SUB_AUDIO_PARAMETER80 = "D162N";
        public const string SUB_AUDIO_PARAMETER81 = "D165N";
        public const string SUB_AUDIO_PARAMETER82 = "D172N";
        public const string SUB_AUDIO_PARAMETER83 = "D174N";
        public const string SUB_AUDIO_PARAMETER84 = "D205N";
        public const string SUB_AUDIO_PARAMETER85 = "D212N";
        public const string SUB_AUDIO_PARAMETER86 = "D223N";
        public const string SUB_AUDIO_PARAMETER87 = "D225N";
        public const string SUB_AUDIO_PARAMETER88 = "D226N";
        public const string SUB_AUDIO_PARAMETER89 = "D243N";
        public const string SUB_AUDIO_PARAMETER90 = "D244N";
        public const string SUB_AUDIO_PARAMETER91 = "D245N";
        public const string SUB_AUDIO_PARAMETER92 = "D246N";
        public const string SUB_AUDIO_PARAMETER93 = "D251N";
        public const string SUB_AUDIO_PARAMETER94 = "D252N";
        public const string SUB_AUDIO_PARAMETER95 = "D255N";
        public const string SUB_AUDIO_PARAMETER96 = "D261N";
        public const string SUB_AUDIO_PARAMETER97 = "D263N";
        public const string SUB_AUDIO_PARAMETER98 = "D265N";
        public const string SUB_AUDIO_PARAMETER99 = "D266N";
        /// <summary>
        /// Example of the pairing between blocks: D271N at 100 and D271I at 205 carry the same
        /// code, and 100 + 105 = 205.
        /// </summary>
        public const string SUB_AUDIO_PARAMETER100 = "D271N";
        public const string SUB_AUDIO_PARAMETER101 = "D274N";
        public const string SUB_AUDIO_PARAMETER102 = "D306N";
        public const string SUB_AUDIO_PARAMETER103 = "D311N";
        public const string SUB_AUDIO_PARAMETER104 = "D315N";
        public const string SUB_AUDIO_PARAMETER105 = "D325N";
        public const string SUB_AUDIO_PARAMETER106 = "D331N";
        public const string SUB_AUDIO_PARAMETER107 = "D332N";
        public const string SUB_AUDIO_PARAMETER108 = "D343N";
        public const string SUB_AUDIO_PARAMETER109 = "D346N";
        public const string SUB_AUDIO_PARAMETER110 = "D351N";
        public const string SUB_AUDIO_PARAMETER111 = "D356N";
        public const string SUB_AUDIO_PARAMETER112 = "D364N";
        public const string SUB_AUDIO_PARAMETER113 = "D365N";
        public const string SUB_AUDIO_PARAMETER114 = "D371N";
        /// <summary>
        /// As with 074 to 114, the codes skip from 371 to 411, because no code uses the digits 8 or
        /// 9.
        /// </summary>
        public const string SUB_AUDIO_PARAMETER115 = "D411N";
        public const string SUB_AUDIO_PARAMETER116 = "D412N";
        public const string SUB_AUDIO_PARAMETER117 = "D413N";
        public const string SUB_AUDIO_PARAMETER118 = "D423N";
        public const string SUB_AUDIO_PARAMETER119 = "D431N";
        public const string SUB_AUDIO_PARAMETER120 = "D432N";
        public const string SUB_AUDIO_PARAMETER121 = "D445N";
        public const string SUB_AUDIO_PARAMETER122 = "D446N";
        public const string SUB_AUDIO_PARAMETER123 = "D452N";
        public const string SUB_AUDIO_PARAMETER124 = "D454N";
        public const string SUB_AUDIO_PARAMETER125 = "D455N";
        public const string SUB_AUDIO_PARAMETER126 = "D462N";
        public const string SUB_AUDIO_PARAMETER127 = "D464N";
        public const string SUB_AUDIO_PARAMETER128 = "D465N";
        public const string SUB_AUDIO_PARAMETER129 = "D466N";
        public const string SUB_AUDIO_PARAMETER130 = "D503N";
        public const string SUB_AUDIO_PARAMETER131 = "D506N";
        public const string SUB_AUDIO_PARAMETER132 = "D516N";
        public const string SUB_AUDIO_PARAMETER133 = "D523N";
        public const string SUB_AUDIO_PARAMETER134 = "D526N";
        public const string SUB_AUDIO_PARAMETER135 = "D532N";
        public const string SUB_AUDIO_PARAMETER136 = "D546N";
        public const string SUB_AUDIO_PARAMETER137 = "D565N";
        public const string SUB_AUDIO_PARAMETER138 = "D606N";
        public const string SUB_AUDIO_PARAMETER139 = "D612N";
        public const string SUB_AUDIO_PARAMETER140 = "D624N";
        public const string SUB_AUDIO_PARAMETER141 = "D627N";
        public const string SUB_AUDIO_PARAMETER142 = "D631N";
        public const string SUB_AUDIO_PARAMETER143 = "D632N";
        public const string SUB_AUDIO_PARAMETER144 = "D645N";
        public const string SUB_AUDIO_PARAMETER145 = "D654N";
        public const string SUB_AUDIO_PARAMETER146 = "D662N";
        public const string SUB_AUDIO_PARAMETER147 = "D664N";
        public const string SUB_AUDIO_PARAMETER148 = "D703N";
        public const string SUB_AUDIO_PARAMETER149 = "D712N";
        public const string SUB_AUDIO_PARAMETER150 = "D723N";
        public const string SUB_AUDIO_PARAMETER151 = "D731N";
        public const string SUB_AUDIO_PARAMETER152 = "D732N";
        public const string SUB_AUDIO_PARAMETER153 = "D734N";
        public const string SUB_AUDIO_PARAMETER154 = "D743N";
        public const string SUB_AUDIO_PARAMETER155 = "D754N";
        public const string SUB_AUDIO_PARAMETER156 = "D023I";
        public const string SUB_AUDIO_PARAMETER157 = "D025I";
        public const string SUB_AUDIO_PARAMETER158 = "D026I";
        public const string SUB_AUDIO_PARAMETER159 = "D031I";
        public const string SUB_AUDIO_PARAMETER160 = "D032I";
        public const string SUB_AUDIO_PARAMETER161 = "D036I";
        public const string SUB_AUDIO_PARAMETER162 = "D043I";
        public const string SUB_AUDIO_PARAMETER163 = "D047I";
        public const string SUB_AUDIO_PARAMETER164 = "D051I";
        public const string SUB_AUDIO_PARAMETER165 = "D053I";
        public const string SUB_AUDIO_PARAMETER166 = "D054I";
        public const string SUB_AUDIO_PARAMETER167 = "D065I";
        public const string SUB_AUDIO_PARAMETER168 = "D071I";
        public const string SUB_AUDIO_PARAMETER169 = "D072I";
        public const string SUB_AUDIO_PARAMETER170 = "D073I";
        public const string SUB_AUDIO_PARAMETER171 = "D074I";
        public const string SUB_AUDIO_PARAMETER172 = "D114I";
        public const string SUB_AUDIO_PARAMETER173 = "D115I";
        public const string SUB_AUDIO_PARAMETER174 = "D116I";
        public const string SUB_AUDIO_PARAMETER175 = "D122I";
        public const string SUB_AUDIO_PARAMETER176 = "D125I";
        public const string SUB_AUDIO_PARAMETER177 = "D131I";
        public const string SUB_AUDIO_PARAMETER178 = "D132I";
        public const string SUB_AUDIO_PARAMETER179 = "D134I";
        /// <summary>
        /// D143I at 180 pairs with D143N at 75: 180 − 105 = 75.
        /// </summary>
        public const string SUB_AUDIO_PARAMETER180 = "D143I";
        public const string SUB_AUDIO_PARAMETER181 = "D145I";
        public const string SUB_AUDIO_PARAMETER182 = "D152I";
        public const string SUB_AUDIO_PARAMETER183 = "D155I";
        public const string SUB_AUDIO_PARAMETER184 = "D156I";
        public const string SUB_AUDIO_PARAMETER185 = "D162I";
        public const string SUB_AUDIO_PARAMETER186 = "D165I";
        public const string SUB_AUDIO_PARAMETER187 = "D172I";
        public const string SUB_AUDIO_PARAMETER188 = "D174I";
        public const string SUB_AUDIO_PARAMETER189 = "D205I";
        public const string SUB_AUDIO_PARAMETER190 = "D212I";
        public const string SUB_AUDIO_PARAMETER191 = "D223I";
        public const string SUB_AUDIO_PARAMETER192 = "D225I";
        public const string SUB_AUDIO_PARAMETER193 = "D226I";
        public const string SUB_AUDIO_PARAMETER194 = "D243I";
        public const string SUB_AUDIO_PARAMETER195 = "D244I";
        public const string SUB_AUDIO_PARAMETER196 = "D245I";
        public const string SUB_AUDIO_PARAMETER197 = "D246I";
        public const string SUB_AUDIO_PARAMETER198 = "D251I";
        public const string SUB_AUDIO_PARAMETER199 = "D252I";
        public const string SUB_AUDIO_PARAMETER200 = "D255I";
        public const string SUB_AUDIO_PARAMETER201 = "D261I";
        public const string SUB_AUDIO_PARAMETER202 = "D263I";
        public const string SUB_AUDIO_PARAMETER203 = "D265I";
        public const string SUB_AUDIO_PARAMETER204 = "D266I";
        public const string SUB_AUDIO_PARAMETER205 = "D271I";
        public const string SUB_AUDIO_PARAMETER206 = "D274I";
        public const string SUB_AUDIO_PARAMETER207 = "D306I";
        public const string SUB_AUDIO_PARAMETER208 = "D311I";
        public const string SUB_AUDIO_PARAMETER209 = "D315I";
        public const string SUB_AUDIO_PARAMETER210 = "D325I";
        public const string SUB_AUDIO_PARAMETER211 = "D331I";
        public const string SUB_AUDIO_PARAMETER212 = "D332I";
        public const string SUB_AUDIO_PARAMETER213 = "D343I";
        public const string SUB_AUDIO_PARAMETER214 = "D346I";
        public const string SUB_AUDIO_PARAMETER215 = "D351I";
        public const string SUB_AUDIO_PARAMETER216 = "D356I";
        public const string SUB_AUDIO_PARAMETER217 = "D364I";
        public const string SUB_AUDIO_PARAMETER218 = "D365I";
        public const string SUB_AUDIO_PARAMETER219 = "D371I";
        /// <summary>
        /// D411I at 220 pairs with D411N at 115, and here too the codes skip from 371 to 411.
        /// </summary>
        public const string SUB_AUDIO_PARAMETER220 = "D411I";
        public const string SUB_AUDIO_PARAMETER221 = "D412I";
        public const string SUB_AUDIO_PARAMETER222 = "D413I";
        public const string SUB_AUDIO_PARAMETER223 = "D423I";
        public const string SUB_AUDIO_PARAMETER224 = "D431I";
        public const string SUB_AUDIO_PARAMETER225 = "D432I";
        public const string SUB_AUDIO_PARAMETER226 = "D445I";
        public const string SUB_AUDIO_PARAMETER227 = "D446I";
        public const string SUB_AUDIO_PARAMETER228 = "D452I";
        public const string SUB_AUDIO_PARAMETER229 = "D454I";
        public const string SUB_AUDIO_PARAMETER230 = "D455I";
        public const string SUB_AUDIO_PARAMETER231 = "D462I";
        public const string SUB_AUDIO_PARAMETER232 = "D464I";
        public const string SUB_AUDIO_PARAMETER233 = "D465I";
        public const string SUB_AUDIO_PARAMETER234 = "D466I";
        /// <summary>
        /// D503I at 235 pairs with D503N at 130: 130 + 105 = 235.
        /// </summary>
        public const string SUB_AUDIO_PARAMETER235 = "D503I";
        public const string SUB_AUDIO_PARAMETER236 = "D506I";
        public const string SUB_AUDIO_PARAMETER237 = "D516I";
        public const string SUB_AUDIO_PARAMETER238 = "D523I";
        public const string SUB_AUDIO_PARAMETER239 = "D526I";
        public const string SUB_AUDIO_PARAMETER240 = "D532I";
        public const string SUB_AUDIO_PARAMETER241 = "D546I";
        public const string SUB_AUDIO_PARAMETER242 = "D565I";
        public const string SUB_AUDIO_PARAMETER243 = "D606I";
        public const string SUB_AUDIO_PARAMETER244 = "D612I";
        public const string SUB_AUDIO_PARAMETER245 = "D624I";
        public const string SUB_AUDIO_PARAMETER246 = "D627I";
        public const string SUB_AUDIO_PARAMETER247 = "D631I";
        public const string SUB_AUDIO_PARAMETER248 = "D632I";
        public const string SUB_AUDIO_PARAMETER249 = "D645I";
        public const string SUB_AUDIO_PARAMETER250 = "D654I";
        public const string SUB_AUDIO_PARAMETER251 = "D662I";
        public const string SUB_AUDIO_PARAMETER252 = "D664I";
        public const string SUB_AUDIO_PARAMETER253 = "D703I";
        public const string SUB_AUDIO_PARAMETER254 = "D712I";
        public const string SUB_AUDIO_PARAMETER255 = "D723I";
        public const string SUB_AUDIO_PARAMETER256 = "D731I";
        public const string SUB_AUDIO_PARAMETER257 = "D732I";
        public const string SUB_AUDIO_PARAMETER258 = "D734I";
        public const string SUB_AUDIO_PARAMETER259 = "D743I";
        /// <summary>
        /// D754I at 260 ends the list; 260 is the highest index, which gives 261 entries counting
        /// OFF.
        /// </summary>
        public const string SUB_AUDIO_PARAMETER260 = "D754I";
        #endregion
    }
}
