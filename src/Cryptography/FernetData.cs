/*
 * Holds a Fernet token string together with its key string.
 */
namespace Cryptography {
    public class FernetData {
        public string Token {
            get;
            set;
        }
        public string Key {
            get;
            set;
        }
    }
}
