/*
 * Generic, immutable request bodies sent to a platform. Each class only copies its constructor
 * arguments into get-only properties, so the type arguments alone fix the type of every field.
 * BetItem2 holds one play of a ticket. BetSubmission and BetRequest2 wrap a collection of plays,
 * through TPlays, with lottery, issue, trace and token fields. The two differ only in that
 * BetSubmission also has UserGUID.
 */
namespace IntelligentPlanning
{
    /// <summary> 登录请求 {username, password} </summary>
    public class LoginRequest<TUserName, TPassword>
    {
        /// <summary>
        /// The lowercase names are kept as written, so a serializer that writes member names emits
        /// the keys username and password in that form.
        /// </summary>
        public TUserName username { get; }
        public TPassword password { get; }

        /// <summary>
        /// No checks are made: null or empty credentials are stored as given, and they can't be
        /// changed after construction.
        /// </summary>
        public LoginRequest(TUserName username, TPassword password)
        {
            this.username = username;
            this.password = password;
        }
    }

    /// <summary> 一个玩法的注单：玩法ID、号码、是否校验、任选位置、单注金额、倍数、投注模式 </summary>
    public class BetItem2<TPlayMethodID, TNumbers, TIsCheckCode, TPosition, TUnitMoney, TMultiple, TBetMode>
    {
        /// <summary>
        /// Every field has its own type parameter, so the caller picks the type of each field
        /// separately, for example a decimal UnitMoney alongside an int Multiple.
        /// </summary>
        public TPlayMethodID PlayMethodID { get; }
        public TNumbers Numbers { get; }
        public TIsCheckCode IsCheckCode { get; }
        public TPosition Position { get; }
        public TUnitMoney UnitMoney { get; }
        public TMultiple Multiple { get; }
        public TBetMode BetMode { get; }

        /// <summary>
        /// The arguments are positional and copied in declaration order. When two type arguments
        /// are the same, say both string, passing Numbers and Position in swapped order still
        /// compiles, so keep to the order of the property list.
        /// </summary>
        public BetItem2(TPlayMethodID playMethodID, TNumbers numbers, TIsCheckCode isCheckCode, TPosition position, TUnitMoney unitMoney, TMultiple multiple, TBetMode betMode)
        {
            PlayMethodID = playMethodID;
            Numbers = numbers;
            IsCheckCode = isCheckCode;
            Position = position;
            UnitMoney = unitMoney;
            Multiple = multiple;
            BetMode = betMode;
        }
    }

    /// <summary> 投注单：彩种ID、期号、是否追号、请求验证码、投注校验 uid、追号中奖停止、注单列表 </summary>
    public class BetSubmission<TLotteryID, TIssueCode, TIsTrace, TRequestVerificationToken, TUserGUID, TTraceWinStop, TPlays>
    {
        public TLotteryID LotteryID { get; }
        public TIssueCode IssueCode { get; }
        public TIsTrace IsTrace { get; }
        public TRequestVerificationToken RequestVerificationToken { get; }
        public TUserGUID UserGUID { get; }
        public TTraceWinStop TraceWinStop { get; }
        public TPlays Plays { get; }

        /// <summary>
        /// Plays is stored by reference when TPlays is a reference type. If it is a List, items
        /// added to that list later still show through the submission.
        /// </summary>
        public BetSubmission(TLotteryID lotteryID, TIssueCode issueCode, TIsTrace isTrace, TRequestVerificationToken requestVerificationToken, TUserGUID userGUID, TTraceWinStop traceWinStop, TPlays plays)
        {
            LotteryID = lotteryID;
            IssueCode = issueCode;
            IsTrace = isTrace;
            RequestVerificationToken = requestVerificationToken;
            UserGUID = userGUID;
            TraceWinStop = traceWinStop;
            Plays = plays;
        }
    }

    /// <summary> 投注单（无投注校验 uid）：彩种ID、期号、是否追号、请求验证码、追号中奖停止、注单列表 </summary>
    public class BetRequest2<TLotteryID, TIssueCode, TIsTrace, TRequestVerificationToken, TTraceWinStop, TPlays>
    {
        public TLotteryID LotteryID { get; }
        public TIssueCode IssueCode { get; }
        public TIsTrace IsTrace { get; }
        public TRequestVerificationToken RequestVerificationToken { get; }
        public TTraceWinStop TraceWinStop { get; }
        public TPlays Plays { get; }

        /// <summary>
        /// Holds the same fields as BetSubmission without UserGUID. Use it where the request must
        /// not carry that field, since a serializer writes every public property.
        /// </summary>
        public BetRequest2(TLotteryID lotteryID, TIssueCode issueCode, TIsTrace isTrace, TRequestVerificationToken requestVerificationToken, TTraceWinStop traceWinStop, TPlays plays)
        {
            LotteryID = lotteryID;
            IssueCode = issueCode;
            IsTrace = isTrace;
            RequestVerificationToken = requestVerificationToken;
            TraceWinStop = traceWinStop;
            Plays = plays;
        }
    }
}
