namespace Models
{
    /// <summary>
    /// data of the GraphQL login reply: the token and the player it belongs to.
    /// </summary>
    public class CgTokenResData
    {
        public CgLoginData login { get; set; }
    }

    public class CgLoginData
    {
        public CgPlayer player { get; set; }
        public string token { get; set; }
    }

    public class CgPlayer
    {
        public string account { get; set; }
        public string id { get; set; }
    }
}
