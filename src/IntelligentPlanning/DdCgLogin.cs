/*
 * Data shapes for a login call: game code and type go in, a success flag and URL come out.
 */
namespace IntelligentPlanning
{
    public class DdCgLoginRequest
    {
       public string gameCode { get; set; }
       public string gameType { get; set; }
    }

    public class DdCgLoginResponse
    {
        public bool Success { get; set; }
        public string LoginUrl { get; set; }
    }
}
