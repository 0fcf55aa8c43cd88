namespace PC_Check_Admin
{
    /// <summary>
    /// One domain user as UsersSearchDlgBox lists and sorts it (from an entry of gl_DomainUserList).
    /// </summary>
    public class UserDataSuche
    {
        public string Username { get; set; }
        public string Displayname { get; set; }
        public string Lastname { get; set; }
        public string Firstname { get; set; }
        public string Active { get; set; }
    }
}
