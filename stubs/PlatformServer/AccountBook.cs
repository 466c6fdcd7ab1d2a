// Stand-in for the betting platforms' web APIs: the accounts, sessions, balances and bets of one
// platform family, in memory. The demo account is "test" / "123456" with 10000; any other account
// name with the password "123456" is opened on its first login with the same balance.
using System;
using System.Collections.Generic;
using System.Linq;

namespace PlatformServer
{
    public class Account
    {
        public string Name { get; set; }

        public string Password { get; set; }

        public decimal Balance { get; set; }
    }

    /// <summary> One play of a bet ticket as the platform took it. </summary>
    public class BetRecord
    {
        public string Family { get; set; }

        public string User { get; set; }

        public string LotteryId { get; set; }

        public string Expect { get; set; }

        public string PlayId { get; set; }

        public string Numbers { get; set; }

        public int Multiple { get; set; }

        public decimal Stake { get; set; }

        public DateTime Time { get; set; }
    }

    public class AccountBook
    {
        public const string DemoUser = "test";

        public const string DemoPassword = "123456";

        public const decimal DemoBalance = 10000m;

        private readonly object locker = new object();

        private readonly Dictionary<string, Account> accounts = new Dictionary<string, Account>(StringComparer.OrdinalIgnoreCase);

        private readonly Dictionary<string, Account> sessions = new Dictionary<string, Account>();

        private readonly Dictionary<string, Account> refreshTokens = new Dictionary<string, Account>();

        private readonly List<BetRecord> bets = new List<BetRecord>();

        public AccountBook(string family)
        {
            Family = family;
            accounts[DemoUser] = new Account { Name = DemoUser, Password = DemoPassword, Balance = DemoBalance };
        }

        public string Family { get; }

        public List<Account> Accounts
        {
            get
            {
                lock (locker)
                {
                    return accounts.Values.ToList();
                }
            }
        }

        public List<BetRecord> Bets
        {
            get
            {
                lock (locker)
                {
                    return new List<BetRecord>(bets);
                }
            }
        }

        public decimal GetBalance(string name)
        {
            lock (locker)
            {
                Account account;
                return accounts.TryGetValue(name ?? "", out account) ? account.Balance : 0m;
            }
        }

        /// <summary> The account of name when the password is its own (new names take the demo password); else null. </summary>
        public Account Login(string name, string password)
        {
            if (string.IsNullOrEmpty(name))
            {
                return null;
            }
            lock (locker)
            {
                Account account;
                if (!accounts.TryGetValue(name, out account))
                {
                    if (password != DemoPassword)
                    {
                        return null;
                    }
                    account = new Account { Name = name, Password = DemoPassword, Balance = DemoBalance };
                    accounts[name] = account;
                }
                return account.Password == password ? account : null;
            }
        }

        public string OpenSession(Account account)
        {
            lock (locker)
            {
                string token = Guid.NewGuid().ToString("N");
                sessions[token] = account;
                return token;
            }
        }

        public string OpenRefreshToken(Account account)
        {
            lock (locker)
            {
                string token = Guid.NewGuid().ToString("N");
                refreshTokens[token] = account;
                return token;
            }
        }

        public Account GetSession(string token)
        {
            lock (locker)
            {
                Account account;
                return (token != null && sessions.TryGetValue(token, out account)) ? account : null;
            }
        }

        public Account GetRefreshAccount(string token)
        {
            lock (locker)
            {
                Account account;
                return (token != null && refreshTokens.TryGetValue(token, out account)) ? account : null;
            }
        }

        public void CloseSession(string token)
        {
            lock (locker)
            {
                if (token != null)
                {
                    sessions.Remove(token);
                }
            }
        }

        /// <summary>
        /// Takes the stakes of all plays from the balance and records them, or refuses the whole
        /// ticket: null when taken, else the reason.
        /// </summary>
        public string PlaceBet(Account account, string lotteryId, string expect, List<BetRecord> plays)
        {
            if (string.IsNullOrEmpty(lotteryId) || string.IsNullOrEmpty(expect) || plays.Count == 0 || plays.Exists(t => string.IsNullOrEmpty(t.PlayId) || string.IsNullOrEmpty(t.Numbers)))
            {
                return "投注内容不完整";
            }
            if (plays.Exists(t => t.Stake <= 0m || t.Multiple <= 0))
            {
                return "投注金额错误";
            }
            lock (locker)
            {
                decimal total = plays.Sum(t => t.Stake);
                if (total > account.Balance)
                {
                    return "余额不足";
                }
                account.Balance -= total;
                foreach (BetRecord play in plays)
                {
                    play.Family = Family;
                    play.User = account.Name;
                    play.LotteryId = lotteryId;
                    play.Expect = expect;
                    play.Time = DateTime.Now;
                    bets.Add(play);
                }
                return null;
            }
        }
    }
}
