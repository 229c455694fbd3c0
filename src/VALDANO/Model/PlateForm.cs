/*
 * Data holders for platform, APN, telephone-book and custom-message settings. They contain no
 * logic beyond their constructors. Every constructor sets each string to empty rather than leaving
 * it null, so a fresh object can be read without null checks.
 */
namespace VALDANO.Model
{
    public class PlateForm
    {
        public string Account { get; set; }
        public string Password { get; set; }
        public string URL { get; set; }
        public string Logo { get; set; }

        public string APN1 { get; set; }
        public string APN1Account { get; set; }
        public string APN1Password { get; set; }
        public string APN2 { get; set; }
        public string APN2Account { get; set; }
        public string APN2Password { get; set; }

        public string Telephone { get; set; }
        public string AgentAccount { get; set; }
        public string AgentPassword { get; set; }

        public PlateForm()
        {
            Account = "";
            Password = "";
            URL = "";
            Logo = "";
            APN1 = "";
            APN1Account = "";
            APN1Password = "";
            APN2 = "";
            APN2Account = "";
            APN2Password = "";
            Telephone = "";
            AgentAccount = "";
            AgentPassword = "";
        }
    }
    /// <summary>
    /// Stores 48 number/contact pairs in two parallel arrays; index i of each array belongs to the
    /// same entry.
    /// </summary>
    public class Telephone
    {
        private bool writeTogether;
        public string[] TelephoneNumber { get; set; }
        public string[] TelephoneContacter { get; set; }
        /// <summary>
        /// Exposes the private writeTogether field, which the constructor sets to false.
        /// </summary>
        public bool WriteTogether { get => writeTogether; set => writeTogether = value; }

        public Telephone()
        {
            writeTogether = false;
            TelephoneNumber = new string[48];
            TelephoneContacter = new string[48];
            // Fills both arrays so that no slot among the 48 is null.
            for (int i = 0; i < 48; i++)
            {
                TelephoneNumber[i] = "";
                TelephoneContacter[i] = "";
            }
        }

    }
    public class UserDefine
    {
        /// <summary>
        /// This is a public field, not a property, and it starts with exactly four empty entries.
        /// </summary>
        public string[] CustomMessage;
        public string CustomFunction { get; set; }

        public UserDefine()
        {
            CustomMessage = new string[] { "", "", "", "" };
            CustomFunction = "";
        }
    }
}
